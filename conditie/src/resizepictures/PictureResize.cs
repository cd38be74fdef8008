using System.Diagnostics;
using System.Windows.Forms;

namespace resizepictures
{
	/// <summary>
	/// Lets PictResize.exe (next to the executable) resize the pictures of a report data file,
	/// and waits until it is done. The callers run it only when that program is there.
	/// </summary>
	public class PictureResize
	{
		public string sFileName2 { get; set; }

		Process process;

		public void ShowDialog()
		{
			process = Process.Start(Application.StartupPath + @"\PictResize.exe", "\"" + sFileName2 + "\"");
			process.WaitForExit();
		}

		public void Dispose()
		{
			if (process != null)
				process.Dispose();
		}
	}
}
