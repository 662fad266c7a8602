/*
 * Each timer tick handles one row of the Result table whose DoPic flag is 'True' and whose
 * Porotocolx is 'HL7-64'. The row's Base64 curve columns are read into hidden text boxes and
 * decoded into the picture boxes. Each image is re-rendered and saved as a BMP in a folder named
 * after the test date, and then the row's columns are blanked so it is not picked again. The text
 * boxes carry the row between the query step and the file step, and Txtid being non-empty gates
 * the second step. The form stays invisible because of the SetVisibleCore override, while the 5000
 * ms timer keeps running.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Module1 = DranoTia.Moddatabase;

namespace Bsae64
{
	public partial class Form1 : Form
	{
		public void SaveImage(string filename, Image image)
		{
			// Draws the image unscaled at the origin onto a new bitmap of the same size, so the
			// file is written from a bitmap that does not depend on the source stream. The format
			// is always BMP, whatever the file name says.
			var bitmap = new Bitmap(image.Width, image.Height);
			Graphics g = Graphics.FromImage(bitmap);
			g.DrawImageUnscaled(image, Point.Empty);
			g.Dispose();
			bitmap.Save(filename, System.Drawing.Imaging.ImageFormat.Bmp);
			bitmap.Dispose();
		}

		/// <summary>
		/// Decodes Base64 text into an image. The stream stays open for the image's lifetime, as
		/// GDI+ reads from it.
		/// </summary>
		public Image Base64ToImage(string base64String)
		{
			byte[] imageBytes = Convert.FromBase64String(base64String);
			return Image.FromStream(new System.IO.MemoryStream(imageBytes));
		}

		private void Timer1_Tick(object sender, EventArgs e)
		{
			var cmd = new System.Data.SqlClient.SqlCommand();
			int _width;
			int _height;
			_width = PicWBC.Width;
			_height = PicWBC.Height;
			// Clearing every box and disposing the previous images resets the state left by the
			// last tick. If no row is read, Txtid stays empty and the file step below is skipped.
			TxtWBC.Clear();
			TxtRBC.Clear();
			TxtPLT.Clear();
			TxtDIFF.Clear();
			TxtWBCD.Clear();
			Txtdate.Clear();
			Txtid.Clear();
			if (PicWBC.Image is not null)
				PicWBC.Image.Dispose();
			PicWBC.Image = null;
			if (PicRBC.Image is not null)
				PicRBC.Image.Dispose();
			PicRBC.Image = null;
			if (PicPLT.Image is not null)
				PicPLT.Image.Dispose();
			PicPLT.Image = null;
			if (PicDIFF.Image is not null)
				PicDIFF.Image.Dispose();
			PicDIFF.Image = null;
			if (PicWBCD.Image is not null)
				PicWBCD.Image.Dispose();
			PicWBCD.Image = null;
			Module1.checkservers();
			try
			{
				Module1.SqlStr = "SELECT top 1 AutoNum,DraWwbc,DraWrbc,DrawPlt,DrawDiff,DrawWbcD,Testdate,Porotocolx,DoPic From Result WHERE Porotocolx='HL7-64' AND DoPic='True' ";
				cmd = new System.Data.SqlClient.SqlCommand(Module1.SqlStr, Module1.Connbase64);
				if (Module1.Connbase64.State == System.Data.ConnectionState.Closed)
					Module1.Connbase64.Open();
				Module1.DR = cmd.ExecuteReader();
				if (Module1.DR.HasRows)
				{
					while (Module1.DR.Read())
					{
						// Conversion.Val turns AutoNum into a number and then back into text, so
						// 42 becomes "42". That text is used in the file names and as the update
						// parameter.
						Txtid.Text = Conversions.ToString(Conversion.Val(Module1.DR["AutoNum"]));
						// A missing Testdate falls back to today's date. Either way the value is
						// formatted as yyyyMMdd and becomes the subfolder name.
						if (!(Information.IsDBNull(Module1.DR["Testdate"])))
							Txtdate.Text = Strings.Format(Conversions.ToDate(Module1.DR["Testdate"]), "yyyyMMdd");
						else
							Txtdate.Text = DateTime.Now.ToString("yyyyMMdd");
						if (!(Information.IsDBNull(Module1.DR["DraWwbc"])))
							TxtWBC.Text = Conversions.ToString(Module1.DR["DraWwbc"]);
						if (!(Information.IsDBNull(Module1.DR["DraWrbc"])))
							TxtRBC.Text = Conversions.ToString(Module1.DR["DraWrbc"]);
						if (!(Information.IsDBNull(Module1.DR["DrawPlt"])))
							TxtPLT.Text = Conversions.ToString(Module1.DR["DrawPlt"]);
						if (!(Information.IsDBNull(Module1.DR["DrawDiff"])))
							TxtDIFF.Text = Conversions.ToString(Module1.DR["DrawDiff"]);
						if (!(Information.IsDBNull(Module1.DR["DrawWbcD"])))
							TxtWBCD.Text = Conversions.ToString(Module1.DR["DrawWbcD"]);
					}

					Module1.DR.Close();
					Module1.Connbase64.Close();
					cmd.Dispose();
				}
				else
				{
					Module1.DR.Close();
					Module1.Connbase64.Close();
					cmd.Dispose();
					// When no row matches, the application ends here, so rows are handled one per
					// tick until none remain.
					ProjectData.EndApp();
				}
			}
			catch (Exception ex)
			{
				// Any exception while querying also ends the application instead of retrying on
				// the next tick.
				ProjectData.SetProjectError(ex);
				ProjectData.EndApp();
				ProjectData.ClearProjectError();
			}

			// CompareString treats null as an empty string, so this is a non-empty test. The PLT
			// check below, which compares with "", behaves the same way.
			if (Operators.CompareString(Txtid.Text, null, false) != 0)
			{
				if (!(System.IO.Directory.Exists(@"D:\ZenneRen Interface\curves")))
					System.IO.Directory.CreateDirectory(@"D:\ZenneRen Interface\curves");
				if (!(System.IO.Directory.Exists(@"D:\ZenneRen Interface\curves\" + Txtdate.Text)))
					System.IO.Directory.CreateDirectory(@"D:\ZenneRen Interface\curves\" + Txtdate.Text);
				if (Operators.CompareString(TxtWBC.Text, null, false) != 0)
				{
					// Because SizeMode is AutoSize, the box takes the decoded image's size, so a
					// 256x128 curve gives a 256x128 PerPIC. DrawToBitmap renders the control,
					// including its white background, and that rendering replaces the decoded
					// image before it is saved as "<id>WBC.bmp".
					PicWBC.Image = Base64ToImage(TxtWBC.Text.ToString());
					string OstPathPic = @"D:\ZenneRen Interface\curves\" + Txtdate.Text + @"\" + Txtid.Text + "WBC.bmp";
					_width = PicWBC.Width;
					_height = PicWBC.Height;
					var PerPIC = new Bitmap(_width, _height);
					PicWBC.DrawToBitmap(PerPIC, new Rectangle(0, 0, _width, _height));
					// Disposing the decoded image before it is replaced releases the image read
					// from the MemoryStream.
					PicWBC.Image.Dispose();
					PicWBC.Image = PerPIC;
					SaveImage(OstPathPic, PicWBC.Image);
				}

				if (Operators.CompareString(TxtRBC.Text, null, false) != 0)
				{
					PicRBC.Image = Base64ToImage(TxtRBC.Text.ToString());
					string OstPathPic = @"D:\ZenneRen Interface\curves\" + Txtdate.Text + @"\" + Txtid.Text + "RBC.bmp";
					_width = PicRBC.Width;
					_height = PicRBC.Height;
					var PerPIC = new Bitmap(_width, _height);
					PicRBC.DrawToBitmap(PerPIC, new Rectangle(0, 0, _width, _height));
					PicRBC.Image.Dispose();
					PicRBC.Image = PerPIC;
					SaveImage(OstPathPic, PicRBC.Image);
				}

				if (Operators.CompareString(TxtPLT.Text, "", false) != 0)
				{
					PicPLT.Image = Base64ToImage(TxtPLT.Text.ToString());
					string OstPathPic = @"D:\ZenneRen Interface\curves\" + Txtdate.Text + @"\" + Txtid.Text + "PLT.bmp";
					_width = PicPLT.Width;
					_height = PicPLT.Height;
					var PerPIC = new Bitmap(_width, _height);
					PicPLT.DrawToBitmap(PerPIC, new Rectangle(0, 0, _width, _height));
					PicPLT.Image.Dispose();
					PicPLT.Image = PerPIC;
					SaveImage(OstPathPic, PicPLT.Image);
				}

				if (Operators.CompareString(TxtDIFF.Text, null, false) != 0)
				{
					PicDIFF.Image = Base64ToImage(TxtDIFF.Text.ToString());
					string OstPathPic = @"D:\ZenneRen Interface\curves\" + Txtdate.Text + @"\" + Txtid.Text + "DIFF.bmp";
					_width = PicDIFF.Width;
					_height = PicDIFF.Height;
					var PerPIC = new Bitmap(_width, _height);
					PicDIFF.DrawToBitmap(PerPIC, new Rectangle(0, 0, _width, _height));
					PicDIFF.Image.Dispose();
					PicDIFF.Image = PerPIC;
					SaveImage(OstPathPic, PicDIFF.Image);
				}

				if (Operators.CompareString(TxtWBCD.Text, null, false) != 0)
				{
					PicWBCD.Image = Base64ToImage(TxtWBCD.Text.ToString());
					string OstPathPic = @"D:\ZenneRen Interface\curves\" + Txtdate.Text + @"\" + Txtid.Text + "WBCD.bmp";
					_width = PicWBCD.Width;
					_height = PicWBCD.Height;
					var PerPIC = new Bitmap(_width, _height);
					PicWBCD.DrawToBitmap(PerPIC, new Rectangle(0, 0, _width, _height));
					PicWBCD.Image.Dispose();
					PicWBCD.Image = PerPIC;
					SaveImage(OstPathPic, PicWBCD.Image);
				}

				// Setting DoPic to 'False' and blanking all five curve columns keeps the SELECT
				// from returning this AutoNum again on the next tick.
				cmd = new System.Data.SqlClient.SqlCommand("Update Result SET DoPic='False', DraWwbc='' , DraWrbc='', DrawPlt='', DrawDiff='', DrawWbcD='' where AutoNum = @AutoNum ;", Module1.Connbase64);
				cmd.Parameters.AddWithValue("@AutoNum", Conversion.Val(Txtid.Text.ToString()));
				if (Module1.Connbase64.State == System.Data.ConnectionState.Closed)
					Module1.Connbase64.Open();
				cmd.ExecuteNonQuery();
				Module1.Connbase64.Close();
				cmd.Dispose();
			}
		}

		private void Form1_Load(object sender, EventArgs e)
		{
			SetVisibleCore(false);
		}

		protected override void SetVisibleCore(bool value)
		{
			// On the first show, before a handle exists, this creates the handle and forces
			// visibility to false. The form never appears, but the timer still runs.
			if (!IsHandleCreated)
			{
				CreateHandle();
				value = false;
			}

			base.SetVisibleCore(value);
		}
	}
}
