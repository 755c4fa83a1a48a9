// Stand-in for SpreadsheetLight.Drawing.SLPicture: an image file placed at a (row, column) position.
using System;
using System.Drawing;

namespace SpreadsheetLight.Drawing
{
	public class SLPicture
	{
		internal string FileName;
		internal int WidthPx, HeightPx;
		internal double Top, Left;

		public SLPicture(string pictureFileName)
		{
			FileName = pictureFileName;
			using (Image img = Image.FromFile(pictureFileName)) { WidthPx = img.Width; HeightPx = img.Height; }
		}

		public void ResizeInPixels(int width, int height) { WidthPx = width; HeightPx = height; }

		// 0-based row and column; the fractional part is a share of the cell.
		public void SetPosition(double topPosition, double leftPosition) { Top = topPosition; Left = leftPosition; }
	}
}
