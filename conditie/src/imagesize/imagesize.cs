using System.Drawing;

namespace imagesize
{
	public class imagesize
	{
		/// <summary>
		/// Width and height at which the picture fits in iMaxWidth x iMaxHeight with its
		/// proportions kept. A smaller picture keeps its own size.
		/// </summary>
		public int[] _GetImageInfo(string sFileName, int iMaxWidth, int iMaxHeight)
		{
			int[] size = new int[2];
			using (Image img = Image.FromFile(sFileName))
			{
				double factor = 1;
				if (img.Width > iMaxWidth || img.Height > iMaxHeight)
					factor = System.Math.Min((double)iMaxWidth / img.Width, (double)iMaxHeight / img.Height);
				size[0] = (int)(img.Width * factor);
				size[1] = (int)(img.Height * factor);
			}
			return size;
		}
	}
}
