using System;
using System.Windows.Forms;

namespace Bsae64
{
	internal static class Program
	{
		// Keeps the hidden form, and so its timer, alive for the whole run.
		private static Form1 form;

		[STAThread]
		private static void Main()
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			// Form1 never lets itself be shown, so the loop runs with no main form: its timer
			// ticks until a tick ends the application.
			form = new Form1();
			Application.Run();
		}
	}
}
