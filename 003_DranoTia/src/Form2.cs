using System;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Windows.Forms;
using System.Text;
using DranoTia;
using DranoTia.My;

namespace DranoTia
{
    partial class Form2
    {
        /// <summary>
        /// Subscribing to Load before InitializeComponent is harmless, because Load is raised only
        /// when the form is first shown, after the controls exist.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        public Form2() : base()
        {
            Load += Form2_Load;
            InitializeComponent();
        }

        /// <summary>
        /// Fills the default subject box and the fifteen saved-subject boxes from section "EmailD"
        /// of the INI file. Each key gets a fresh 500-character buffer, so a value read for one key
        /// cannot leak into the next box.
        /// </summary>
        private void Form2_Load(object sender, EventArgs e)
        {
            // tmp and TMPFILE refer to the same StringBuilder, so text written through tmp is read
            // back through TMPFILE.
            StringBuilder tmp;
            StringBuilder TMPFILE = new StringBuilder(500);
            string FileName = "EmailD";
            string KeyName = "TitD";
            string DefVal = "";
            tmp = TMPFILE;
            // The buffer size passed is the builder's capacity, 500. The INI reader writes at most
            // that many characters, so a longer stored subject comes back cut short.
            int bufferSize = TMPFILE.Capacity;
            string ININAME = "D:\\zenneren system\\bin\\IDCARD.INI";
            // Arguments go by position: section "EmailD", key "TitD", default "", the buffer, its
            // size and the file path. The local names do not match the roles they fill here.
            int value = Moddatabase.GetPrivateProfileString(ref FileName, ref KeyName, ref DefVal, tmp, bufferSize, ref ININAME);
            // CompareString treats null and "" as equal, so this skips empty text. An absent or
            // empty key leaves the designer's empty box unchanged.
            if (Operators.CompareString(TMPFILE.ToString(), null, false) != 0)
                Txt_defult.Text = TMPFILE.ToString();
            // From here on the same locals are reused with swapped roles: ININAME holds the
            // section, DefVal the key and KeyName the empty default. The call still passes
            // section, key, default, buffer, size and path in that order.
            TMPFILE = new StringBuilder(500);
            ININAME = "EmailD";
            DefVal = "Tit1";
            KeyName = "";
            tmp = TMPFILE;
            bufferSize = TMPFILE.Capacity;
            FileName = "D:\\zenneren system\\bin\\IDCARD.INI";
            // The default passed is "", so a missing Tit1 key yields empty text and the box is
            // left as it is.
            value = Moddatabase.GetPrivateProfileString(ref ININAME, ref DefVal, ref KeyName, tmp, bufferSize, ref FileName);
            if (Operators.CompareString(TMPFILE.ToString(), null, false) != 0)
                Txt_subject1.Text = TMPFILE.ToString();
            TMPFILE = new StringBuilder(500);
            ININAME = "EmailD";
            DefVal = "Tit2";
            KeyName = "";
            tmp = TMPFILE;
            bufferSize = TMPFILE.Capacity;
            FileName = "D:\\zenneren system\\bin\\IDCARD.INI";
            value = Moddatabase.GetPrivateProfileString(ref ININAME, ref DefVal, ref KeyName, tmp, bufferSize, ref FileName);
            if (Operators.CompareString(TMPFILE.ToString(), null, false) != 0)
                Txt_subject2.Text = TMPFILE.ToString();
            TMPFILE = new StringBuilder(500);
            ININAME = "EmailD";
            DefVal = "Tit3";
            KeyName = "";
            tmp = TMPFILE;
            bufferSize = TMPFILE.Capacity;
            FileName = "D:\\zenneren system\\bin\\IDCARD.INI";
            value = Moddatabase.GetPrivateProfileString(ref ININAME, ref DefVal, ref KeyName, tmp, bufferSize, ref FileName);
            if (Operators.CompareString(TMPFILE.ToString(), null, false) != 0)
                Txt_subject3.Text = TMPFILE.ToString();
            TMPFILE = new StringBuilder(500);
            ININAME = "EmailD";
            DefVal = "Tit4";
            KeyName = "";
            tmp = TMPFILE;
            bufferSize = TMPFILE.Capacity;
            FileName = "D:\\zenneren system\\bin\\IDCARD.INI";
            value = Moddatabase.GetPrivateProfileString(ref ININAME, ref DefVal, ref KeyName, tmp, bufferSize, ref FileName);
            if (Operators.CompareString(TMPFILE.ToString(), null, false) != 0)
                Txt_subject4.Text = TMPFILE.ToString();
            TMPFILE = new StringBuilder(500);
            ININAME = "EmailD";
            DefVal = "Tit5";
            KeyName = "";
            tmp = TMPFILE;
            bufferSize = TMPFILE.Capacity;
            FileName = "D:\\zenneren system\\bin\\IDCARD.INI";
            value = Moddatabase.GetPrivateProfileString(ref ININAME, ref DefVal, ref KeyName, tmp, bufferSize, ref FileName);
            if (Operators.CompareString(TMPFILE.ToString(), null, false) != 0)
                Txt_subject5.Text = TMPFILE.ToString();
            TMPFILE = new StringBuilder(500);
            ININAME = "EmailD";
            DefVal = "Tit6";
            KeyName = "";
            tmp = TMPFILE;
            bufferSize = TMPFILE.Capacity;
            FileName = "D:\\zenneren system\\bin\\IDCARD.INI";
            value = Moddatabase.GetPrivateProfileString(ref ININAME, ref DefVal, ref KeyName, tmp, bufferSize, ref FileName);
            if (Operators.CompareString(TMPFILE.ToString(), null, false) != 0)
                Txt_subject6.Text = TMPFILE.ToString();
            TMPFILE = new StringBuilder(500);
            ININAME = "EmailD";
            DefVal = "Tit7";
            KeyName = "";
            tmp = TMPFILE;
            bufferSize = TMPFILE.Capacity;
            FileName = "D:\\zenneren system\\bin\\IDCARD.INI";
            value = Moddatabase.GetPrivateProfileString(ref ININAME, ref DefVal, ref KeyName, tmp, bufferSize, ref FileName);
            if (Operators.CompareString(TMPFILE.ToString(), null, false) != 0)
                Txt_subject7.Text = TMPFILE.ToString();
            TMPFILE = new StringBuilder(500);
            ININAME = "EmailD";
            DefVal = "Tit8";
            KeyName = "";
            tmp = TMPFILE;
            bufferSize = TMPFILE.Capacity;
            FileName = "D:\\zenneren system\\bin\\IDCARD.INI";
            value = Moddatabase.GetPrivateProfileString(ref ININAME, ref DefVal, ref KeyName, tmp, bufferSize, ref FileName);
            if (Operators.CompareString(TMPFILE.ToString(), null, false) != 0)
                Txt_subject8.Text = TMPFILE.ToString();
            TMPFILE = new StringBuilder(500);
            ININAME = "EmailD";
            DefVal = "Tit9";
            KeyName = "";
            tmp = TMPFILE;
            bufferSize = TMPFILE.Capacity;
            FileName = "D:\\zenneren system\\bin\\IDCARD.INI";
            value = Moddatabase.GetPrivateProfileString(ref ININAME, ref DefVal, ref KeyName, tmp, bufferSize, ref FileName);
            if (Operators.CompareString(TMPFILE.ToString(), null, false) != 0)
                Txt_subject9.Text = TMPFILE.ToString();
            TMPFILE = new StringBuilder(500);
            ININAME = "EmailD";
            DefVal = "Tit10";
            KeyName = "";
            tmp = TMPFILE;
            bufferSize = TMPFILE.Capacity;
            FileName = "D:\\zenneren system\\bin\\IDCARD.INI";
            value = Moddatabase.GetPrivateProfileString(ref ININAME, ref DefVal, ref KeyName, tmp, bufferSize, ref FileName);
            if (Operators.CompareString(TMPFILE.ToString(), null, false) != 0)
                Txt_subject10.Text = TMPFILE.ToString();
            TMPFILE = new StringBuilder(500);
            ININAME = "EmailD";
            DefVal = "Tit11";
            KeyName = "";
            tmp = TMPFILE;
            bufferSize = TMPFILE.Capacity;
            FileName = "D:\\zenneren system\\bin\\IDCARD.INI";
            value = Moddatabase.GetPrivateProfileString(ref ININAME, ref DefVal, ref KeyName, tmp, bufferSize, ref FileName);
            if (Operators.CompareString(TMPFILE.ToString(), null, false) != 0)
                Txt_subject11.Text = TMPFILE.ToString();
            TMPFILE = new StringBuilder(500);
            ININAME = "EmailD";
            DefVal = "Tit12";
            KeyName = "";
            tmp = TMPFILE;
            bufferSize = TMPFILE.Capacity;
            FileName = "D:\\zenneren system\\bin\\IDCARD.INI";
            value = Moddatabase.GetPrivateProfileString(ref ININAME, ref DefVal, ref KeyName, tmp, bufferSize, ref FileName);
            if (Operators.CompareString(TMPFILE.ToString(), null, false) != 0)
                Txt_subject12.Text = TMPFILE.ToString();
            TMPFILE = new StringBuilder(500);
            ININAME = "EmailD";
            DefVal = "Tit13";
            KeyName = "";
            tmp = TMPFILE;
            bufferSize = TMPFILE.Capacity;
            FileName = "D:\\zenneren system\\bin\\IDCARD.INI";
            value = Moddatabase.GetPrivateProfileString(ref ININAME, ref DefVal, ref KeyName, tmp, bufferSize, ref FileName);
            if (Operators.CompareString(TMPFILE.ToString(), null, false) != 0)
                Txt_subject13.Text = TMPFILE.ToString();
            TMPFILE = new StringBuilder(500);
            ININAME = "EmailD";
            DefVal = "Tit14";
            KeyName = "";
            tmp = TMPFILE;
            bufferSize = TMPFILE.Capacity;
            FileName = "D:\\zenneren system\\bin\\IDCARD.INI";
            value = Moddatabase.GetPrivateProfileString(ref ININAME, ref DefVal, ref KeyName, tmp, bufferSize, ref FileName);
            if (Operators.CompareString(TMPFILE.ToString(), null, false) != 0)
                Txt_subject14.Text = TMPFILE.ToString();
            TMPFILE = new StringBuilder(500);
            ININAME = "EmailD";
            DefVal = "Tit15";
            KeyName = "";
            tmp = TMPFILE;
            bufferSize = TMPFILE.Capacity;
            FileName = "D:\\zenneren system\\bin\\IDCARD.INI";
            value = Moddatabase.GetPrivateProfileString(ref ININAME, ref DefVal, ref KeyName, tmp, bufferSize, ref FileName);
            if (Operators.CompareString(TMPFILE.ToString(), null, false) != 0)
                Txt_subject15.Text = TMPFILE.ToString();
        }

        /// <summary>
        /// Writes the default subject and all fifteen saved subjects to section "EmailD" and
        /// rebuilds the subject list in Form1. It then closes this window and puts Form1 back on
        /// top.
        /// </summary>
        private void But_setsetting_Click(object sender, EventArgs e)
        {
            bool value;
            string ININAME = "EmailD";
            string DefVal = "TitD";
            // A cleared default box is still written, so the INI key is stored with an empty value
            // rather than left out.
            string KeyName = Txt_defult.Text.ToString();
            string FileName = "D:\\zenneren system\\bin\\IDCARD.INI";
            // Arguments go by position: section, key, value, file. ININAME holds the section and
            // DefVal the key here. The returned success flag is not acted on.
            value = Moddatabase.WritePrivateProfileString(ref ININAME, ref DefVal, ref KeyName, ref FileName);
            // The locals swap roles again for the Tit1..Tit15 writes: FileName is the section,
            // KeyName the key, DefVal the value and ININAME the path.
            FileName = "EmailD";
            KeyName = "Tit1";
            // Empty subject boxes are written too, so the slot numbers in the file always run
            // Tit1..Tit15. Only the list built below skips the blanks.
            DefVal = Txt_subject1.Text.ToString();
            ININAME = "D:\\zenneren system\\bin\\IDCARD.INI";
            value = Moddatabase.WritePrivateProfileString(ref FileName, ref KeyName, ref DefVal, ref ININAME);
            FileName = "EmailD";
            KeyName = "Tit2";
            DefVal = Txt_subject2.Text.ToString();
            ININAME = "D:\\zenneren system\\bin\\IDCARD.INI";
            value = Moddatabase.WritePrivateProfileString(ref FileName, ref KeyName, ref DefVal, ref ININAME);
            FileName = "EmailD";
            KeyName = "Tit3";
            DefVal = Txt_subject3.Text.ToString();
            ININAME = "D:\\zenneren system\\bin\\IDCARD.INI";
            value = Moddatabase.WritePrivateProfileString(ref FileName, ref KeyName, ref DefVal, ref ININAME);
            FileName = "EmailD";
            KeyName = "Tit4";
            DefVal = Txt_subject4.Text.ToString();
            ININAME = "D:\\zenneren system\\bin\\IDCARD.INI";
            value = Moddatabase.WritePrivateProfileString(ref FileName, ref KeyName, ref DefVal, ref ININAME);
            FileName = "EmailD";
            KeyName = "Tit5";
            DefVal = Txt_subject5.Text.ToString();
            ININAME = "D:\\zenneren system\\bin\\IDCARD.INI";
            value = Moddatabase.WritePrivateProfileString(ref FileName, ref KeyName, ref DefVal, ref ININAME);
            FileName = "EmailD";
            KeyName = "Tit6";
            DefVal = Txt_subject6.Text.ToString();
            ININAME = "D:\\zenneren system\\bin\\IDCARD.INI";
            value = Moddatabase.WritePrivateProfileString(ref FileName, ref KeyName, ref DefVal, ref ININAME);
            FileName = "EmailD";
            KeyName = "Tit7";
            DefVal = Txt_subject7.Text.ToString();
            ININAME = "D:\\zenneren system\\bin\\IDCARD.INI";
            value = Moddatabase.WritePrivateProfileString(ref FileName, ref KeyName, ref DefVal, ref ININAME);
            FileName = "EmailD";
            KeyName = "Tit8";
            DefVal = Txt_subject8.Text.ToString();
            ININAME = "D:\\zenneren system\\bin\\IDCARD.INI";
            value = Moddatabase.WritePrivateProfileString(ref FileName, ref KeyName, ref DefVal, ref ININAME);
            FileName = "EmailD";
            KeyName = "Tit9";
            DefVal = Txt_subject9.Text.ToString();
            ININAME = "D:\\zenneren system\\bin\\IDCARD.INI";
            value = Moddatabase.WritePrivateProfileString(ref FileName, ref KeyName, ref DefVal, ref ININAME);
            FileName = "EmailD";
            KeyName = "Tit10";
            DefVal = Txt_subject10.Text.ToString();
            ININAME = "D:\\zenneren system\\bin\\IDCARD.INI";
            value = Moddatabase.WritePrivateProfileString(ref FileName, ref KeyName, ref DefVal, ref ININAME);
            FileName = "EmailD";
            KeyName = "Tit11";
            DefVal = Txt_subject11.Text.ToString();
            ININAME = "D:\\zenneren system\\bin\\IDCARD.INI";
            value = Moddatabase.WritePrivateProfileString(ref FileName, ref KeyName, ref DefVal, ref ININAME);
            FileName = "EmailD";
            KeyName = "Tit12";
            DefVal = Txt_subject12.Text.ToString();
            ININAME = "D:\\zenneren system\\bin\\IDCARD.INI";
            value = Moddatabase.WritePrivateProfileString(ref FileName, ref KeyName, ref DefVal, ref ININAME);
            FileName = "EmailD";
            KeyName = "Tit13";
            DefVal = Txt_subject13.Text.ToString();
            ININAME = "D:\\zenneren system\\bin\\IDCARD.INI";
            value = Moddatabase.WritePrivateProfileString(ref FileName, ref KeyName, ref DefVal, ref ININAME);
            FileName = "EmailD";
            KeyName = "Tit14";
            DefVal = Txt_subject14.Text.ToString();
            ININAME = "D:\\zenneren system\\bin\\IDCARD.INI";
            value = Moddatabase.WritePrivateProfileString(ref FileName, ref KeyName, ref DefVal, ref ININAME);
            FileName = "EmailD";
            KeyName = "Tit15";
            DefVal = Txt_subject15.Text.ToString();
            ININAME = "D:\\zenneren system\\bin\\IDCARD.INI";
            value = Moddatabase.WritePrivateProfileString(ref FileName, ref KeyName, ref DefVal, ref ININAME);
            // Items are cleared first so that adding the non-empty subjects below does not pile up
            // duplicates across repeated saves.
            DranoTia.My.MyProject.Forms.Form1.TxtSub.Items.Clear();
            // The default subject is copied into Form1's box only when that box is empty and the
            // default is not. Text the user has already typed there is kept. The non-short-circuit
            // & evaluates both comparisons, which is harmless here.
            if (Operators.CompareString(DranoTia.My.MyProject.Forms.Form1.TxtSub.Text, null, false) == 0 & Operators.CompareString(Txt_defult.Text, null, false) != 0)
                DranoTia.My.MyProject.Forms.Form1.TxtSub.Text = Txt_defult.Text.ToString();
            // Only non-empty boxes are added, in slot order 1 to 15. Blanks leave no gaps in the
            // list, so list positions need not match slot numbers.
            if (Operators.CompareString(Txt_subject1.Text, null, false) != 0)
                DranoTia.My.MyProject.Forms.Form1.TxtSub.Items.Add(Txt_subject1.Text.ToString());
            if (Operators.CompareString(Txt_subject2.Text, null, false) != 0)
                DranoTia.My.MyProject.Forms.Form1.TxtSub.Items.Add(Txt_subject2.Text.ToString());
            if (Operators.CompareString(Txt_subject3.Text, null, false) != 0)
                DranoTia.My.MyProject.Forms.Form1.TxtSub.Items.Add(Txt_subject3.Text.ToString());
            if (Operators.CompareString(Txt_subject4.Text, null, false) != 0)
                DranoTia.My.MyProject.Forms.Form1.TxtSub.Items.Add(Txt_subject4.Text.ToString());
            if (Operators.CompareString(Txt_subject5.Text, null, false) != 0)
                DranoTia.My.MyProject.Forms.Form1.TxtSub.Items.Add(Txt_subject5.Text.ToString());
            if (Operators.CompareString(Txt_subject6.Text, null, false) != 0)
                DranoTia.My.MyProject.Forms.Form1.TxtSub.Items.Add(Txt_subject6.Text.ToString());
            if (Operators.CompareString(Txt_subject7.Text, null, false) != 0)
                DranoTia.My.MyProject.Forms.Form1.TxtSub.Items.Add(Txt_subject7.Text.ToString());
            if (Operators.CompareString(Txt_subject8.Text, null, false) != 0)
                DranoTia.My.MyProject.Forms.Form1.TxtSub.Items.Add(Txt_subject8.Text.ToString());
            if (Operators.CompareString(Txt_subject9.Text, null, false) != 0)
                DranoTia.My.MyProject.Forms.Form1.TxtSub.Items.Add(Txt_subject9.Text.ToString());
            if (Operators.CompareString(Txt_subject10.Text, null, false) != 0)
                DranoTia.My.MyProject.Forms.Form1.TxtSub.Items.Add(Txt_subject10.Text.ToString());
            if (Operators.CompareString(Txt_subject11.Text, null, false) != 0)
                DranoTia.My.MyProject.Forms.Form1.TxtSub.Items.Add(Txt_subject11.Text.ToString());
            if (Operators.CompareString(Txt_subject12.Text, null, false) != 0)
                DranoTia.My.MyProject.Forms.Form1.TxtSub.Items.Add(Txt_subject12.Text.ToString());
            if (Operators.CompareString(Txt_subject13.Text, null, false) != 0)
                DranoTia.My.MyProject.Forms.Form1.TxtSub.Items.Add(Txt_subject13.Text.ToString());
            if (Operators.CompareString(Txt_subject14.Text, null, false) != 0)
                DranoTia.My.MyProject.Forms.Form1.TxtSub.Items.Add(Txt_subject14.Text.ToString());
            if (Operators.CompareString(Txt_subject15.Text, null, false) != 0)
                DranoTia.My.MyProject.Forms.Form1.TxtSub.Items.Add(Txt_subject15.Text.ToString());
            // TopMost is set on Form1 after Close, so Form1 is the window left on top once this
            // TopMost dialog is gone.
            Close();
            DranoTia.My.MyProject.Forms.Form1.TopMost = true;
        }

        /// <summary>
        /// Closes without writing anything. Edits made in the boxes are lost, and the INI file and
        /// Form1's list stay as they were.
        /// </summary>
        private void But_exit_Click(object sender, EventArgs e)
        {
            Close();
            DranoTia.My.MyProject.Forms.Form1.TopMost = true;
        }
    }
}
