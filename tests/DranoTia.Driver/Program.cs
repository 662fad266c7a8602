using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DranoTia.My;

namespace DranoTia.Driver
{
    /// <summary>
    /// Starts DranoTia through its own Main and works its forms as a user would, one command per
    /// timer tick, so that modal dialogs (message boxes, Form2, the file dialog) are answered from
    /// inside their loops. Commands:
    ///   set:[Form2.]Name=text   check:Name=True|False   uncheck:index   click:[Form2.]Name
    ///   files:path|path (the next file dialog's choice)   smtphost:host   dump   dump2
    /// Every message box is printed as "msgbox: text" and closed. When the commands are done the
    /// driver prints Form1's state as name=value lines and exits.
    /// </summary>
    internal static class Program
    {
        private static readonly Queue<string> commands = new Queue<string>();
        /// <summary>
        /// A Windows Forms timer ticks on the UI thread, inside whatever loop is running, a modal
        /// one included.
        /// </summary>
        private static readonly Timer timer = new Timer { Interval = 150 };
        private static string[] files;

        [STAThread]
        private static void Main(string[] args)
        {
            foreach (string arg in args) commands.Enqueue(arg);
            timer.Tick += (sender, e) => Step();
            // Exit code 3 ends the run at the first exception rather than leaving a dialog open.
            Application.ThreadException += (sender, e) => { Console.WriteLine("exception: " + e.Exception); Environment.Exit(3); };
            // The timer starts only once the program's message loop goes idle, and only the first
            // time.
            Application.Idle += Start;
            // Runs the program's own start-up, with Form1 as main form; it returns only when that
            // message loop ends.
            MyApplication.Main(new string[0]);
        }

        private static void Start(object sender, EventArgs e)
        {
            Application.Idle -= Start;
            timer.Start();
        }

        private static T Field<T>(object target, Type type, string name)
        {
            // These field and type names are Mono's Windows Forms internals.
            return (T)type.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);
        }

        private static void Step()
        {
            // One box per tick. A box opened from another box is closed on a later tick.
            foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
            {
                Console.WriteLine("msgbox: " + Field<string>(box, box.GetType(), "msgbox_text"));
                box.Close();
                return;
            }
            OpenFileDialog dialog = MyProject.Forms.Form1.OpenAttachFiles;
            Form dialogForm = Field<Form>(dialog, typeof(CommonDialog), "form");
            // A command that opens the file dialog needs an earlier files: command, or files is
            // null here.
            if (dialogForm != null && dialogForm.Visible)
            {
                // Several names go in quoted and space-separated, so names with spaces stay whole.
                Field<ComboBox>(dialog, typeof(FileDialog), "fileNameComboBox").Text = string.Join(" ", files.Select(f => "\"" + f + "\""));
                Field<Button>(dialog, typeof(FileDialog), "openSaveButton").PerformClick();
                return;
            }
            // The driver never waits for Form1 to close: once the commands run out, it prints the
            // state and exits with 0.
            if (commands.Count == 0)
            {
                timer.Stop();
                Dump();
                Environment.Exit(0);
            }
            // Posted, so that this tick ends before a modal dialog opens: Mono does not tick a
            // timer again while its Tick handler runs.
            string command = commands.Dequeue();
            MyProject.Forms.Form1.BeginInvoke(new Action(() => Run(command)));
        }

        private static Control Find(string target)
        {
            Form form = MyProject.Forms.Form1;
            if (target.StartsWith("Form2."))
            {
                form = MyProject.Forms.Form2;
                target = target.Substring(6);
            }
            // Searches nested controls too. The name must match exactly one control, or Single
            // throws.
            return form.Controls.Find(target, true).Single();
        }

        private static void Run(string command)
        {
            int colon = command.IndexOf(':');
            string verb = colon < 0 ? command : command.Substring(0, colon);
            string argument = colon < 0 ? "" : command.Substring(colon + 1);
            // Split only at the first '=', so a value may hold '='; "set:TxtUserMail=" gives an
            // empty value.
            string[] pair = argument.Split(new[] { '=' }, 2);
            switch (verb)
            {
                case "set": Find(pair[0]).Text = pair[1]; break;
                case "check": ((CheckBox)Find(pair[0])).Checked = bool.Parse(pair[1]); break;
                // The index counts from 0.
                case "uncheck": MyProject.Forms.Form1.List_filenames.SetItemChecked(int.Parse(argument), false); break;
                case "click": ((Button)Find(argument)).PerformClick(); break;
                case "files": files = argument.Split('|'); break;
                case "smtphost": MySettings.Default["SmtpHost"] = argument; break;
                case "dump": Dump(); break;
                case "dump2":
                    Form2 form2 = MyProject.Forms.Form2;
                    Console.WriteLine("Form2.Txt_defult=" + form2.Txt_defult.Text);
                    // Txt_subject1 to Txt_subject15 are looked up by name, so all fifteen must
                    // exist on Form2.
                    for (int i = 1; i <= 15; i++) Console.WriteLine("Form2.Txt_subject" + i + "=" + Find("Form2.Txt_subject" + i).Text);
                    break;
                default: throw new ArgumentException("unknown command " + command);
            }
        }

        private static void Dump()
        {
            Form1 form = MyProject.Forms.Form1;
            Console.WriteLine("patientid=" + form.Txt_patientid.Text);
            Console.WriteLine("patientname=" + form.Txt_patientname.Text);
            Console.WriteLine("recipient=" + form.TxtFrnd.Text);
            Console.WriteLine("subject=" + form.TxtSub.Text);
            Console.WriteLine("subjects=" + string.Join("|", form.TxtSub.Items.Cast<object>()));
            Console.WriteLine("sender=" + form.TxtUserMail.Text);
            Console.WriteLine("host=" + form.Cmb_mailhost.Text);
            Console.WriteLine("password=" + form.TxtPW.Text);
            Console.WriteLine("nickname=" + form.Txt_Nickname.Text);
            Console.WriteLine("verify=" + form.Chk_verifyMail.Checked);
            Console.WriteLine("toggle=" + form.But_Deselect_Select.Text);
            for (int i = 0; i < form.List_filenames.Items.Count; i++)
                Console.WriteLine("file=" + (form.List_filenames.GetItemChecked(i) ? "[x] " : "[ ] ") + form.List_filenames.Items[i]);
        }
    }
}
