/*
 * Starts the Windows Forms message loop on the conditie form and passes it the command-line args.
 */
using System;
using System.Windows.Forms;

internal static class Program
{
	[STAThread]
	private static void Main(string[] args)
	{
		Application.EnableVisualStyles();
		Application.SetCompatibleTextRenderingDefault(false);
		Application.Run(new conditie.conditie(args));
	}
}
