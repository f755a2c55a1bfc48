/*
 * Scales an image to fit within a target size while keeping its aspect ratio, and returns the
 * original image if anything throws.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Solnolia.Common;

public class ImageUtilities
{
	public static Image ResizeImage(Image imgToResize, Size size)
	{
		try
		{
			lock (imgToResize)
			{
				int width = imgToResize.Width;
				int height = imgToResize.Height;
				float widthRatio = (float)size.Width / width;
				float heightRatio = (float)size.Height / height;
				// The smaller ratio wins so both sides fit: 200x100 into 50x50 gives ratios 0.25
				// and 0.5, so scale 0.25 and a 50x25 result.
				float scale = ((heightRatio < widthRatio) ? heightRatio : widthRatio);
				int newWidth = (int)(width * scale);
				int newHeight = (int)(height * scale);
				Bitmap bitmap = new Bitmap(newWidth, newHeight);
				Graphics graphics = System.Drawing.Graphics.FromImage(bitmap);
				graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
				graphics.DrawImage(imgToResize, 0, 0, newWidth, newHeight);
				graphics.Dispose();
				return bitmap;
			}
		}
		catch (Exception)
		{
		}
		return imgToResize;
	}
}
