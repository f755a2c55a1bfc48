/*
 * Maps a JX4 module type, given as the enum or as its name, to a bitmap loaded from the
 * EtherCatJX4/Resources folder of the FenvoDor assembly.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media.Imaging;
using Solnolia.Common.Hardware.EtherCAT.General.ModulType;
using Solnolia.Common.General.CSharp;

namespace FenvoDor.EtherCatJX4.Master.ViewModel.Converter
{
	public class TypeToImageConverter : IValueConverter
	{
		#region IValueConverter Members

		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			string imageName = "NoImage";

			// A string goes through GetEnum with EtherCatModulType.None as the default argument.
			// This lets the Type string of JX4ModulViewModel bind here as well as the enum itself.
			if (value is string stringValue)
			{
				value = stringValue.GetEnum(EtherCatModulType.None);
			}

			if (value is EtherCatModulType etherCatModulType)
			{
				switch (etherCatModulType)
				{
					case EtherCatModulType.BusNode: // JX4-BN-EC
						imageName = "JX4-BN-EC";
						break;

					case EtherCatModulType.DI16:
						imageName = "JX4-DI16";
						break;

					case EtherCatModulType.DI16DO16:
						imageName = "JX4-DI16DO16";
						break;

					case EtherCatModulType.DI32:
						imageName = "JX4-DI32";
						break;

					case EtherCatModulType.DO16:
						imageName = "JX4-DO16";
						break;

					case EtherCatModulType.DO32:
						imageName = "JX4-DO32";
						break;

					// Types without a case, None included, keep the NoImage file name.
					default:
						break;
				}
			}

			// Every call builds a new BitmapImage from a pack URI, so each image name chosen above
			// must exist as a png resource in the FenvoDor assembly.
			return new BitmapImage(new Uri("pack://application:,,,/FenvoDor;component/EtherCatJX4/Resources/" + imageName + ".png"));
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			throw new NotSupportedException();
		}

		#endregion IValueConverter Members
	}
}
