using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace Bsae64
{
	[global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
	public partial class Form1 : Form
	{
		[DebuggerNonUserCode()]
		public Form1() : base()
		{
			Load += Form1_Load;
			__ENCAddToList(this);
			InitializeComponent();
		}
		[DebuggerNonUserCode()]
		private static void __ENCAddToList(object value)
		{
			lock (__ENCList) {
				if (__ENCList.Count == __ENCList.Capacity) {
					int index = 0;
					int loopTo = (__ENCList.Count - 1);
					for (int i = 0; i <= loopTo; i++) {
						if (__ENCList[i].IsAlive) {
							if (i != index)
								__ENCList[index] = __ENCList[i];
							index = (index + 1);
						}
					}
					__ENCList.RemoveRange(index, __ENCList.Count - index);
					__ENCList.Capacity = __ENCList.Count;
				}
				__ENCList.Add(new System.WeakReference(RuntimeHelpers.GetObjectValue(value)));
			}
		}
		private static List<System.WeakReference> __ENCList = new List<System.WeakReference>();

		//Form overrides dispose to clean up the component list.
		[DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			try {
				if (disposing && components is object) {
					components.Dispose();
				}
			} finally {
				base.Dispose(disposing);
			}
		}

		//Required by the Windows Form Designer
		private System.ComponentModel.IContainer components;

		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.
		[DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.TxtWBC = new System.Windows.Forms.TextBox();
			this.PicWBC = new System.Windows.Forms.PictureBox();
			this.TxtRBC = new System.Windows.Forms.TextBox();
			this.TxtPLT = new System.Windows.Forms.TextBox();
			this.TxtDIFF = new System.Windows.Forms.TextBox();
			this.TxtWBCD = new System.Windows.Forms.TextBox();
			this.Txtdate = new System.Windows.Forms.TextBox();
			this.Txtid = new System.Windows.Forms.TextBox();
			this.PicRBC = new System.Windows.Forms.PictureBox();
			this.PicDIFF = new System.Windows.Forms.PictureBox();
			this.PicPLT = new System.Windows.Forms.PictureBox();
			this.PicWBCD = new System.Windows.Forms.PictureBox();
			this.Timer1 = new System.Windows.Forms.Timer(this.components);
			((System.ComponentModel.ISupportInitialize)this.PicWBC).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.PicRBC).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.PicDIFF).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.PicPLT).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.PicWBCD).BeginInit();
			SuspendLayout();
			//
			//TxtWBC
			//
			this.TxtWBC.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.TxtWBC.Location = new System.Drawing.Point(0, 78);
			this.TxtWBC.Multiline = true;
			this.TxtWBC.Name = "TxtWBC";
			this.TxtWBC.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.TxtWBC.Size = new System.Drawing.Size(671, 131);
			this.TxtWBC.TabIndex = 0;
			this.TxtWBC.Visible = false;
			//
			//PicWBC
			//
			this.PicWBC.BackColor = System.Drawing.Color.White;
			this.PicWBC.Location = new System.Drawing.Point(686, 12);
			this.PicWBC.Name = "PicWBC";
			this.PicWBC.Size = new System.Drawing.Size(300, 200);
			this.PicWBC.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.PicWBC.TabIndex = 5;
			this.PicWBC.TabStop = false;
			this.PicWBC.Visible = false;
			//
			//TxtRBC
			//
			this.TxtRBC.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.TxtRBC.Location = new System.Drawing.Point(0, 137);
			this.TxtRBC.Multiline = true;
			this.TxtRBC.Name = "TxtRBC";
			this.TxtRBC.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.TxtRBC.Size = new System.Drawing.Size(671, 131);
			this.TxtRBC.TabIndex = 7;
			this.TxtRBC.Visible = false;
			//
			//TxtPLT
			//
			this.TxtPLT.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.TxtPLT.Location = new System.Drawing.Point(0, 274);
			this.TxtPLT.Multiline = true;
			this.TxtPLT.Name = "TxtPLT";
			this.TxtPLT.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.TxtPLT.Size = new System.Drawing.Size(671, 131);
			this.TxtPLT.TabIndex = 9;
			this.TxtPLT.Visible = false;
			//
			//TxtDIFF
			//
			this.TxtDIFF.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.TxtDIFF.Location = new System.Drawing.Point(0, 411);
			this.TxtDIFF.Multiline = true;
			this.TxtDIFF.Name = "TxtDIFF";
			this.TxtDIFF.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.TxtDIFF.Size = new System.Drawing.Size(671, 131);
			this.TxtDIFF.TabIndex = 10;
			this.TxtDIFF.Visible = false;
			//
			//TxtWBCD
			//
			this.TxtWBCD.Location = new System.Drawing.Point(0, 548);
			this.TxtWBCD.Multiline = true;
			this.TxtWBCD.Name = "TxtWBCD";
			this.TxtWBCD.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.TxtWBCD.Size = new System.Drawing.Size(671, 131);
			this.TxtWBCD.TabIndex = 11;
			this.TxtWBCD.Visible = false;
			//
			//Txtdate
			//
			this.Txtdate.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.Txtdate.Location = new System.Drawing.Point(992, 443);
			this.Txtdate.Name = "Txtdate";
			this.Txtdate.Size = new System.Drawing.Size(100, 13);
			this.Txtdate.TabIndex = 12;
			//
			//Txtid
			//
			this.Txtid.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.Txtid.Location = new System.Drawing.Point(992, 424);
			this.Txtid.Name = "Txtid";
			this.Txtid.Size = new System.Drawing.Size(100, 13);
			this.Txtid.TabIndex = 13;
			//
			//PicRBC
			//
			this.PicRBC.BackColor = System.Drawing.Color.White;
			this.PicRBC.Location = new System.Drawing.Point(992, 12);
			this.PicRBC.Name = "PicRBC";
			this.PicRBC.Size = new System.Drawing.Size(300, 200);
			this.PicRBC.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.PicRBC.TabIndex = 14;
			this.PicRBC.TabStop = false;
			//
			//PicDIFF
			//
			this.PicDIFF.BackColor = System.Drawing.Color.White;
			this.PicDIFF.Location = new System.Drawing.Point(992, 218);
			this.PicDIFF.Name = "PicDIFF";
			this.PicDIFF.Size = new System.Drawing.Size(300, 200);
			this.PicDIFF.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.PicDIFF.TabIndex = 16;
			this.PicDIFF.TabStop = false;
			//
			//PicPLT
			//
			this.PicPLT.BackColor = System.Drawing.Color.White;
			this.PicPLT.Location = new System.Drawing.Point(686, 218);
			this.PicPLT.Name = "PicPLT";
			this.PicPLT.Size = new System.Drawing.Size(300, 200);
			this.PicPLT.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.PicPLT.TabIndex = 15;
			this.PicPLT.TabStop = false;
			this.PicPLT.Visible = false;
			//
			//PicWBCD
			//
			this.PicWBCD.BackColor = System.Drawing.Color.White;
			this.PicWBCD.Location = new System.Drawing.Point(686, 424);
			this.PicWBCD.Name = "PicWBCD";
			this.PicWBCD.Size = new System.Drawing.Size(300, 200);
			this.PicWBCD.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.PicWBCD.TabIndex = 17;
			this.PicWBCD.TabStop = false;
			this.PicWBCD.Visible = false;
			//
			//Timer1
			//
			this.Timer1.Enabled = true;
			this.Timer1.Interval = 5000;
			//
			//Form1
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(104, 0);
			this.ControlBox = false;
			this.Controls.Add(this.PicWBCD);
			this.Controls.Add(this.PicDIFF);
			this.Controls.Add(this.PicPLT);
			this.Controls.Add(this.PicRBC);
			this.Controls.Add(this.Txtid);
			this.Controls.Add(this.Txtdate);
			this.Controls.Add(this.TxtWBCD);
			this.Controls.Add(this.TxtDIFF);
			this.Controls.Add(this.TxtPLT);
			this.Controls.Add(this.TxtRBC);
			this.Controls.Add(this.TxtWBC);
			this.Controls.Add(this.PicWBC);
			this.Name = "Form1";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Curve creator";
			((System.ComponentModel.ISupportInitialize)this.PicWBC).EndInit();
			((System.ComponentModel.ISupportInitialize)this.PicRBC).EndInit();
			((System.ComponentModel.ISupportInitialize)this.PicDIFF).EndInit();
			((System.ComponentModel.ISupportInitialize)this.PicPLT).EndInit();
			((System.ComponentModel.ISupportInitialize)this.PicWBCD).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}

		internal virtual TextBox TxtWBC
		{
			get
			{
				return _TxtWBC;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_TxtWBC = value;
			}
		}
		private TextBox _TxtWBC;
		internal virtual PictureBox PicWBC
		{
			get
			{
				return _PicWBC;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_PicWBC = value;
			}
		}
		private PictureBox _PicWBC;
		internal virtual TextBox TxtRBC
		{
			get
			{
				return _TxtRBC;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_TxtRBC = value;
			}
		}
		private TextBox _TxtRBC;
		internal virtual TextBox TxtPLT
		{
			get
			{
				return _TxtPLT;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_TxtPLT = value;
			}
		}
		private TextBox _TxtPLT;
		internal virtual TextBox TxtDIFF
		{
			get
			{
				return _TxtDIFF;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_TxtDIFF = value;
			}
		}
		private TextBox _TxtDIFF;
		internal virtual TextBox TxtWBCD
		{
			get
			{
				return _TxtWBCD;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_TxtWBCD = value;
			}
		}
		private TextBox _TxtWBCD;
		internal virtual TextBox Txtdate
		{
			get
			{
				return _Txtdate;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_Txtdate = value;
			}
		}
		private TextBox _Txtdate;
		internal virtual TextBox Txtid
		{
			get
			{
				return _Txtid;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_Txtid = value;
			}
		}
		private TextBox _Txtid;
		internal virtual PictureBox PicRBC
		{
			get
			{
				return _PicRBC;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_PicRBC = value;
			}
		}
		private PictureBox _PicRBC;
		internal virtual PictureBox PicDIFF
		{
			get
			{
				return _PicDIFF;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_PicDIFF = value;
			}
		}
		private PictureBox _PicDIFF;
		internal virtual PictureBox PicPLT
		{
			get
			{
				return _PicPLT;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_PicPLT = value;
			}
		}
		private PictureBox _PicPLT;
		internal virtual PictureBox PicWBCD
		{
			get
			{
				return _PicWBCD;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_PicWBCD = value;
			}
		}
		private PictureBox _PicWBCD;
		internal virtual Timer Timer1
		{
			get
			{
				return _Timer1;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler obj = Timer1_Tick;
				if (_Timer1 is object)
				{
					_Timer1.Tick -= obj;
				}

				_Timer1 = value;
				if (_Timer1 is object)
				{
					_Timer1.Tick += obj;
				}
			}
		}
		private Timer _Timer1;
	}
}
