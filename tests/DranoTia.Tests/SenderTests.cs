using System.IO;
using System.Linq;
using Xunit;

namespace DranoTia.Tests
{
    public class SenderTests : IClassFixture<SmtpServer>
    {
        const string NoSender = "يرجي التأكد من ادخال الايميل المرسل منه والشركة التابع لها";
        const string NoPassword = "يرجي التأكد من ادخال كلمة المرور الخاصة بالايميل المرسل منه";
        const string NoRecipient = "يرجي التأكد من ادخال الايميل المرسل له";
        const string NoSubject = "يرجي التأكد من ادخال عنوان الرسالة";
        const string BadAddress = "يرجي التأكد من صحة الايميل المرسل له المدخل";
        /// <summary>
        /// Lines compares whole lines, so the box's first line must be exactly this.
        /// </summary>
        const string SmtpFailure = "An exception occurred:";

        readonly SmtpServer smtp;

        public SenderTests(SmtpServer smtp)
        {
            this.smtp = smtp;
        }

        [Fact]
        public void StartFillsTheFormFromTheIniAndListsThePatientsFiles()
        {
            // notes.txt lies in the patient's folder, but its name lacks the id: it is not listed.
            var lab = new Lab(Lab.PatientIni, "r123a.pdf", "r123b.pdf", "notes.txt");
            var (output, ended) = lab.Drive();
            Assert.False(ended);
            Assert.Equal(new[] { "123" }, Lab.Lines(output, "patientid="));
            Assert.Equal(new[] { "Mona Adel" }, Lab.Lines(output, "patientname="));
            Assert.Equal(new[] { "patient@gmail.com" }, Lab.Lines(output, "recipient="));
            Assert.Equal(new[] { "Results" }, Lab.Lines(output, "subject="));
            // Tit2 is empty in PatientIni, so the list skips it.
            Assert.Equal(new[] { "CBC|Lipids" }, Lab.Lines(output, "subjects="));
            Assert.Equal(new[] { "lab" }, Lab.Lines(output, "sender="));
            Assert.Equal(new[] { "@gmail.com" }, Lab.Lines(output, "host="));
            Assert.Equal(new[] { "pw" }, Lab.Lines(output, "password="));
            Assert.Equal(new[] { "City Lab" }, Lab.Lines(output, "nickname="));
            Assert.Equal(new[] { "True" }, Lab.Lines(output, "verify="));
            // The listing order is not fixed, hence the sort.
            Assert.Equal(new[] { "[x] " + lab.PdfPath("r123a.pdf"), "[x] " + lab.PdfPath("r123b.pdf") },
                Lab.Lines(output, "file=").OrderBy(f => f));
        }

        [Fact]
        public void StartWithoutAPatientIdEndsTheProgram()
        {
            var lab = new Lab("[EmailD]\nPCMN=Nobody\n");
            // DranoTia.exe is run directly, without the driver. With no PCMS it must end by itself
            // within the wait, with no exception and the INI left as written.
            string output = lab.Mono(Path.Combine(Lab.DriverFolder, "DranoTia.exe"));
            Assert.DoesNotContain("Exception", output);
            Assert.Equal("Nobody", lab.Ini()["PCMN"]);
        }

        [Fact]
        public void SendMailsTheCheckedFilesAndClearsThePatient()
        {
            var lab = new Lab(Lab.PatientIni, "r123a.pdf", "r123b.pdf");
            int before = smtp.Messages().Length;
            // uncheck:1 leaves one of the two files checked; which one depends on the listing
            // order.
            var (output, ended) = lab.Drive("set:Txtmsgbody=<p>Your <b>results</b></p>", "set:TxtSub=CBC",
                "uncheck:1", "click:Btn_SendMail");
            // The program ends itself after the success message (Mono then reports a finalizer's
            // GDI+ error on the way out, which is its own).
            Assert.True(ended, output);
            Assert.Equal(new[] { "E-Mail sent successfully" }, Lab.Lines(output, "msgbox: "));
            string message = Assert.Single(smtp.Messages().Skip(before));
            Assert.Contains("From: \"City Lab\" <lab@gmail.com>", message);
            Assert.Contains("To: patient@gmail.com", message);
            Assert.Contains("Subject: CBC", message);
            Assert.Contains("text/html", message);
            Assert.Contains("<p>Your <b>results</b></p>", message);
            // Exactly one of the two listed files stayed checked, and only it is attached.
            Assert.Single(Lab.Lines(message, "content-disposition: attachment;"));
            // True when exactly one of the two names appears.
            Assert.True(message.Contains("filename=r123a.pdf") != message.Contains("filename=r123b.pdf"));
            var ini = lab.Ini();
            // The patient's keys are blanked, and the sender's stay.
            Assert.Equal(new[] { "", "", "" }, new[] { ini["PCMS"], ini["PCMN"], ini["PaMAIL"] });
            Assert.Equal("lab", ini["PCM1"]);
        }

        [Fact]
        public void SendChecksComeInTheCodesOrderAndSendNothing()
        {
            var lab = new Lab(Lab.PatientIni);
            int before = smtp.Messages().Length;
            // Each group empties one field, clicks, then fills it again, so each click meets just
            // one missing field: sender, password, recipient, subject.
            var (output, ended) = lab.Drive(
                "set:TxtUserMail=", "click:Btn_SendMail",
                "set:TxtUserMail=lab", "set:TxtPW=", "click:Btn_SendMail",
                "set:TxtPW=pw", "set:TxtFrnd=", "click:Btn_SendMail",
                "set:TxtFrnd=patient@gmail.com", "set:TxtSub=", "click:Btn_SendMail");
            Assert.False(ended);
            Assert.Equal(new[] { NoSender, NoPassword, NoRecipient, NoSubject }, Lab.Lines(output, "msgbox: "));
            Assert.Equal(before, smtp.Messages().Length);
        }

        [Fact]
        public void AddressCheckAcceptsOnlyTheKnownDomainsAndAnSmtpFailureKeepsTheWindow()
        {
            var lab = new Lab(Lab.PatientIni);
            // Nothing listens on 127.0.0.2, so every accepted address ends in an SMTP failure.
            var commands = new[] { "smtphost:127.0.0.2" }.ToList();
            // The six accepted addresses, the upper-case one included, give six SMTP failures;
            // example.com and gmail.co give BadAddress.
            foreach (string to in new[] { "a@yahoo.com", "a@gmail.com", "a@hotmail.com", "a@outlook.com", "a@msn.com", "A@LIVE.COM", "a@example.com", "a@gmail.co" })
                commands.AddRange(new[] { "set:TxtFrnd=" + to, "click:Btn_SendMail" });
            // With the check off, example.com is sent and fails at SMTP.
            commands.AddRange(new[] { "check:Chk_verifyMail=False", "set:TxtFrnd=a@example.com", "click:Btn_SendMail" });
            // Unchecked, a malformed address reaches the message and fails there, with the window kept.
            commands.AddRange(new[] { "set:TxtFrnd=not an address", "click:Btn_SendMail" });
            var (output, ended) = lab.Drive(commands.ToArray());
            Assert.False(ended);
            var boxes = Lab.Lines(output, "msgbox: ");
            Assert.Equal(Enumerable.Repeat(SmtpFailure, 6).Concat(new[] { BadAddress, BadAddress, SmtpFailure, SmtpFailure }), boxes);
            // No send succeeded, so the patient stays in the INI.
            Assert.Equal("123", lab.Ini()["PCMS"]);
        }

        [Fact]
        public void AttachAddsTheChosenFilesChecked()
        {
            var lab = new Lab(Lab.PatientIni, "r123a.pdf");
            // The space in "scan one.pdf" tests the quoted names the driver types into the dialog.
            string first = Path.Combine(lab.Folder, "scan one.pdf"), second = Path.Combine(lab.Folder, "scan2.pdf");
            File.WriteAllText(first, "one");
            File.WriteAllText(second, "two");
            var (output, _) = lab.Drive("files:" + first + "|" + second, "click:btn_AttachFiles");
            // The chosen files come after the listed PDF, in the order chosen, all checked.
            Assert.Equal(new[] { "[x] " + lab.PdfPath("r123a.pdf"), "[x] " + first, "[x] " + second }, Lab.Lines(output, "file="));
        }

        [Fact]
        public void SaveSettingWritesTheSenderAfterTheFirstTwoChecks()
        {
            var lab = new Lab("[EmailD]\nPCMS=123\n");
            // The INI has no PCM3, so the first save stops at the password check; the second one
            // goes through.
            var (output, _) = lab.Drive("set:TxtUserMail=desk", "click:But_setsetting",
                "set:Cmb_mailhost=@yahoo.com", "set:TxtPW=s3cret", "set:Txt_Nickname=Front Desk", "click:But_setsetting");
            Assert.Equal(new[] { NoPassword }, Lab.Lines(output, "msgbox: "));
            var ini = lab.Ini();
            Assert.Equal(new[] { "desk", "@yahoo.com", "Front Desk", "False" },
                new[] { ini["PCM1"], ini["PCM2"], ini["PCM4"], ini["verifyMail"] });
            // The password is stored protected, not as text, and the next start reads it back.
            Assert.DoesNotContain("s3cret", File.ReadAllText(lab.IniPath));
            // A second run starts the program afresh from the INI.
            Assert.Equal(new[] { "s3cret" }, Lab.Lines(lab.Drive().Output, "password="));
        }

        [Fact]
        public void SelectAllAndDeselectAllSetEveryCheck()
        {
            var lab = new Lab(Lab.PatientIni, "r123a.pdf", "r123b.pdf");
            // The first click unchecks both. After one file is unchecked by hand, the second click
            // checks both again.
            var (output, _) = lab.Drive("click:But_Deselect_Select", "dump", "uncheck:0", "click:But_Deselect_Select");
            Assert.Equal(new[] { "Select All", "Deselect All" }, Lab.Lines(output, "toggle="));
            var files = Lab.Lines(output, "file=");
            Assert.True(files.Take(2).All(f => f.StartsWith("[ ]")) && files.Skip(2).All(f => f.StartsWith("[x]")), string.Join("\n", files));
        }

        [Fact]
        public void TheVerifyBoxWritesItsStateAtOnce()
        {
            var lab = new Lab(Lab.PatientIni);
            lab.Drive("check:Chk_verifyMail=False");
            // No save is clicked: the box's change alone writes the key.
            Assert.Equal("False", lab.Ini()["verifyMail"]);
        }

        [Fact]
        public void ExitEndsTheProgram()
        {
            var lab = new Lab(Lab.PatientIni);
            var (output, ended) = lab.Drive("click:But_exit");
            Assert.True(ended, output);
            // Exit leaves the patient in the INI, unlike a send.
            Assert.Equal("123", lab.Ini()["PCMS"]);
        }

        [Fact]
        public void TheSubjectListShowsSavesAndCancels()
        {
            var lab = new Lab(Lab.PatientIni);
            // Form2 shows the INI's subjects even with TxtSub emptied. The save adds the new
            // subjects in slot order and skips blanks, and But_exit on the second opening throws
            // away "Changed".
            var (output, _) = lab.Drive("set:TxtSub=", "click:Bt_listfrm", "dump2",
                "set:Form2.Txt_subject2=Glucose", "set:Form2.Txt_subject15=Urine", "set:Form2.Txt_defult=Your results",
                "click:Form2.But_setsetting",
                "click:Bt_listfrm", "set:Form2.Txt_subject1=Changed", "click:Form2.But_exit");
            Assert.Equal(new[] { "Results" }, Lab.Lines(output, "Form2.Txt_defult="));
            Assert.Equal(new[] { "CBC" }, Lab.Lines(output, "Form2.Txt_subject1="));
            Assert.Equal(new[] { "Lipids" }, Lab.Lines(output, "Form2.Txt_subject3="));
            Assert.Equal(new[] { "CBC|Glucose|Lipids|Urine" }, Lab.Lines(output, "subjects="));
            Assert.Equal(new[] { "Your results" }, Lab.Lines(output, "subject="));
            var ini = lab.Ini();
            // Blank slots are written as empty keys, Tit4 among them.
            Assert.Equal(new[] { "Your results", "CBC", "Glucose", "Lipids", "", "Urine" },
                new[] { ini["TitD"], ini["Tit1"], ini["Tit2"], ini["Tit3"], ini["Tit4"], ini["Tit15"] });
        }
    }
}
