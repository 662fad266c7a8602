using System.Runtime.CompilerServices;
using Microsoft.VisualBasic.CompilerServices;
namespace DranoTia
{

    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class Form1 : System.Windows.Forms.Form
    {

        //Form overrides dispose to clean up the component list.
        [global::System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components is not null)
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        //Required by the Windows Form Designer

        private System.ComponentModel.IContainer components;

        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            Btn_SendMail = new System.Windows.Forms.Button();
            Label1 = new System.Windows.Forms.Label();
            TxtFrnd = new System.Windows.Forms.TextBox();
            Txtmsgbody = new System.Windows.Forms.TextBox();
            Label2 = new System.Windows.Forms.Label();
            Label3 = new System.Windows.Forms.Label();
            TxtPW = new System.Windows.Forms.TextBox();
            Label4 = new System.Windows.Forms.Label();
            TxtUserMail = new System.Windows.Forms.TextBox();
            OpenAttachFiles = new System.Windows.Forms.OpenFileDialog();
            Label7 = new System.Windows.Forms.Label();
            btn_AttachFiles = new System.Windows.Forms.Button();
            Label9 = new System.Windows.Forms.Label();
            But_setsetting = new System.Windows.Forms.Button();
            List_filenames = new System.Windows.Forms.CheckedListBox();
            Cmb_mailhost = new System.Windows.Forms.ComboBox();
            TxtSub = new System.Windows.Forms.ComboBox();
            Txt_patientid = new System.Windows.Forms.TextBox();
            But_Deselect_Select = new System.Windows.Forms.Button();
            Label5 = new System.Windows.Forms.Label();
            Txt_Nickname = new System.Windows.Forms.TextBox();
            Txt_patientname = new System.Windows.Forms.TextBox();
            Label6 = new System.Windows.Forms.Label();
            But_exit = new System.Windows.Forms.Button();
            Label8 = new System.Windows.Forms.Label();
            Label10 = new System.Windows.Forms.Label();
            Chk_verifyMail = new System.Windows.Forms.CheckBox();
            Label11 = new System.Windows.Forms.Label();
            Label12 = new System.Windows.Forms.Label();
            Bt_listfrm = new System.Windows.Forms.Button();
            SuspendLayout();
            // 
            // Btn_SendMail
            // 
            Btn_SendMail.BackColor = System.Drawing.Color.FromArgb(191, 235, 61);
            Btn_SendMail.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            Btn_SendMail.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
            Btn_SendMail.ForeColor = System.Drawing.Color.FromArgb(192, 64, 0);
            Btn_SendMail.Location = new System.Drawing.Point(772, 590);
            Btn_SendMail.Name = "Btn_SendMail";
            Btn_SendMail.Size = new System.Drawing.Size(167, 39);
            Btn_SendMail.TabIndex = 114;
            Btn_SendMail.Text = "Send E-mail";
            Btn_SendMail.UseVisualStyleBackColor = false;
            // 
            // Label1
            // 
            Label1.AutoSize = true;
            Label1.Font = new System.Drawing.Font("Tahoma", 9f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
            Label1.ForeColor = System.Drawing.Color.White;
            Label1.Location = new System.Drawing.Point(32, 73);
            Label1.Name = "Label1";
            Label1.Size = new System.Drawing.Size(22, 14);
            Label1.TabIndex = 179;
            Label1.Text = "To";
            // 
            // TxtFrnd
            // 
            TxtFrnd.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            TxtFrnd.Font = new System.Drawing.Font("Tahoma", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(178));
            TxtFrnd.ForeColor = System.Drawing.Color.Black;
            TxtFrnd.Location = new System.Drawing.Point(106, 70);
            TxtFrnd.MaxLength = 50;
            TxtFrnd.Name = "TxtFrnd";
            TxtFrnd.Size = new System.Drawing.Size(334, 23);
            TxtFrnd.TabIndex = 178;
            TxtFrnd.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // Txtmsgbody
            // 
            Txtmsgbody.BackColor = System.Drawing.Color.FromArgb(17, 55, 66);
            Txtmsgbody.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            Txtmsgbody.Font = new System.Drawing.Font("Tahoma", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(178));
            Txtmsgbody.ForeColor = System.Drawing.Color.White;
            Txtmsgbody.Location = new System.Drawing.Point(35, 174);
            Txtmsgbody.MaxLength = 0;
            Txtmsgbody.Multiline = true;
            Txtmsgbody.Name = "Txtmsgbody";
            Txtmsgbody.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            Txtmsgbody.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            Txtmsgbody.Size = new System.Drawing.Size(904, 178);
            Txtmsgbody.TabIndex = 0;
            Txtmsgbody.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // Label2
            // 
            Label2.AutoSize = true;
            Label2.Font = new System.Drawing.Font("Tahoma", 9f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
            Label2.ForeColor = System.Drawing.Color.White;
            Label2.Location = new System.Drawing.Point(32, 103);
            Label2.Name = "Label2";
            Label2.Size = new System.Drawing.Size(54, 14);
            Label2.TabIndex = 181;
            Label2.Text = "Subject";
            // 
            // Label3
            // 
            Label3.AutoSize = true;
            Label3.Font = new System.Drawing.Font("Tahoma", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
            Label3.ForeColor = System.Drawing.Color.White;
            Label3.Location = new System.Drawing.Point(549, 60);
            Label3.Name = "Label3";
            Label3.Size = new System.Drawing.Size(58, 14);
            Label3.TabIndex = 185;
            Label3.Text = "Password";
            // 
            // TxtPW
            // 
            TxtPW.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            TxtPW.Font = new System.Drawing.Font("Tahoma", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(178));
            TxtPW.ForeColor = System.Drawing.Color.Black;
            TxtPW.Location = new System.Drawing.Point(630, 56);
            TxtPW.MaxLength = 50;
            TxtPW.Name = "TxtPW";
            TxtPW.PasswordChar = Conversions.ToChar("*");
            TxtPW.Size = new System.Drawing.Size(309, 23);
            TxtPW.TabIndex = 184;
            TxtPW.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // Label4
            // 
            Label4.AutoSize = true;
            Label4.Font = new System.Drawing.Font("Tahoma", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
            Label4.ForeColor = System.Drawing.Color.White;
            Label4.Location = new System.Drawing.Point(549, 31);
            Label4.Name = "Label4";
            Label4.Size = new System.Drawing.Size(66, 14);
            Label4.TabIndex = 183;
            Label4.Text = "User E-mail";
            // 
            // TxtUserMail
            // 
            TxtUserMail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            TxtUserMail.Font = new System.Drawing.Font("Tahoma", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(178));
            TxtUserMail.ForeColor = System.Drawing.Color.Black;
            TxtUserMail.Location = new System.Drawing.Point(630, 27);
            TxtUserMail.MaxLength = 50;
            TxtUserMail.Name = "TxtUserMail";
            TxtUserMail.Size = new System.Drawing.Size(187, 23);
            TxtUserMail.TabIndex = 182;
            TxtUserMail.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // OpenAttachFiles
            // 
            OpenAttachFiles.Multiselect = true;
            // 
            // Label7
            // 
            Label7.AutoSize = true;
            Label7.Font = new System.Drawing.Font("Tahoma", 9f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
            Label7.ForeColor = System.Drawing.Color.White;
            Label7.Location = new System.Drawing.Point(457, 154);
            Label7.Name = "Label7";
            Label7.Size = new System.Drawing.Size(94, 14);
            Label7.TabIndex = 190;
            Label7.Text = "محتوي الرسالة";
            // 
            // btn_AttachFiles
            // 
            btn_AttachFiles.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            btn_AttachFiles.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btn_AttachFiles.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
            btn_AttachFiles.ForeColor = System.Drawing.Color.FromArgb(0, 0, 64);
            btn_AttachFiles.Location = new System.Drawing.Point(35, 590);
            btn_AttachFiles.Name = "btn_AttachFiles";
            btn_AttachFiles.Size = new System.Drawing.Size(167, 39);
            btn_AttachFiles.TabIndex = 191;
            btn_AttachFiles.Text = "Attach other files";
            btn_AttachFiles.UseVisualStyleBackColor = false;
            // 
            // Label9
            // 
            Label9.AutoSize = true;
            Label9.Font = new System.Drawing.Font("Tahoma", 9f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
            Label9.ForeColor = System.Drawing.Color.White;
            Label9.Location = new System.Drawing.Point(452, 376);
            Label9.Name = "Label9";
            Label9.Size = new System.Drawing.Size(99, 14);
            Label9.TabIndex = 195;
            Label9.Text = "الملفات الملحقة";
            // 
            // But_setsetting
            // 
            But_setsetting.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            But_setsetting.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            But_setsetting.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
            But_setsetting.Location = new System.Drawing.Point(823, 114);
            But_setsetting.Name = "But_setsetting";
            But_setsetting.Size = new System.Drawing.Size(116, 32);
            But_setsetting.TabIndex = 204;
            But_setsetting.Text = "Save setting";
            But_setsetting.UseVisualStyleBackColor = false;
            // 
            // List_filenames
            // 
            List_filenames.BackColor = System.Drawing.Color.FromArgb(13, 92, 157);
            List_filenames.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            List_filenames.CheckOnClick = true;
            List_filenames.Font = new System.Drawing.Font("Tahoma", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
            List_filenames.ForeColor = System.Drawing.Color.White;
            List_filenames.FormattingEnabled = true;
            List_filenames.Location = new System.Drawing.Point(35, 396);
            List_filenames.Name = "List_filenames";
            List_filenames.Size = new System.Drawing.Size(904, 155);
            List_filenames.TabIndex = 206;
            // 
            // Cmb_mailhost
            // 
            Cmb_mailhost.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            Cmb_mailhost.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            Cmb_mailhost.Font = new System.Drawing.Font("Tahoma", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(178));
            Cmb_mailhost.FormattingEnabled = true;
            Cmb_mailhost.Items.AddRange(new object[] { "@gmail.com", "@yahoo.com", "@hotmail.com", "@live.com", "@msn.com" ,"@outlook.com"});
            Cmb_mailhost.Location = new System.Drawing.Point(823, 27);
            Cmb_mailhost.Name = "Cmb_mailhost";
            Cmb_mailhost.Size = new System.Drawing.Size(116, 24);
            Cmb_mailhost.TabIndex = 207;
            // 
            // TxtSub
            // 
            TxtSub.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            TxtSub.Font = new System.Drawing.Font("Tahoma", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
            TxtSub.FormattingEnabled = true;
            TxtSub.Location = new System.Drawing.Point(106, 99);
            TxtSub.Name = "TxtSub";
            TxtSub.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            TxtSub.Size = new System.Drawing.Size(287, 24);
            TxtSub.TabIndex = 208;
            // 
            // Txt_patientid
            // 
            Txt_patientid.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            Txt_patientid.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            Txt_patientid.Font = new System.Drawing.Font("Tahoma", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(178));
            Txt_patientid.ForeColor = System.Drawing.Color.Black;
            Txt_patientid.Location = new System.Drawing.Point(329, 23);
            Txt_patientid.MaxLength = 50;
            Txt_patientid.Name = "Txt_patientid";
            Txt_patientid.Size = new System.Drawing.Size(111, 22);
            Txt_patientid.TabIndex = 209;
            Txt_patientid.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // But_Deselect_Select
            // 
            But_Deselect_Select.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            But_Deselect_Select.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            But_Deselect_Select.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
            But_Deselect_Select.Location = new System.Drawing.Point(208, 590);
            But_Deselect_Select.Name = "But_Deselect_Select";
            But_Deselect_Select.Size = new System.Drawing.Size(116, 39);
            But_Deselect_Select.TabIndex = 211;
            But_Deselect_Select.Text = "Deselect All";
            But_Deselect_Select.UseVisualStyleBackColor = false;
            // 
            // Label5
            // 
            Label5.AutoSize = true;
            Label5.Font = new System.Drawing.Font("Tahoma", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
            Label5.ForeColor = System.Drawing.Color.White;
            Label5.Location = new System.Drawing.Point(549, 89);
            Label5.Name = "Label5";
            Label5.Size = new System.Drawing.Size(59, 14);
            Label5.TabIndex = 213;
            Label5.Text = "Nickname";
            // 
            // Txt_Nickname
            // 
            Txt_Nickname.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            Txt_Nickname.Font = new System.Drawing.Font("Tahoma", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(178));
            Txt_Nickname.ForeColor = System.Drawing.Color.Black;
            Txt_Nickname.Location = new System.Drawing.Point(630, 85);
            Txt_Nickname.MaxLength = 50;
            Txt_Nickname.Name = "Txt_Nickname";
            Txt_Nickname.Size = new System.Drawing.Size(309, 23);
            Txt_Nickname.TabIndex = 212;
            Txt_Nickname.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // Txt_patientname
            // 
            Txt_patientname.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            Txt_patientname.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            Txt_patientname.Font = new System.Drawing.Font("Tahoma", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(178));
            Txt_patientname.ForeColor = System.Drawing.Color.Black;
            Txt_patientname.Location = new System.Drawing.Point(106, 23);
            Txt_patientname.MaxLength = 50;
            Txt_patientname.Name = "Txt_patientname";
            Txt_patientname.Size = new System.Drawing.Size(217, 22);
            Txt_patientname.TabIndex = 214;
            Txt_patientname.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // Label6
            // 
            Label6.AutoSize = true;
            Label6.Font = new System.Drawing.Font("Tahoma", 9f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
            Label6.ForeColor = System.Drawing.Color.White;
            Label6.Location = new System.Drawing.Point(32, 25);
            Label6.Name = "Label6";
            Label6.Size = new System.Drawing.Size(52, 14);
            Label6.TabIndex = 215;
            Label6.Text = "Patient";
            // 
            // But_exit
            // 
            But_exit.BackColor = System.Drawing.Color.FromArgb(0, 26, 38);
            But_exit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            But_exit.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
            But_exit.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            But_exit.Location = new System.Drawing.Point(598, 590);
            But_exit.Name = "But_exit";
            But_exit.Size = new System.Drawing.Size(167, 39);
            But_exit.TabIndex = 216;
            But_exit.Text = "&Exit";
            But_exit.UseVisualStyleBackColor = false;
            // 
            // Label8
            // 
            Label8.AutoSize = true;
            Label8.Font = new System.Drawing.Font("Tahoma", 9f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
            Label8.ForeColor = System.Drawing.Color.Orange;
            Label8.Location = new System.Drawing.Point(884, 666);
            Label8.Name = "Label8";
            Label8.Size = new System.Drawing.Size(59, 14);
            Label8.TabIndex = 217;
            Label8.Text = "تنبيه هام";
            // 
            // Label10
            // 
            Label10.Font = new System.Drawing.Font("Tahoma", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
            Label10.ForeColor = System.Drawing.Color.Yellow;
            Label10.Location = new System.Drawing.Point(22, 666);
            Label10.Name = "Label10";
            Label10.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            Label10.Size = new System.Drawing.Size(856, 21);
            Label10.TabIndex = 218;
            Label10.Text = "يفضل انشاء بريد الكتروني جديد خاص بهذه الخدمة فقط وليس له اهمية او استخدامات اخري نظراُ لأن كلمة السر يمكن معرفتها او الوصول لها من قبل العاملين فى المختبر";
            // 
            // Chk_verifyMail
            // 
            Chk_verifyMail.AutoSize = true;
            Chk_verifyMail.ForeColor = System.Drawing.SystemColors.GradientActiveCaption;
            Chk_verifyMail.Location = new System.Drawing.Point(630, 114);
            Chk_verifyMail.Name = "Chk_verifyMail";
            Chk_verifyMail.Size = new System.Drawing.Size(162, 17);
            Chk_verifyMail.TabIndex = 219;
            Chk_verifyMail.Text = "Verify E-mail address syntax";
            Chk_verifyMail.UseVisualStyleBackColor = true;
            // 
            // Label11
            // 
            Label11.AutoSize = true;
            Label11.Font = new System.Drawing.Font("Tahoma", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
            Label11.ForeColor = System.Drawing.Color.Gray;
            Label11.Location = new System.Drawing.Point(772, 355);
            Label11.Name = "Label11";
            Label11.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            Label11.Size = new System.Drawing.Size(170, 14);
            Label11.TabIndex = 220;
            Label11.Text = "* يمكن ترك محتوي الرسالة فارغا";
            // 
            // Label12
            // 
            Label12.AutoSize = true;
            Label12.Font = new System.Drawing.Font("Tahoma", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
            Label12.ForeColor = System.Drawing.Color.Gray;
            Label12.Location = new System.Drawing.Point(672, 554);
            Label12.Name = "Label12";
            Label12.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            Label12.Size = new System.Drawing.Size(270, 14);
            Label12.TabIndex = 221;
            Label12.Text = "* لإلحاق النتائج بالايميل يجب تصديرها بصيغة PDF أولا";
            // 
            // Bt_listfrm
            // 
            Bt_listfrm.BackColor = System.Drawing.Color.FromArgb(255, 255, 128);
            Bt_listfrm.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            Bt_listfrm.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
            Bt_listfrm.Location = new System.Drawing.Point(399, 99);
            Bt_listfrm.Name = "Bt_listfrm";
            Bt_listfrm.Size = new System.Drawing.Size(41, 24);
            Bt_listfrm.TabIndex = 222;
            Bt_listfrm.Text = "List";
            Bt_listfrm.UseVisualStyleBackColor = false;
            // 
            // Form1
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.FromArgb(17, 55, 66);
            ClientSize = new System.Drawing.Size(982, 705);
            Controls.Add(Bt_listfrm);
            Controls.Add(Label12);
            Controls.Add(Label11);
            Controls.Add(Chk_verifyMail);
            Controls.Add(Label10);
            Controls.Add(Label8);
            Controls.Add(But_exit);
            Controls.Add(Label6);
            Controls.Add(Txt_patientname);
            Controls.Add(Label5);
            Controls.Add(Txt_Nickname);
            Controls.Add(But_Deselect_Select);
            Controls.Add(Txt_patientid);
            Controls.Add(TxtSub);
            Controls.Add(Cmb_mailhost);
            Controls.Add(List_filenames);
            Controls.Add(But_setsetting);
            Controls.Add(Label9);
            Controls.Add(btn_AttachFiles);
            Controls.Add(Label7);
            Controls.Add(Label3);
            Controls.Add(TxtPW);
            Controls.Add(Label4);
            Controls.Add(TxtUserMail);
            Controls.Add(Label2);
            Controls.Add(Label1);
            Controls.Add(TxtFrnd);
            Controls.Add(Txtmsgbody);
            Controls.Add(Btn_SendMail);
            ForeColor = System.Drawing.Color.FromArgb(7, 52, 88);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            Icon = ((System.Drawing.Icon)resources.GetObject("$this.Icon"));
            MaximizeBox = false;
            Name = "Form1";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = " ZenneRen   E-Mail Sender   V1.02";
            TopMost = true;
            ResumeLayout(false);
            PerformLayout();
        }

        internal virtual System.Windows.Forms.Button Btn_SendMail
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _Btn_SendMail;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            [global::System.Diagnostics.DebuggerNonUserCode()]
            set
            {
                if (_Btn_SendMail is not null)
                    _Btn_SendMail.Click -= Btn_SendMail_Click;
                _Btn_SendMail = value;
                if (_Btn_SendMail is not null)
                    _Btn_SendMail.Click += Btn_SendMail_Click;
            }
        }

        internal virtual System.Windows.Forms.Label Label1
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _Label1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            [global::System.Diagnostics.DebuggerNonUserCode()]
            set
            {
                _Label1 = value;
            }
        }

        internal virtual System.Windows.Forms.TextBox TxtFrnd
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _TxtFrnd;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            [global::System.Diagnostics.DebuggerNonUserCode()]
            set
            {
                _TxtFrnd = value;
            }
        }

        internal virtual System.Windows.Forms.TextBox Txtmsgbody
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _Txtmsgbody;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            [global::System.Diagnostics.DebuggerNonUserCode()]
            set
            {
                _Txtmsgbody = value;
            }
        }

        internal virtual System.Windows.Forms.Label Label2
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _Label2;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            [global::System.Diagnostics.DebuggerNonUserCode()]
            set
            {
                _Label2 = value;
            }
        }

        internal virtual System.Windows.Forms.Label Label3
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _Label3;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            [global::System.Diagnostics.DebuggerNonUserCode()]
            set
            {
                _Label3 = value;
            }
        }

        internal virtual System.Windows.Forms.TextBox TxtPW
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _TxtPW;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            [global::System.Diagnostics.DebuggerNonUserCode()]
            set
            {
                _TxtPW = value;
            }
        }

        internal virtual System.Windows.Forms.Label Label4
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _Label4;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            [global::System.Diagnostics.DebuggerNonUserCode()]
            set
            {
                _Label4 = value;
            }
        }

        internal virtual System.Windows.Forms.TextBox TxtUserMail
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _TxtUserMail;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            [global::System.Diagnostics.DebuggerNonUserCode()]
            set
            {
                _TxtUserMail = value;
            }
        }

        internal virtual System.Windows.Forms.OpenFileDialog OpenAttachFiles
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _OpenAttachFiles;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            [global::System.Diagnostics.DebuggerNonUserCode()]
            set
            {
                _OpenAttachFiles = value;
            }
        }

        internal virtual System.Windows.Forms.Label Label7
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _Label7;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            [global::System.Diagnostics.DebuggerNonUserCode()]
            set
            {
                _Label7 = value;
            }
        }

        internal virtual System.Windows.Forms.Button btn_AttachFiles
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _btn_AttachFiles;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            [global::System.Diagnostics.DebuggerNonUserCode()]
            set
            {
                if (_btn_AttachFiles is not null)
                    _btn_AttachFiles.Click -= btn_AttachFiles_Click;
                _btn_AttachFiles = value;
                if (_btn_AttachFiles is not null)
                    _btn_AttachFiles.Click += btn_AttachFiles_Click;
            }
        }

        internal virtual System.Windows.Forms.Label Label9
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _Label9;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            [global::System.Diagnostics.DebuggerNonUserCode()]
            set
            {
                _Label9 = value;
            }
        }

        internal virtual System.Windows.Forms.Button But_setsetting
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _But_setsetting;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            [global::System.Diagnostics.DebuggerNonUserCode()]
            set
            {
                if (_But_setsetting is not null)
                    _But_setsetting.Click -= But_setsetting_Click;
                _But_setsetting = value;
                if (_But_setsetting is not null)
                    _But_setsetting.Click += But_setsetting_Click;
            }
        }

        internal virtual System.Windows.Forms.CheckedListBox List_filenames
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _List_filenames;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            [global::System.Diagnostics.DebuggerNonUserCode()]
            set
            {
                _List_filenames = value;
            }
        }

        internal virtual System.Windows.Forms.ComboBox Cmb_mailhost
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _Cmb_mailhost;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            [global::System.Diagnostics.DebuggerNonUserCode()]
            set
            {
                _Cmb_mailhost = value;
            }
        }

        internal virtual System.Windows.Forms.ComboBox TxtSub
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _TxtSub;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            [global::System.Diagnostics.DebuggerNonUserCode()]
            set
            {
                _TxtSub = value;
            }
        }

        internal virtual System.Windows.Forms.TextBox Txt_patientid
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _Txt_patientid;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            [global::System.Diagnostics.DebuggerNonUserCode()]
            set
            {
                _Txt_patientid = value;
            }
        }

        internal virtual System.Windows.Forms.Button But_Deselect_Select
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _But_Deselect_Select;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            [global::System.Diagnostics.DebuggerNonUserCode()]
            set
            {
                if (_But_Deselect_Select is not null)
                    _But_Deselect_Select.Click -= But_Deselect_Select_Click;
                _But_Deselect_Select = value;
                if (_But_Deselect_Select is not null)
                    _But_Deselect_Select.Click += But_Deselect_Select_Click;
            }
        }

        internal virtual System.Windows.Forms.Label Label5
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _Label5;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            [global::System.Diagnostics.DebuggerNonUserCode()]
            set
            {
                _Label5 = value;
            }
        }

        internal virtual System.Windows.Forms.TextBox Txt_Nickname
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _Txt_Nickname;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            [global::System.Diagnostics.DebuggerNonUserCode()]
            set
            {
                _Txt_Nickname = value;
            }
        }

        internal virtual System.Windows.Forms.TextBox Txt_patientname
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _Txt_patientname;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            [global::System.Diagnostics.DebuggerNonUserCode()]
            set
            {
                _Txt_patientname = value;
            }
        }

        internal virtual System.Windows.Forms.Label Label6
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _Label6;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            [global::System.Diagnostics.DebuggerNonUserCode()]
            set
            {
                _Label6 = value;
            }
        }

        internal virtual System.Windows.Forms.Button But_exit
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _But_exit;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            [global::System.Diagnostics.DebuggerNonUserCode()]
            set
            {
                if (_But_exit is not null)
                    _But_exit.Click -= But_exit_Click;
                _But_exit = value;
                if (_But_exit is not null)
                    _But_exit.Click += But_exit_Click;
            }
        }

        internal virtual System.Windows.Forms.Label Label8
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _Label8;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            [global::System.Diagnostics.DebuggerNonUserCode()]
            set
            {
                _Label8 = value;
            }
        }

        internal virtual System.Windows.Forms.Label Label10
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _Label10;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            [global::System.Diagnostics.DebuggerNonUserCode()]
            set
            {
                _Label10 = value;
            }
        }

        internal virtual System.Windows.Forms.CheckBox Chk_verifyMail
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _Chk_verifyMail;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            [global::System.Diagnostics.DebuggerNonUserCode()]
            set
            {
                if (_Chk_verifyMail is not null)
                    _Chk_verifyMail.CheckedChanged -= Chk_verifyMail_CheckedChanged;
                _Chk_verifyMail = value;
                if (_Chk_verifyMail is not null)
                    _Chk_verifyMail.CheckedChanged += Chk_verifyMail_CheckedChanged;
            }
        }

        internal virtual System.Windows.Forms.Label Label11
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _Label11;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            [global::System.Diagnostics.DebuggerNonUserCode()]
            set
            {
                _Label11 = value;
            }
        }

        internal virtual System.Windows.Forms.Label Label12
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _Label12;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            [global::System.Diagnostics.DebuggerNonUserCode()]
            set
            {
                _Label12 = value;
            }
        }

        internal virtual System.Windows.Forms.Button Bt_listfrm
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _Bt_listfrm;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            [global::System.Diagnostics.DebuggerNonUserCode()]
            set
            {
                if (_Bt_listfrm is not null)
                    _Bt_listfrm.Click -= Bt_listfrm_Click;
                _Bt_listfrm = value;
                if (_Bt_listfrm is not null)
                    _Bt_listfrm.Click += Bt_listfrm_Click;
            }
        }
        private System.Windows.Forms.Button _Btn_SendMail;
        private System.Windows.Forms.Label _Label1;
        private System.Windows.Forms.TextBox _TxtFrnd;
        private System.Windows.Forms.TextBox _Txtmsgbody;
        private System.Windows.Forms.Label _Label2;
        private System.Windows.Forms.Label _Label3;
        private System.Windows.Forms.TextBox _TxtPW;
        private System.Windows.Forms.Label _Label4;
        private System.Windows.Forms.TextBox _TxtUserMail;
        private System.Windows.Forms.OpenFileDialog _OpenAttachFiles;
        private System.Windows.Forms.Label _Label7;
        private System.Windows.Forms.Button _btn_AttachFiles;
        private System.Windows.Forms.Label _Label9;
        private System.Windows.Forms.Button _But_setsetting;
        private System.Windows.Forms.CheckedListBox _List_filenames;
        private System.Windows.Forms.ComboBox _Cmb_mailhost;
        private System.Windows.Forms.ComboBox _TxtSub;
        private System.Windows.Forms.TextBox _Txt_patientid;
        private System.Windows.Forms.Button _But_Deselect_Select;
        private System.Windows.Forms.Label _Label5;
        private System.Windows.Forms.TextBox _Txt_Nickname;
        private System.Windows.Forms.TextBox _Txt_patientname;
        private System.Windows.Forms.Label _Label6;
        private System.Windows.Forms.Button _But_exit;
        private System.Windows.Forms.Label _Label8;
        private System.Windows.Forms.Label _Label10;
        private System.Windows.Forms.CheckBox _Chk_verifyMail;
        private System.Windows.Forms.Label _Label11;
        private System.Windows.Forms.Label _Label12;
        private System.Windows.Forms.Button _Bt_listfrm;

        public Form1()
        {
            Load += Form1_Load;
            InitializeComponent();
        }
    }
}
