/*
 * Gives a WPF binding the shell icon registered for .docx files, whatever value is bound. On the
 * first call, Convert extracts the icon from an empty sample file in the temp folder. It saves
 * that icon as a BMP into memory and decodes the first frame as a WPF BitmapFrame. A static field
 * then shares that frame with every converter instance. Any exception makes Convert return
 * Binding.DoNothing, and ConvertBack is not supported.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.IO;
using System.Windows.Data;
using System.Windows.Media.Imaging;

using Icon = System.Drawing.Icon;
using Bitmap = System.Drawing.Bitmap;
using System.Drawing.Imaging;

namespace Solnolia.Controls.WPF
{
   [ValueConversion(typeof(object), typeof(BitmapSource))]
   public sealed class ImageConverter : IValueConverter
   {
      private static BitmapFrame _bitmapFrame;

      public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
      {
         try
         {
            // If building the frame throws, the field stays null, so the next call tries again.
            if (_bitmapFrame == null)
               using (var icon = Icon.ExtractAssociatedIcon(GetSampleDocumentPath()))
               using (var bitmap = icon.ToBitmap())
               {
                  var stream = new MemoryStream();
                  bitmap.Save(stream, ImageFormat.Bmp);
                  var bmpDecoder = new BmpBitmapDecoder(stream, BitmapCreateOptions.None, BitmapCacheOption.None);
                  _bitmapFrame = bmpDecoder.Frames[0];
               }

            return _bitmapFrame;
         }
         catch
         {
            return Binding.DoNothing;
         }
      }

      private static string GetSampleDocumentPath()
      {
         var path = Path.Combine(Path.GetTempPath(), "test.docx");
         // The file only needs to exist with the .docx extension for the icon lookup, so an
         // existing file is reused as it is.
         if (!File.Exists(path))
            File.WriteAllBytes(path, new byte[0]);
         return path;
      }

      public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
      {
         throw new NotSupportedException();
      }
   }
}
