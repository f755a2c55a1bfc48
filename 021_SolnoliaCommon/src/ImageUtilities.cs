using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Solnolia.Common;

public class ImageUtilities
{
	/// <summary>
	/// On any exception the input image itself is returned, not a copy.
	/// </summary>
	public static Image ResizeImage(Image imgToResize, Size size)
	{
		try
		{
			lock (imgToResize)
			{
				int width = imgToResize.Width;
				int height = imgToResize.Height;
				float num = (float)size.Width / (float)width;
				float num2 = (float)size.Height / (float)height;
				// The smaller ratio keeps the aspect and fits inside size: 400x200 into 100x100
				// gives 0.25, so 100x50.
				float num3 = ((num2 < num) ? num2 : num);
				int width2 = (int)((float)width * num3);
				int height2 = (int)((float)height * num3);
				Bitmap bitmap = new Bitmap(width2, height2);
				Graphics obj = System.Drawing.Graphics.FromImage(bitmap);
				obj.InterpolationMode = InterpolationMode.HighQualityBicubic;
				obj.DrawImage(imgToResize, 0, 0, width2, height2);
				obj.Dispose();
				return bitmap;
			}
		}
		catch (Exception)
		{
		}
		return imgToResize;
	}
}
