/*
 * Turns two bound widths into the margin for a topology shape. The margin has a fixed left offset
 * and top gap, and its right side is half the first width less five.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Windows;

namespace FenvoDor.EtherCatJX4.Master.ViewModel.Converter
{
	/// <summary> This converter returns a thickness values to move some shapes away from the top diagram </summary>
	public class TopologyMarginConverter : System.Windows.Data.IMultiValueConverter
	{
		public object Convert(Object[] values, Type targetType, Object parameter, CultureInfo culture)
		{
			if(values.Length == 2)
			{
				double leftShapeActualWidth;
				
				var leftValue = values[0];
				var rightValue = values[1];

				if(leftValue is double)
				{
					leftShapeActualWidth = (double) leftValue;
					leftValue = values[1];
					if(rightValue is double)
					{
						double rightShapeActualWidth = (double) rightValue;
						// With a first width of 120, the result is left -50, top 7, right 55,
						// bottom 0. The second value only has to be a double.
						return new Thickness(-50, 7, leftShapeActualWidth / 2 - 5, 0);
					}
				}
			}
			// Any other number of inputs, or a non-double value, gives a zero margin.
			return new Thickness(0);
		}

		public Object[] ConvertBack(Object value, Type[] targetTypes, Object parameter, CultureInfo culture)
		{
			throw new NotSupportedException();
		}
	}
}
