using System.IO;
using System.Windows.Forms;

namespace conditie
{
	/// <summary>
	/// Puts a picture into the project's photo folder. Without a file name the user picks one.
	/// </summary>
	public class PhotoExportRunner
	{
		public void Run(string sConnection, string sKlant, string sDateFor, string sMapFoto, string sFileName)
		{
			if (sFileName == "")
			{
				OpenFileDialog dlg = new OpenFileDialog();
				dlg.Filter = "Afbeeldingen (*.jpg;*.bmp;*.gif)|*.jpg;*.jpeg;*.bmp;*.gif";
				if (dlg.ShowDialog() != DialogResult.OK)
				{
					dlg.Dispose();
					return;
				}
				sFileName = dlg.FileName;
				dlg.Dispose();
			}

			if (!Directory.Exists(sMapFoto))
				Directory.CreateDirectory(sMapFoto);

			File.Copy(sFileName, Path.Combine(sMapFoto, Path.GetFileName(sFileName)), true);
		}
	}
}
