/*
 * Provides one-way WPF value converters that turn TreeListViewItem state into display values. They
 * produce indentation from Level; image URIs and tooltips from compare results, copy states and
 * download constraints; text and a brush from a Message; and visibility from a bool. Each lookup
 * converter fills a static dictionary once in its static constructor, resolving image paths
 * through CompareAndDownloadDialog.GetResourceUri. The compare and copy converters each share one
 * lookup in a base class, and subclasses pick the image or the tooltip by overriding GetValue.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Data;
using System.Windows.Media;

using Solnolia.Common;
using Solnolia.Common.DataTypes;

using Solnolia.Controls.Properties;

namespace Solnolia.Controls
{
	/// <summary>
	/// Base for converters that only go from source to target. A binding that writes back through
	/// one of them gets NotSupportedException from ConvertBack.
	/// </summary>
	public abstract class OneWayValueConverter : IValueConverter
	{
		#region Converter Implementation

		public abstract object Convert(object o, Type type, object parameter, System.Globalization.CultureInfo culture);

		public object ConvertBack(object o, Type type, object parameter, System.Globalization.CultureInfo culture)
		{
			throw new NotSupportedException();
		}

		#endregion
	}

    public class LevelToIndentConverter : OneWayValueConverter
    {
        #region Private members

        private const double IndentSize = 19.0;
        #endregion

        #region Converter Implementation

        /// <summary>
        /// Expects a boxed int and returns a left margin of the value times 19; for example, Level
        /// 2 gives Thickness(38, 0, 0, 0).
        /// </summary>
        public override object Convert(object o, Type type, object parameter, System.Globalization.CultureInfo culture)
        {
            return new Thickness((int)o * IndentSize, 0, 0, 0);
        }

        #endregion
    }

	public class FileCompareResultToCompareStateInfoConverter : OneWayValueConverter
	{
		/// <summary>
		/// Precomputed pair for one compare result. Image holds the resource URI string for
		/// Resources/&lt;image&gt;, built once in the constructor.
		/// </summary>
		protected class FileCompareResultInfo
		{
			public FileCompareResultInfo(string image, string tooltip)
			{
				this.Image = CompareAndDownloadDialog.GetResourceUri("Resources/" + image).ToString();
				this.Tooltip = tooltip;
			}

			public string Image { get; private set; }
			public string Tooltip { get; private set; }
		}

		#region Private members

		private static readonly string ResxStateUnknown = Resources.CompareState_Unknown;
		private static readonly string ResxStateIdentical = Resources.CompareState_Identical;
		private static readonly string ResxStateCompatible = Resources.CompareState_Compatible;
		private static readonly string ResxStateDifferent = Resources.CompareState_Different;
		private static readonly string ResxStateLocalMissing = Resources.CompareState_LocalFileMissing;
		private static readonly string ResxStateRemoteMissing = Resources.CompareState_RemoteFileMissing;
		private static readonly string ResxStateBothMissing = Resources.CompareState_BothFilesMissing;

		/// <summary>
		/// One entry for each compare result. Unknown values fall back to the Unknown entry, so
		/// Convert returns info for every non-null value.
		/// </summary>
		private static readonly Dictionary<FileCompareResult, FileCompareResultInfo> map =
			new Dictionary<FileCompareResult, FileCompareResultInfo>();
		#endregion

		#region c´tor

		/// <summary>
		/// Runs once before first use, so the resource strings and URIs are resolved a single time
		/// and shared by all three compare converters.
		/// </summary>
		static FileCompareResultToCompareStateInfoConverter()
		{
			map.Add(FileCompareResult.Unknown, new FileCompareResultInfo("CompareResult_Unknown.png", ResxStateUnknown));
			map.Add(FileCompareResult.Identical, new FileCompareResultInfo("CompareResult_Identical.png", ResxStateIdentical));
			map.Add(FileCompareResult.Compatible, new FileCompareResultInfo("CompareResult_Compatible.png", ResxStateCompatible));
			map.Add(FileCompareResult.Different, new FileCompareResultInfo("CompareResult_Different.png", ResxStateDifferent));
			map.Add(FileCompareResult.LocalMissing, new FileCompareResultInfo("CompareResult_LocalMissing.png", ResxStateLocalMissing));
			map.Add(FileCompareResult.RemoteMissing, new FileCompareResultInfo("CompareResult_RemoteMissing.png", ResxStateRemoteMissing));
			map.Add(FileCompareResult.BothMissing, new FileCompareResultInfo("CompareResult_BothMissing.png", ResxStateBothMissing));
		}

		#endregion

		/// <summary>
		/// Convert looks up the entry and passes it here. This base returns the whole entry, and
		/// the subclasses reduce it to Image or Tooltip.
		/// </summary>
		protected virtual object GetValue(FileCompareResultInfo fileCompareResultInfo)
		{
			return fileCompareResultInfo;
		}

		#region IValueConverter

		public override object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			// A null compare result, as held by items built without file info, yields null and so
			// no image or tooltip.
			if (value == null)
				return null;

			// The unboxing works for the nullable property because a non-null boxed nullable is a
			// plain enum value.
			FileCompareResult key = (FileCompareResult)value;
			FileCompareResultInfo info = map.ContainsKey(key) ? map[key] : map[FileCompareResult.Unknown];
			return GetValue(info);
		}

		#endregion
	}

	public class FileCompareResultToImageConverter : FileCompareResultToCompareStateInfoConverter
	{
		protected override object GetValue(FileCompareResultInfo fileCompareResultInfo)
		{
			return fileCompareResultInfo == null ? null : fileCompareResultInfo.Image;
		}
	}

	public class FileCompareResultToTooltipConverter : FileCompareResultToCompareStateInfoConverter
	{
		protected override object GetValue(FileCompareResultInfo fileCompareResultInfo)
		{
			return fileCompareResultInfo == null ? null : fileCompareResultInfo.Tooltip;
		}
	}

	public class CopyStateToCopyStateInfoConverter : OneWayValueConverter
	{
		protected class CopyStateInfo
		{
			public CopyStateInfo(string image, string tooltip)
			{
				this.Image = CompareAndDownloadDialog.GetResourceUri("Resources/" + image).ToString();
				this.Tooltip = tooltip;
			}

			public string Image { get; private set; }
			public string Tooltip { get; private set; }
		}

		#region Private members

		private static readonly string ResxStateSuccess = Resources.DownloadState_Success;
		private static readonly string ResxStateFailure = Resources.DownloadState_Failure;

		private static readonly Dictionary<CopyState, CopyStateInfo> map =
			new Dictionary<CopyState, CopyStateInfo>();

		#endregion

		#region c´tor

		/// <summary>
		/// Only Success, Failure and Skipped have entries. Skipped shows Warning.png but reuses the
		/// failure tooltip text.
		/// </summary>
		static CopyStateToCopyStateInfoConverter()
		{
			map.Add(CopyState.Success, new CopyStateInfo("Success.png", ResxStateSuccess));
			map.Add(CopyState.Failure, new CopyStateInfo("Failure.png", ResxStateFailure));
			map.Add(CopyState.Skipped, new CopyStateInfo("Warning.png", ResxStateFailure));
		}

		#endregion

		protected virtual object GetValue(CopyStateInfo copyStateInfo)
		{
			return copyStateInfo;
		}

		#region IValueConverter

		public override object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			if (value == null)
				return null;

			CopyState key = (CopyState)value;
			// Unmapped states, such as the Unknown that new file items start with, give null info,
			// so every converter in this family returns null and no copy icon or tooltip appears.
			CopyStateInfo info = map.ContainsKey(key) ? map[key] : null;
			return GetValue(info);
		}

		#endregion
	}

	public class CopyStateToImageConverter : CopyStateToCopyStateInfoConverter
	{
		protected override object GetValue(CopyStateInfo copyStateInfo)
		{
			return copyStateInfo == null ? null : copyStateInfo.Image;
		}
	}

	public class CopyStateToTooltipConverter : CopyStateToCopyStateInfoConverter
	{
		protected override object GetValue(CopyStateInfo copyStateInfo)
		{
			return copyStateInfo == null ? null : copyStateInfo.Tooltip;
		}
	}

	public class MessageToStringConverter : OneWayValueConverter
	{
		#region Converter Implementation

		public override object Convert(object o, Type type, object parameter, System.Globalization.CultureInfo culture)
		{
			// Anything that is not a Message, including null, shows as empty text.
			Message message = o as Message;
			return message == null ? string.Empty : message.Text;
		}

		#endregion
	}

	public class MessageToBrushConverter : OneWayValueConverter
	{
		#region Private members

		private static readonly Dictionary<MessageType, Brush> map = new Dictionary<MessageType, Brush>();
		#endregion

		#region c´tor

		/// <summary>
		/// Info, Warning and Error map to green, orange and red. NoMessage is an Info message, so
		/// it maps to green but has no text.
		/// </summary>
		static MessageToBrushConverter()
		{
			map.Add(MessageType.Info, Brushes.Green);
			map.Add(MessageType.Warning, Brushes.Orange);
			map.Add(MessageType.Error, Brushes.Red);
		}

		#endregion

		#region Converter Implementation

		public override object Convert(object o, Type type, object parameter, System.Globalization.CultureInfo culture)
		{
			Message message = o as Message;
			// Null input, or a message type without an entry, falls back to black.
			return message == null || !map.ContainsKey(message.Type) ? Brushes.Black : map[message.Type];
		}

		#endregion
	}

	public class ConstraintToImageConverter : OneWayValueConverter
	{
		#region Private members

		private static readonly Dictionary<DownloadConstraint, string> map = new Dictionary<DownloadConstraint, string>();
		#endregion

		#region c´tor

		static ConstraintToImageConverter()
		{
			// None maps to null, so items without a constraint, including non-file items, show no
			// image.
			map.Add(DownloadConstraint.None, null);
			map.Add(DownloadConstraint.StartStop, CompareAndDownloadDialog.GetResourceUri("Resources/StartStop.png").ToString());
			map.Add(DownloadConstraint.Reboot, CompareAndDownloadDialog.GetResourceUri("Resources/Reboot.png").ToString());
		}

		#endregion

		#region Converter Implementation

		public override object Convert(object o, Type type, object parameter, System.Globalization.CultureInfo culture)
		{
			// Null is treated as None. The indexer throws KeyNotFoundException for any value
			// outside the three keys above, whereas the tooltip converter returns null in that
			// case.
			DownloadConstraint constraint = o == null ? DownloadConstraint.None : (DownloadConstraint)o;
			return map[constraint];
		}

		#endregion
	}

	public class ConstraintToTooltipConverter : OneWayValueConverter
	{
		#region Private members

		private static readonly string ResxConstraintStartStop = Resources.Constraint_StartStopRequired;
		private static readonly string ResxConstraintRestart = Resources.Constraint_RestartRequired;

		private static readonly Dictionary<DownloadConstraint, string> map = new Dictionary<DownloadConstraint, string>();
		#endregion

		#region c´tor

		static ConstraintToTooltipConverter()
		{
			// Uses the same keys as the image converter; None and null input give no tooltip.
			map.Add(DownloadConstraint.None, null);
			map.Add(DownloadConstraint.StartStop, ResxConstraintStartStop);
			map.Add(DownloadConstraint.Reboot, ResxConstraintRestart);
		}
		#endregion

		#region Converter Implementation

		public override object Convert(object o, Type type, object parameter, System.Globalization.CultureInfo culture)
		{
			DownloadConstraint constraint = o == null ? DownloadConstraint.None : (DownloadConstraint)o;
			return !map.ContainsKey(constraint) ? null : map[constraint];
		}

		#endregion
	}

    public class ExpertModeToVisibilityConverter : OneWayValueConverter
    {
        #region Converter Implementation

        public override object Convert(object o, Type type, object parameter, System.Globalization.CultureInfo culture)
		{
			// Unboxes a bool directly, so the source must be a non-null bool. False collapses the
			// element, which removes it from layout rather than only hiding it.
			return (bool)o ? Visibility.Visible : Visibility.Collapsed;
		}

        #endregion
    }
}
