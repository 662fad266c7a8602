using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics;
using System.Drawing;
using Microsoft.VisualBasic;
using System.Runtime.CompilerServices;

namespace DranoTia
{
    [Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class Form2 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Holds designer-created components that need disposal. It stays null unless a component
        /// that needs a container is added.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Releases the components container when disposing is true. The finally block makes sure
        /// base.Dispose still runs if components.Dispose throws.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                // When disposing is false, as on the finalizer path, other managed objects must
                // not be touched, so only the base cleanup runs.
                if (disposing && components != null)
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Builds the controls in a fixed layout. Every subject box has MaxLength 75, which keeps
        /// typed subjects well under the 500-character read buffer used on load. The creation order
        /// differs from slot order, but the Location values place rows 1 to 15 top to bottom, 28
        /// pixels apart from y = 57.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            But_setsetting = new System.Windows.Forms.Button();
            Txt_subject1 = new System.Windows.Forms.TextBox();
            Txt_subject2 = new System.Windows.Forms.TextBox();
            Txt_subject4 = new System.Windows.Forms.TextBox();
            Txt_subject3 = new System.Windows.Forms.TextBox();
            Txt_subject6 = new System.Windows.Forms.TextBox();
            Txt_subject5 = new System.Windows.Forms.TextBox();
            Txt_subject8 = new System.Windows.Forms.TextBox();
            Txt_subject7 = new System.Windows.Forms.TextBox();
            Txt_subject10 = new System.Windows.Forms.TextBox();
            Txt_subject9 = new System.Windows.Forms.TextBox();
            Txt_subject12 = new System.Windows.Forms.TextBox();
            Txt_subject11 = new System.Windows.Forms.TextBox();
            Txt_subject14 = new System.Windows.Forms.TextBox();
            Txt_subject13 = new System.Windows.Forms.TextBox();
            Txt_subject15 = new System.Windows.Forms.TextBox();
            But_exit = new System.Windows.Forms.Button();
            Txt_defult = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // But_setsetting
            // 
            But_setsetting.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            But_setsetting.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            But_setsetting.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            But_setsetting.Location = new System.Drawing.Point(305, 500);
            But_setsetting.Name = "But_setsetting";
            But_setsetting.Size = new System.Drawing.Size(116, 32);
            But_setsetting.TabIndex = 216;
            But_setsetting.Text = "Save subject";
            But_setsetting.UseVisualStyleBackColor = false;
            // 
            // Txt_subject1
            // 
            Txt_subject1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            Txt_subject1.Font = new System.Drawing.Font("Tahoma", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            Txt_subject1.ForeColor = System.Drawing.Color.Black;
            Txt_subject1.Location = new System.Drawing.Point(30, 57);
            Txt_subject1.MaxLength = 75;
            Txt_subject1.Name = "Txt_subject1";
            Txt_subject1.Size = new System.Drawing.Size(391, 22);
            Txt_subject1.TabIndex = 214;
            Txt_subject1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // Txt_subject2
            // 
            Txt_subject2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            Txt_subject2.Font = new System.Drawing.Font("Tahoma", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            Txt_subject2.ForeColor = System.Drawing.Color.Black;
            Txt_subject2.Location = new System.Drawing.Point(30, 85);
            Txt_subject2.MaxLength = 75;
            Txt_subject2.Name = "Txt_subject2";
            Txt_subject2.Size = new System.Drawing.Size(391, 22);
            Txt_subject2.TabIndex = 217;
            Txt_subject2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // Txt_subject4
            // 
            Txt_subject4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            Txt_subject4.Font = new System.Drawing.Font("Tahoma", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            Txt_subject4.ForeColor = System.Drawing.Color.Black;
            Txt_subject4.Location = new System.Drawing.Point(30, 141);
            Txt_subject4.MaxLength = 75;
            Txt_subject4.Name = "Txt_subject4";
            Txt_subject4.Size = new System.Drawing.Size(391, 22);
            Txt_subject4.TabIndex = 219;
            Txt_subject4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // Txt_subject3
            // 
            Txt_subject3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            Txt_subject3.Font = new System.Drawing.Font("Tahoma", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            Txt_subject3.ForeColor = System.Drawing.Color.Black;
            Txt_subject3.Location = new System.Drawing.Point(30, 113);
            Txt_subject3.MaxLength = 75;
            Txt_subject3.Name = "Txt_subject3";
            Txt_subject3.Size = new System.Drawing.Size(391, 22);
            Txt_subject3.TabIndex = 218;
            Txt_subject3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // Txt_subject6
            // 
            Txt_subject6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            Txt_subject6.Font = new System.Drawing.Font("Tahoma", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            Txt_subject6.ForeColor = System.Drawing.Color.Black;
            Txt_subject6.Location = new System.Drawing.Point(30, 197);
            Txt_subject6.MaxLength = 75;
            Txt_subject6.Name = "Txt_subject6";
            Txt_subject6.Size = new System.Drawing.Size(391, 22);
            Txt_subject6.TabIndex = 221;
            Txt_subject6.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // Txt_subject5
            // 
            Txt_subject5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            Txt_subject5.Font = new System.Drawing.Font("Tahoma", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            Txt_subject5.ForeColor = System.Drawing.Color.Black;
            Txt_subject5.Location = new System.Drawing.Point(30, 169);
            Txt_subject5.MaxLength = 75;
            Txt_subject5.Name = "Txt_subject5";
            Txt_subject5.Size = new System.Drawing.Size(391, 22);
            Txt_subject5.TabIndex = 220;
            Txt_subject5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // Txt_subject8
            // 
            Txt_subject8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            Txt_subject8.Font = new System.Drawing.Font("Tahoma", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            Txt_subject8.ForeColor = System.Drawing.Color.Black;
            Txt_subject8.Location = new System.Drawing.Point(30, 253);
            Txt_subject8.MaxLength = 75;
            Txt_subject8.Name = "Txt_subject8";
            Txt_subject8.Size = new System.Drawing.Size(391, 22);
            Txt_subject8.TabIndex = 223;
            Txt_subject8.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // Txt_subject7
            // 
            Txt_subject7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            Txt_subject7.Font = new System.Drawing.Font("Tahoma", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            Txt_subject7.ForeColor = System.Drawing.Color.Black;
            Txt_subject7.Location = new System.Drawing.Point(30, 225);
            Txt_subject7.MaxLength = 75;
            Txt_subject7.Name = "Txt_subject7";
            Txt_subject7.Size = new System.Drawing.Size(391, 22);
            Txt_subject7.TabIndex = 222;
            Txt_subject7.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // Txt_subject10
            // 
            Txt_subject10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            Txt_subject10.Font = new System.Drawing.Font("Tahoma", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            Txt_subject10.ForeColor = System.Drawing.Color.Black;
            Txt_subject10.Location = new System.Drawing.Point(30, 309);
            Txt_subject10.MaxLength = 75;
            Txt_subject10.Name = "Txt_subject10";
            Txt_subject10.Size = new System.Drawing.Size(391, 22);
            Txt_subject10.TabIndex = 225;
            Txt_subject10.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // Txt_subject9
            // 
            Txt_subject9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            Txt_subject9.Font = new System.Drawing.Font("Tahoma", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            Txt_subject9.ForeColor = System.Drawing.Color.Black;
            Txt_subject9.Location = new System.Drawing.Point(30, 281);
            Txt_subject9.MaxLength = 75;
            Txt_subject9.Name = "Txt_subject9";
            Txt_subject9.Size = new System.Drawing.Size(391, 22);
            Txt_subject9.TabIndex = 224;
            Txt_subject9.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // Txt_subject12
            // 
            Txt_subject12.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            Txt_subject12.Font = new System.Drawing.Font("Tahoma", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            Txt_subject12.ForeColor = System.Drawing.Color.Black;
            Txt_subject12.Location = new System.Drawing.Point(30, 365);
            Txt_subject12.MaxLength = 75;
            Txt_subject12.Name = "Txt_subject12";
            Txt_subject12.Size = new System.Drawing.Size(391, 22);
            Txt_subject12.TabIndex = 227;
            Txt_subject12.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // Txt_subject11
            // 
            Txt_subject11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            Txt_subject11.Font = new System.Drawing.Font("Tahoma", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            Txt_subject11.ForeColor = System.Drawing.Color.Black;
            Txt_subject11.Location = new System.Drawing.Point(30, 337);
            Txt_subject11.MaxLength = 75;
            Txt_subject11.Name = "Txt_subject11";
            Txt_subject11.Size = new System.Drawing.Size(391, 22);
            Txt_subject11.TabIndex = 226;
            Txt_subject11.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // Txt_subject14
            // 
            Txt_subject14.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            Txt_subject14.Font = new System.Drawing.Font("Tahoma", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            Txt_subject14.ForeColor = System.Drawing.Color.Black;
            Txt_subject14.Location = new System.Drawing.Point(30, 421);
            Txt_subject14.MaxLength = 75;
            Txt_subject14.Name = "Txt_subject14";
            Txt_subject14.Size = new System.Drawing.Size(391, 22);
            Txt_subject14.TabIndex = 229;
            Txt_subject14.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // Txt_subject13
            // 
            Txt_subject13.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            Txt_subject13.Font = new System.Drawing.Font("Tahoma", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            Txt_subject13.ForeColor = System.Drawing.Color.Black;
            Txt_subject13.Location = new System.Drawing.Point(30, 393);
            Txt_subject13.MaxLength = 75;
            Txt_subject13.Name = "Txt_subject13";
            Txt_subject13.Size = new System.Drawing.Size(391, 22);
            Txt_subject13.TabIndex = 228;
            Txt_subject13.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // Txt_subject15
            // 
            Txt_subject15.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            Txt_subject15.Font = new System.Drawing.Font("Tahoma", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            Txt_subject15.ForeColor = System.Drawing.Color.Black;
            Txt_subject15.Location = new System.Drawing.Point(30, 449);
            Txt_subject15.MaxLength = 75;
            Txt_subject15.Name = "Txt_subject15";
            Txt_subject15.Size = new System.Drawing.Size(391, 22);
            Txt_subject15.TabIndex = 230;
            Txt_subject15.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // But_exit
            // 
            But_exit.BackColor = System.Drawing.Color.FromArgb(0, 26, 38);
            But_exit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            But_exit.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            But_exit.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            But_exit.Location = new System.Drawing.Point(192, 500);
            But_exit.Name = "But_exit";
            But_exit.Size = new System.Drawing.Size(107, 32);
            But_exit.TabIndex = 231;
            But_exit.Text = "&Cancel";
            But_exit.UseVisualStyleBackColor = false;
            // 
            // Txt_defult
            // 
            Txt_defult.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            Txt_defult.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            Txt_defult.Font = new System.Drawing.Font("Tahoma", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            Txt_defult.ForeColor = System.Drawing.Color.Black;
            Txt_defult.Location = new System.Drawing.Point(30, 20);
            Txt_defult.MaxLength = 75;
            Txt_defult.Name = "Txt_defult";
            Txt_defult.Size = new System.Drawing.Size(391, 22);
            Txt_defult.TabIndex = 232;
            Txt_defult.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // Form2
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.FromArgb(7, 52, 88);
            ClientSize = new System.Drawing.Size(458, 551);
            ControlBox = false;
            Controls.Add(Txt_defult);
            Controls.Add(But_exit);
            Controls.Add(Txt_subject15);
            Controls.Add(Txt_subject14);
            Controls.Add(Txt_subject13);
            Controls.Add(Txt_subject12);
            Controls.Add(Txt_subject11);
            Controls.Add(Txt_subject10);
            Controls.Add(Txt_subject9);
            Controls.Add(Txt_subject8);
            Controls.Add(Txt_subject7);
            Controls.Add(Txt_subject6);
            Controls.Add(Txt_subject5);
            Controls.Add(Txt_subject4);
            Controls.Add(Txt_subject3);
            Controls.Add(Txt_subject2);
            Controls.Add(But_setsetting);
            Controls.Add(Txt_subject1);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            Name = "Form2";
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = " Subjects list";
            TopMost = true;
            ResumeLayout(false);
            PerformLayout();

        }

        /// <summary>
        /// Wrapping the field in a property lets the setter move the Click handler whenever the
        /// button instance is replaced.
        /// </summary>
        [System.Runtime.CompilerServices.AccessedThroughProperty("But_setsetting")]
        private System.Windows.Forms.Button _But_setsetting;

        internal virtual System.Windows.Forms.Button But_setsetting
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _But_setsetting;
            }
            // Synchronized takes a lock on the form instance, so two assignments to this property
            // cannot interleave their handler unhook and rehook.
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                // A new delegate to the same target method compares equal to the one added
                // earlier. That is why removing this fresh instance from the old button detaches
                // the earlier subscription.
                EventHandler value2 = new EventHandler(But_setsetting_Click);
                // The handler is detached from the outgoing button before the field changes.
                // Without this, the old button would still call But_setsetting_Click and a save
                // could run twice.
                if (_But_setsetting != null)
                {
                    _But_setsetting.Click -= value2;
                }
                _But_setsetting = value;
                // Assigning null only detaches the handler, and no subscription is attempted on a
                // null button.
                if (_But_setsetting != null)
                {
                    _But_setsetting.Click += value2;
                }
            }
        }

        /// <summary>
        /// The text-box properties carry no event wiring. The setter only stores the field, because
        /// nothing in this form handles events from the subject boxes.
        /// </summary>
        [System.Runtime.CompilerServices.AccessedThroughProperty("Txt_subject1")]
        private System.Windows.Forms.TextBox _Txt_subject1;

        internal virtual System.Windows.Forms.TextBox Txt_subject1
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _Txt_subject1;
            }
            // The lock from Synchronized is kept here for uniformity with the button setters, even
            // though only a field store happens inside it.
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _Txt_subject1 = value;
            }
        }

        [System.Runtime.CompilerServices.AccessedThroughProperty("Txt_subject2")]
        private System.Windows.Forms.TextBox _Txt_subject2;

        internal virtual System.Windows.Forms.TextBox Txt_subject2
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _Txt_subject2;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _Txt_subject2 = value;
            }
        }

        [System.Runtime.CompilerServices.AccessedThroughProperty("Txt_subject4")]
        private System.Windows.Forms.TextBox _Txt_subject4;

        internal virtual System.Windows.Forms.TextBox Txt_subject4
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _Txt_subject4;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _Txt_subject4 = value;
            }
        }

        [System.Runtime.CompilerServices.AccessedThroughProperty("Txt_subject3")]
        private System.Windows.Forms.TextBox _Txt_subject3;

        internal virtual System.Windows.Forms.TextBox Txt_subject3
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _Txt_subject3;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _Txt_subject3 = value;
            }
        }

        [System.Runtime.CompilerServices.AccessedThroughProperty("Txt_subject6")]
        private System.Windows.Forms.TextBox _Txt_subject6;

        internal virtual System.Windows.Forms.TextBox Txt_subject6
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _Txt_subject6;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _Txt_subject6 = value;
            }
        }

        [System.Runtime.CompilerServices.AccessedThroughProperty("Txt_subject5")]
        private System.Windows.Forms.TextBox _Txt_subject5;

        internal virtual System.Windows.Forms.TextBox Txt_subject5
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _Txt_subject5;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _Txt_subject5 = value;
            }
        }

        [System.Runtime.CompilerServices.AccessedThroughProperty("Txt_subject8")]
        private System.Windows.Forms.TextBox _Txt_subject8;

        internal virtual System.Windows.Forms.TextBox Txt_subject8
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _Txt_subject8;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _Txt_subject8 = value;
            }
        }

        [System.Runtime.CompilerServices.AccessedThroughProperty("Txt_subject7")]
        private System.Windows.Forms.TextBox _Txt_subject7;

        internal virtual System.Windows.Forms.TextBox Txt_subject7
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _Txt_subject7;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _Txt_subject7 = value;
            }
        }

        [System.Runtime.CompilerServices.AccessedThroughProperty("Txt_subject10")]
        private System.Windows.Forms.TextBox _Txt_subject10;

        internal virtual System.Windows.Forms.TextBox Txt_subject10
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _Txt_subject10;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _Txt_subject10 = value;
            }
        }

        [System.Runtime.CompilerServices.AccessedThroughProperty("Txt_subject9")]
        private System.Windows.Forms.TextBox _Txt_subject9;

        internal virtual System.Windows.Forms.TextBox Txt_subject9
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _Txt_subject9;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _Txt_subject9 = value;
            }
        }

        [System.Runtime.CompilerServices.AccessedThroughProperty("Txt_subject12")]
        private System.Windows.Forms.TextBox _Txt_subject12;

        internal virtual System.Windows.Forms.TextBox Txt_subject12
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _Txt_subject12;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _Txt_subject12 = value;
            }
        }

        [System.Runtime.CompilerServices.AccessedThroughProperty("Txt_subject11")]
        private System.Windows.Forms.TextBox _Txt_subject11;

        internal virtual System.Windows.Forms.TextBox Txt_subject11
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _Txt_subject11;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _Txt_subject11 = value;
            }
        }

        [System.Runtime.CompilerServices.AccessedThroughProperty("Txt_subject14")]
        private System.Windows.Forms.TextBox _Txt_subject14;

        internal virtual System.Windows.Forms.TextBox Txt_subject14
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _Txt_subject14;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _Txt_subject14 = value;
            }
        }

        [System.Runtime.CompilerServices.AccessedThroughProperty("Txt_subject13")]
        private System.Windows.Forms.TextBox _Txt_subject13;

        internal virtual System.Windows.Forms.TextBox Txt_subject13
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _Txt_subject13;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _Txt_subject13 = value;
            }
        }

        [System.Runtime.CompilerServices.AccessedThroughProperty("Txt_subject15")]
        private System.Windows.Forms.TextBox _Txt_subject15;

        internal virtual System.Windows.Forms.TextBox Txt_subject15
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _Txt_subject15;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _Txt_subject15 = value;
            }
        }

        [System.Runtime.CompilerServices.AccessedThroughProperty("But_exit")]
        private System.Windows.Forms.Button _But_exit;

        /// <summary>
        /// Same wiring pattern as But_setsetting: replacing the button moves the Click subscription
        /// for But_exit_Click to the new instance.
        /// </summary>
        internal virtual System.Windows.Forms.Button But_exit
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _But_exit;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                // Removal works because delegates to the same method on the same instance are
                // equal, even though a new EventHandler object is built on each set.
                EventHandler value2 = new EventHandler(But_exit_Click);
                if (_But_exit != null)
                {
                    _But_exit.Click -= value2;
                }
                _But_exit = value;
                if (_But_exit != null)
                {
                    _But_exit.Click += value2;
                }
            }
        }

        /// <summary>
        /// Txt_defult is the default-subject box. Save writes it under key "TitD", and Form1's
        /// subject box is filled from it only when that box is empty.
        /// </summary>
        [System.Runtime.CompilerServices.AccessedThroughProperty("Txt_defult")]
        private System.Windows.Forms.TextBox _Txt_defult;

        /// <summary>
        /// Like the subject boxes, this property only stores the field, because no handler is
        /// attached to the default box.
        /// </summary>
        internal virtual System.Windows.Forms.TextBox Txt_defult
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _Txt_defult;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _Txt_defult = value;
            }
        }
    }
}
