/*
 * Keeps the command-line arguments in a static field, runs the main window, then exits with 0
 * unless success became false.
 */
using System;
using System.Windows.Forms;

namespace Mirovia
{
	internal sealed class Program
	{
		public static string[] args = { };
		public static bool success = true;
		
		[STAThread]
		static int Main(string[] args)
		{
			Program.args = args;
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			Application.Run(new MainForm());
			
			return success ? 0 : 1;
		}
	}
}
