using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Mail;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using DranoTia.My;

namespace DranoTia
{
    public partial class Form1 : Form
    {
        SmtpClient SmtpSvr = new SmtpClient();
        MailMessage E_mail = new MailMessage();

        string[] FilesN = new string[26];

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        private void Form1_Load( object sender,  EventArgs e)
        {
            // This overrides the title set in the designer.
            Text = "ZenneRen   E-Mail Sender   V1.03";
            TxtSub.Items.Clear();


            int receivedBytes;
            // Each key gets a fresh 500-character buffer. An entry longer than that is cut off by
            // GetPrivateProfileString.
            var buffer = new StringBuilder(500);
            List<FileInfo> alc;
            DirectoryInfo dir;
            string section = "EmailD";
            string key;
            // A missing key returns this empty default, so the CompareString checks below leave
            // that control unchanged.
            string defaultValue = "";
            string iniPath = "D:\\zenneren system\\bin\\IDCARD.INI";

            key = "PCMS";
            receivedBytes = Moddatabase.GetPrivateProfileString(ref section, ref key, ref defaultValue, buffer, buffer.Capacity, ref iniPath);
            if (Operators.CompareString(buffer.ToString(), null, false) != 0)
                Txt_patientid.Text = buffer.ToString();

            buffer = new StringBuilder(500);
            key = "PCMN";
            receivedBytes = Moddatabase.GetPrivateProfileString(ref section, ref key, ref defaultValue, buffer, buffer.Capacity, ref iniPath);
            if (Operators.CompareString(buffer.ToString(), null, false) != 0)
                Txt_patientname.Text = buffer.ToString();

            buffer = new StringBuilder(500);
            key = "PaMAIL";
            receivedBytes = Moddatabase.GetPrivateProfileString(ref section, ref key, ref defaultValue, buffer, buffer.Capacity, ref iniPath);
            if (Operators.CompareString(buffer.ToString(), null, false) != 0)
                TxtFrnd.Text = buffer.ToString();


            buffer = new StringBuilder(500);
            key = "TitD";
            receivedBytes = Moddatabase.GetPrivateProfileString(ref section, ref key, ref defaultValue, buffer, buffer.Capacity, ref iniPath);
            if (Operators.CompareString(buffer.ToString(), null, false) != 0)
                TxtSub.Text = buffer.ToString();


            buffer = new StringBuilder(500);
            key = "verifyMail";
            receivedBytes = Moddatabase.GetPrivateProfileString(ref section, ref key, ref defaultValue, buffer, buffer.Capacity, ref iniPath);
            if (Operators.CompareString(buffer.ToString(), null, false) != 0)
                Chk_verifyMail.Checked = Conversions.ToBoolean(buffer.ToString());


            buffer = new StringBuilder(500);
            key = "PCM1";
            receivedBytes = Moddatabase.GetPrivateProfileString(ref section, ref key, ref defaultValue, buffer, buffer.Capacity, ref iniPath);
            if (Operators.CompareString(buffer.ToString(), null, false) != 0)
                TxtUserMail.Text = buffer.ToString();

            buffer = new StringBuilder(500);
            key = "PCM2";
            receivedBytes = Moddatabase.GetPrivateProfileString(ref section, ref key, ref defaultValue, buffer, buffer.Capacity, ref iniPath);
            if (Operators.CompareString(buffer.ToString(), null, false) != 0)
                Cmb_mailhost.Text = buffer.ToString();


            buffer = new StringBuilder(500);
            key = "PCM3";
            receivedBytes = Moddatabase.GetPrivateProfileString(ref section, ref key, ref defaultValue, buffer, buffer.Capacity, ref iniPath);
            // A value saved by But_setsetting can only be unprotected by the same Windows user.
            // Under another account Unprotect fails, and the stored Base64 text is shown as the
            // password.
            if (Operators.CompareString(buffer.ToString(), null, false) != 0)
            {
                // PCM3 holds the password protected for this Windows user, as Base64; an entry
                // saved in plain text before is read as it stands.
                try
                {
                    TxtPW.Text = Encoding.UTF8.GetString(ProtectedData.Unprotect(Convert.FromBase64String(buffer.ToString()), null, DataProtectionScope.CurrentUser));
                }
                catch (Exception ex) when (ex is FormatException || ex is CryptographicException)
                {
                    ProjectData.SetProjectError(ex);
                    TxtPW.Text = buffer.ToString();
                    ProjectData.ClearProjectError();
                }
            }

            buffer = new StringBuilder(500);
            key = "PCM4";
            receivedBytes = Moddatabase.GetPrivateProfileString(ref section, ref key, ref defaultValue, buffer, buffer.Capacity, ref iniPath);
            if (Operators.CompareString(buffer.ToString(), null, false) != 0)
                Txt_Nickname.Text = buffer.ToString();


            // This runs after PCM1 has been read, so the fallback uses the loaded user name.
            if (Operators.CompareString(Txt_Nickname.Text, null, false) == 0)
                Txt_Nickname.Text = TxtUserMail.Text.ToString();

            // Cmb_mailhost is a DropDownList, so assigning Text only takes effect when it matches
            // one of its items.
            if (Operators.CompareString(Cmb_mailhost.Text, null, false) == 0)
                Cmb_mailhost.Text = "@yahoo.com";

            // Tit1 to Tit15 fill the subject drop-down. Empty or missing entries are skipped, so
            // the list can have gaps relative to the key numbers.
            buffer = new StringBuilder(500);
            key = "Tit1";
            receivedBytes = Moddatabase.GetPrivateProfileString(ref section, ref key, ref defaultValue, buffer, buffer.Capacity, ref iniPath);
            if (Operators.CompareString(buffer.ToString(), null, false) != 0)
                TxtSub.Items.Add(buffer.ToString());

            buffer = new StringBuilder(500);
            key = "Tit2";
            receivedBytes = Moddatabase.GetPrivateProfileString(ref section, ref key, ref defaultValue, buffer, buffer.Capacity, ref iniPath);
            if (Operators.CompareString(buffer.ToString(), null, false) != 0)
                TxtSub.Items.Add(buffer.ToString());

            buffer = new StringBuilder(500);
            key = "Tit3";
            receivedBytes = Moddatabase.GetPrivateProfileString(ref section, ref key, ref defaultValue, buffer, buffer.Capacity, ref iniPath);
            if (Operators.CompareString(buffer.ToString(), null, false) != 0)
                TxtSub.Items.Add(buffer.ToString());

            buffer = new StringBuilder(500);
            key = "Tit4";
            receivedBytes = Moddatabase.GetPrivateProfileString(ref section, ref key, ref defaultValue, buffer, buffer.Capacity, ref iniPath);
            if (Operators.CompareString(buffer.ToString(), null, false) != 0)
                TxtSub.Items.Add(buffer.ToString());

            buffer = new StringBuilder(500);
            key = "Tit5";
            receivedBytes = Moddatabase.GetPrivateProfileString(ref section, ref key, ref defaultValue, buffer, buffer.Capacity, ref iniPath);
            if (Operators.CompareString(buffer.ToString(), null, false) != 0)
                TxtSub.Items.Add(buffer.ToString());

            buffer = new StringBuilder(500);
            key = "Tit6";
            receivedBytes = Moddatabase.GetPrivateProfileString(ref section, ref key, ref defaultValue, buffer, buffer.Capacity, ref iniPath);
            if (Operators.CompareString(buffer.ToString(), null, false) != 0)
                TxtSub.Items.Add(buffer.ToString());

            buffer = new StringBuilder(500);
            key = "Tit7";
            receivedBytes = Moddatabase.GetPrivateProfileString(ref section, ref key, ref defaultValue, buffer, buffer.Capacity, ref iniPath);
            if (Operators.CompareString(buffer.ToString(), null, false) != 0)
                TxtSub.Items.Add(buffer.ToString());

            buffer = new StringBuilder(500);
            key = "Tit8";
            receivedBytes = Moddatabase.GetPrivateProfileString(ref section, ref key, ref defaultValue, buffer, buffer.Capacity, ref iniPath);
            if (Operators.CompareString(buffer.ToString(), null, false) != 0)
                TxtSub.Items.Add(buffer.ToString());

            buffer = new StringBuilder(500);
            key = "Tit9";
            receivedBytes = Moddatabase.GetPrivateProfileString(ref section, ref key, ref defaultValue, buffer, buffer.Capacity, ref iniPath);
            if (Operators.CompareString(buffer.ToString(), null, false) != 0)
                TxtSub.Items.Add(buffer.ToString());

            buffer = new StringBuilder(500);
            key = "Tit10";
            receivedBytes = Moddatabase.GetPrivateProfileString(ref section, ref key, ref defaultValue, buffer, buffer.Capacity, ref iniPath);
            if (Operators.CompareString(buffer.ToString(), null, false) != 0)
                TxtSub.Items.Add(buffer.ToString());

            buffer = new StringBuilder(500);
            key = "Tit11";
            receivedBytes = Moddatabase.GetPrivateProfileString(ref section, ref key, ref defaultValue, buffer, buffer.Capacity, ref iniPath);
            if (Operators.CompareString(buffer.ToString(), null, false) != 0)
                TxtSub.Items.Add(buffer.ToString());

            buffer = new StringBuilder(500);
            key = "Tit12";
            receivedBytes = Moddatabase.GetPrivateProfileString(ref section, ref key, ref defaultValue, buffer, buffer.Capacity, ref iniPath);
            if (Operators.CompareString(buffer.ToString(), null, false) != 0)
                TxtSub.Items.Add(buffer.ToString());

            buffer = new StringBuilder(500);
            key = "Tit13";
            receivedBytes = Moddatabase.GetPrivateProfileString(ref section, ref key, ref defaultValue, buffer, buffer.Capacity, ref iniPath);
            if (Operators.CompareString(buffer.ToString(), null, false) != 0)
                TxtSub.Items.Add(buffer.ToString());

            buffer = new StringBuilder(500);
            key = "Tit14";
            receivedBytes = Moddatabase.GetPrivateProfileString(ref section, ref key, ref defaultValue, buffer, buffer.Capacity, ref iniPath);
            if (Operators.CompareString(buffer.ToString(), null, false) != 0)
                TxtSub.Items.Add(buffer.ToString());

            buffer = new StringBuilder(500);
            key = "Tit15";
            receivedBytes = Moddatabase.GetPrivateProfileString(ref section, ref key, ref defaultValue, buffer, buffer.Capacity, ref iniPath);
            if (Operators.CompareString(buffer.ToString(), null, false) != 0)
                TxtSub.Items.Add(buffer.ToString());

            // The form needs a patient id from the INI file. With PCMS empty the application ends
            // before the form is shown.
            if (Operators.CompareString(Txt_patientid.Text, null, false) == 0)
                ProjectData.EndApp();
            else
            {
                try
                {
                    alc = new List<FileInfo>();
                    // Files are taken from the folder named after the id. The lowercased file name
                    // must contain the id text.
                    dir = new DirectoryInfo("D:\\PDF\\" + Txt_patientid.Text.ToString() + "\\");
                    List_filenames.Items.Clear();

                    foreach (FileInfo fi in dir.GetFiles())
                    {
                        if (fi is not null)
                        {
                            if (fi.Name.ToLower().Contains(Txt_patientid.Text.ToString()) == true)
                            {
                                alc.Add(fi);
                                List_filenames.Items.Add(fi.FullName);
                                if (List_filenames.Items.Count > 0)
                                    List_filenames.SetItemCheckState(List_filenames.Items.Count - 1, CheckState.Checked);
                            }
                        }
                    }
                }
                catch (IOException ex)
                {
                    ProjectData.SetProjectError(ex);
                    ProjectData.ClearProjectError();
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        private void Btn_SendMail_Click( object sender,  EventArgs e)
        {
            string host, user, email, pw;
            // Operators.CompareString treats null as an empty string, so a null or "" in either
            // field fails this check.
            if (Operators.CompareString(Cmb_mailhost.Text, null, false) == 0 | Operators.CompareString(TxtUserMail.Text, null, false) == 0)
                Interaction.MsgBox("يرجي التأكد من ادخال الايميل المرسل منه والشركة التابع لها", Microsoft.VisualBasic.MsgBoxStyle.Exclamation, "ZenneRen E-Mail Sender");
            else if (Operators.CompareString(TxtPW.Text, null, false) == 0)
                Interaction.MsgBox("يرجي التأكد من ادخال كلمة المرور الخاصة بالايميل المرسل منه", Microsoft.VisualBasic.MsgBoxStyle.Exclamation, "ZenneRen E-Mail Sender");
            else if (Operators.CompareString(TxtFrnd.Text, null, false) == 0)
                Interaction.MsgBox("يرجي التأكد من ادخال الايميل المرسل له", Microsoft.VisualBasic.MsgBoxStyle.Exclamation, "ZenneRen E-Mail Sender");
            else if (Operators.CompareString(TxtSub.Text, null, false) == 0)
                Interaction.MsgBox("يرجي التأكد من ادخال عنوان الرسالة", Microsoft.VisualBasic.MsgBoxStyle.Exclamation, "ZenneRen E-Mail Sender");
            else
            {
                if (Chk_verifyMail.Checked)
                    if (Operators.CompareString(Strings.Right(TxtFrnd.Text, 10).ToLower(), "@yahoo.com", false) != 0 & Operators.CompareString(Strings.Right(TxtFrnd.Text, 10).ToLower(), "@gmail.com", false) != 0 & Operators.CompareString(Strings.Right(TxtFrnd.Text, 12).ToLower(), "@hotmail.com", false) != 0 & Operators.CompareString(Strings.Right(TxtFrnd.Text, 12).ToLower(), "@outlook.com", false) != 0 & Operators.CompareString(Strings.Right(TxtFrnd.Text, 8).ToLower(), "@msn.com", false) != 0 & Operators.CompareString(Strings.Right(TxtFrnd.Text, 9).ToLower(), "@live.com", false) != 0)
                    {
                        Interaction.MsgBox("يرجي التأكد من صحة الايميل المرسل له المدخل", Microsoft.VisualBasic.MsgBoxStyle.Exclamation, "ZenneRen E-Mail Sender");
                        return;
                    }

                if (Operators.CompareString(Txt_Nickname.Text, null, false) == 0)
                    Txt_Nickname.Text = TxtUserMail.Text.ToString();

                if (Operators.CompareString(TxtSub.Text, null, false) == 0)
                    TxtSub.Text = Txt_Nickname.Text.ToString();

                SmtpSvr.DeliveryMethod = SmtpDeliveryMethod.Network;
                SmtpSvr.Credentials = new System.Net.NetworkCredential(TxtUserMail.Text.ToString() + Cmb_mailhost.Text.ToString(), TxtPW.Text.ToString());
                // Yahoo and Gmail have their own hosts. Every other entry in the combo (hotmail,
                // live, msn, outlook) goes to the Outlook host.
                if (Operators.CompareString(Cmb_mailhost.Text, "@yahoo.com", false) == 0) SmtpSvr.Host = "smtp.mail.yahoo.com"; else if (Operators.CompareString(Cmb_mailhost.Text, "@gmail.com", false) == 0) SmtpSvr.Host = "smtp.gmail.com"; else { SmtpSvr.Host = "smtp-mail.outlook.com"; }
                // A non-empty SmtpHost setting overrides the host chosen above, whatever the combo
                // says.
                if (Operators.CompareString(MySettings.Default.SmtpHost, null, false) != 0) SmtpSvr.Host = MySettings.Default.SmtpHost;

                SmtpSvr.DeliveryMethod = SmtpDeliveryMethod.Network;
                // Port 587 with EnableSsl makes SmtpClient start in plain text and upgrade with
                // STARTTLS.
                SmtpSvr.Port = 587;
                SmtpSvr.EnableSsl = true;

                try
                {
                    // A new message is built on each click, so attachments from a failed earlier
                    // attempt are not carried over.
                    E_mail = new MailMessage();
                    E_mail.From = new MailAddress(TxtUserMail.Text.ToString() + Cmb_mailhost.Text.ToString(), Txt_Nickname.Text.ToString(), Encoding.UTF8);
                    E_mail.To.Add(TxtFrnd.Text.ToString());
                    E_mail.Subject = TxtSub.Text.ToString();
                    E_mail.Body = Txtmsgbody.Text.ToString();

                    if (List_filenames.Items.Count > 0)
                    {
                        int i, loopTo;
                        for (i = 0, loopTo = checked(List_filenames.Items.Count - 1); i <= loopTo; i++)
                        {
                            // Selecting row i makes List_filenames.Text return that row's path.
                            // Without this line, Text would stay on whichever row was selected
                            // before, and that file would be attached instead.
                            List_filenames.SelectedIndex = i;
                            if (List_filenames.GetItemChecked(i) & Operators.CompareString(List_filenames.Text.ToString(), null, false) != 0)
                            {
                                var att = new Attachment(List_filenames.Text.ToString());
                                E_mail.Attachments.Add(att);
                            }
                        }
                    }

                    // The body is sent as HTML, so plain line breaks typed in Txtmsgbody are not
                    // shown as breaks by mail readers.
                    E_mail.IsBodyHtml = true;

                    this.Cursor = Cursors.WaitCursor;
                    SmtpSvr.Send(E_mail);

                    this.Cursor = Cursors.Default;

                    Interaction.MsgBox("E-Mail sent successfully", Microsoft.VisualBasic.MsgBoxStyle.Information, "ZenneRen E-Mail Sender");

                    // The PCMS, PCMN and PaMAIL entries are cleared only after a successful send.
                    // The next launch then finds PCMS empty and ends at load unless fresh values
                    // have been written.
                    host = "EmailD";
                    user = "PCMS";
                    pw = "";
                    email = "D:\\zenneren system\\bin\\IDCARD.INI";
                    bool dd = Moddatabase.WritePrivateProfileString(ref host, ref user, ref pw, ref email);
                    host = "EmailD";
                    user = "PCMN";
                    pw = "";
                    email = "D:\\zenneren system\\bin\\IDCARD.INI";
                    dd = Moddatabase.WritePrivateProfileString(ref host, ref user, ref pw, ref email);
                    host = "EmailD";
                    user = "PaMAIL";
                    pw = "";
                    email = "D:\\zenneren system\\bin\\IDCARD.INI";
                    dd = Moddatabase.WritePrivateProfileString(ref host, ref user, ref pw, ref email);

                    ProjectData.EndApp();
                }

                catch (Exception ex) when (ex is SmtpException || ex is FormatException || ex is IOException)
                {
                    ProjectData.SetProjectError((Exception)ex);
                    this.Cursor = Cursors.Default;
                    // Disposing the message releases the attachment files it opened, so they can
                    // be changed before the user tries again.
                    E_mail.Dispose();
                    Interaction.MsgBox("An exception occurred:\r\n" + ex.Message, Microsoft.VisualBasic.MsgBoxStyle.Exclamation, "ZenneRen E-Mail Sender");
                    ProjectData.ClearProjectError();
                }
            }
        }

        private void btn_AttachFiles_Click( object sender,  EventArgs e)
        {
            int i, loopTo;

            // FilesN is replaced on every click, so its initial 26-element array is never used for
            // the file names.
            FilesN = null;
            OpenAttachFiles.FileName = null;
            OpenAttachFiles.ShowDialog();
            FilesN = OpenAttachFiles.FileNames;

            // When the dialog is cancelled, FileNames is empty and the upper bound is -1, so
            // nothing is added. A file picked again is listed, and attached, a second time.
            for (i = 0, loopTo = FilesN.GetUpperBound(0); i <= loopTo; i++)
            {
                if (Operators.CompareString(FilesN[i], string.Empty, false) != 0)
                {
                    List_filenames.Items.Add(FilesN[i]);
                    if (List_filenames.Items.Count > 0)
                        List_filenames.SetItemCheckState(checked(List_filenames.Items.Count - 1), CheckState.Checked);
                }
            }
        }

        private void But_setsetting_Click( object sender,  EventArgs e)
        {
            bool dd;
            string host, user, email, pw;

            // The same sender checks as in Btn_SendMail_Click apply, so incomplete sender settings
            // are never written.
            if (Operators.CompareString(Cmb_mailhost.Text, null, false) == 0 | Operators.CompareString(TxtUserMail.Text, null, false) == 0)
                Interaction.MsgBox("يرجي التأكد من ادخال الايميل المرسل منه والشركة التابع لها", Microsoft.VisualBasic.MsgBoxStyle.Exclamation, "ZenneRen E-Mail Sender");
            else if (Operators.CompareString(TxtPW.Text, null, false) == 0)
                Interaction.MsgBox("يرجي التأكد من ادخال كلمة المرور الخاصة بالايميل المرسل منه", Microsoft.VisualBasic.MsgBoxStyle.Exclamation, "ZenneRen E-Mail Sender");
            else
            {
                host = "EmailD";
                user = "PCM1";
                pw = TxtUserMail.Text.ToString();
                email = "D:\\zenneren system\\bin\\IDCARD.INI";
                dd = Moddatabase.WritePrivateProfileString(ref host, ref user, ref pw, ref email);

                host = "EmailD";
                user = "PCM2";
                pw = Cmb_mailhost.Text.ToString();
                email = "D:\\zenneren system\\bin\\IDCARD.INI";
                dd = Moddatabase.WritePrivateProfileString(ref host, ref user, ref pw, ref email);

                host = "EmailD";
                user = "PCM3";
                // The password is stored protected for the current Windows user and
                // Base64-encoded. Form1_Load reverses exactly these steps.
                pw = Convert.ToBase64String(ProtectedData.Protect(Encoding.UTF8.GetBytes(TxtPW.Text.ToString()), null, DataProtectionScope.CurrentUser));
                email = "D:\\zenneren system\\bin\\IDCARD.INI";
                dd = Moddatabase.WritePrivateProfileString(ref host, ref user, ref pw, ref email);

                host = "EmailD";
                user = "PCM4";
                pw = Txt_Nickname.Text.ToString();
                email = "D:\\zenneren system\\bin\\IDCARD.INI";
                dd = Moddatabase.WritePrivateProfileString(ref host, ref user, ref pw, ref email);

                host = "EmailD";
                user = "verifyMail";
                pw = Chk_verifyMail.Checked.ToString();
                email = "D:\\zenneren system\\bin\\IDCARD.INI";
                dd = Moddatabase.WritePrivateProfileString(ref host, ref user, ref pw, ref email);
            }
        }

        private void But_Deselect_Select_Click( object sender,  EventArgs e)
        {
            int i, loopTo, loopTo1;

            // The caption records the current state. "Select All" means the last action cleared
            // every tick. On an empty list, Count - 1 is -1 and neither loop runs.
            if (Operators.CompareString(But_Deselect_Select.Text, "Select All", false) == 0)
            {
                for (i = 0, loopTo = checked(List_filenames.Items.Count - 1); i <= loopTo; i++)
                    List_filenames.SetItemChecked(i, true);
                But_Deselect_Select.Text = "Deselect All";
            }

            else
            {
                for (i = 0, loopTo1 = checked(List_filenames.Items.Count - 1); i <= loopTo1; i++)
                {
                    List_filenames.SetItemChecked(i, false);
                }
                But_Deselect_Select.Text = "Select All";
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        private void But_exit_Click( object sender,  EventArgs e)
        {
            ProjectData.EndApp();
        }

        private void Chk_verifyMail_CheckedChanged( object sender,  EventArgs e)
        {
            bool dd;
            string section = "EmailD";
            string key = "verifyMail";
            string value = Chk_verifyMail.Checked.ToString();
            string iniPath = "D:\\zenneren system\\bin\\IDCARD.INI";
            // The checkbox state is saved as soon as it changes, separately from the "Save
            // setting" button.
            dd = Moddatabase.WritePrivateProfileString(ref section, ref key, ref value, ref iniPath);
        }

        private void Bt_listfrm_Click( object sender,  EventArgs e)
        {
            // The form is TopMost, so it is lowered first to keep the modal Form2 from being
            // hidden behind it. TopMost is not set back after Form2 closes.
            TopMost = false;
            MyProject.Forms.Form2.ShowDialog();
        }
    }
}
