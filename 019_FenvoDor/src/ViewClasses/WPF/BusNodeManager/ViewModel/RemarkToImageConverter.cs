/*
 * One-way WPF converter that turns a Remark value into an icon, converting System.Drawing
 * resources to a BitmapFrame through an in-memory BMP.
 */
using System;
using System.Drawing.Imaging;
using System.Drawing;
using System.Windows.Data;
using FenvoDor.Properties;
using System.Windows.Media.Imaging;
using System.IO;
using System.Windows;

namespace FenvoDor.ViewClasses.WPF.BusNodeManager.ViewModel
{
  [ValueConversion(typeof(object), typeof(System.Windows.Media.Imaging.BitmapSource))]
  public sealed class RemarkToImageConverter : IValueConverter
  {
    public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
    {
      Remark remark; 
      
      try
      {
        // A value that is not a boxed Remark, null included, makes the cast throw;
        // Binding.DoNothing then leaves the target unchanged.
        remark = (Remark)value;
      }
      catch (Exception)
      {
        return Binding.DoNothing;
      }

      switch (remark)
      {
        // NoRemark returns null so no image is shown; an undefined Remark value falls to the
        // default case.
        case Remark.NoRemark:
          return null;
        case Remark.Exclamation:
          return GetBitmapFrame(Resources.WarningPng);
        case Remark.Checked:
          return GetBitmapFrame(Resources.Success);
        case Remark.Incorrect:
          return GetBitmapFrame(Resources.Incorrect);
        default:
          return Binding.DoNothing;
      }
    }

    private System.Windows.Media.Imaging.BitmapFrame GetBitmapFrame(Image image)
    {
      try
      {
        using (Bitmap bitmap = new Bitmap(image))
        {
          // The stream is left open because a decoder using BitmapCacheOption.None reads pixel
          // data from it on demand.
          MemoryStream tmpmStream = new MemoryStream(); // Needed
          bitmap.Save(tmpmStream, ImageFormat.Bmp);
          return new BmpBitmapDecoder(tmpmStream, BitmapCreateOptions.None,
                                         BitmapCacheOption.None).Frames[0];
        }
      }
      catch
      {
        // Any conversion failure yields null, so no image is shown.
        return null;
      }
    }

    public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
    {
      // Only source-to-target conversion exists, so bindings using this converter must be one-way.
      throw new NotSupportedException();
    }
  }
}
