using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Diagnostics;
using Solnolia.Common.DataTypes;

namespace Solnolia.Common
{
	/// <summary>
	/// Common methods that operate on HardwareConfiguration and its components.
	/// </summary>
	public class HardwareConfigurationUtilities
	{
		/// <summary>
		/// Keyed by three-letter Windows language name ("DEU", "ENU"); each table holds the rows of
		/// one Strings_&lt;name&gt;.xml file.
		/// </summary>
		private static readonly Dictionary<string, DataTable> messages;

		/// <summary>
		/// Runs once on first use; if the language folder is unreadable the class still loads, with
		/// no messages.
		/// </summary>
		static HardwareConfigurationUtilities()
		{
			messages = new Dictionary<string, DataTable>();
			DirectoryInfo setupLanguageDir = ApplicationInfo.GetDirectory(@"Setup\Language");
			LoadMessageFiles(setupLanguageDir.FullName);
		}

		/// <summary>
		/// Clears everything first, so a failed reload leaves only the languages that loaded this
		/// time.
		/// </summary>
		public static void LoadMessageFiles(string directory)
		{
			messages.Clear();
			string[] cultures = { "DEU", "ENU" };
			foreach (string culture in cultures)
			{
				try
				{
                    string filename = Path.Combine(directory, String.Format("Strings_{0}.xml", culture));
					if (File.Exists(filename))
					{
						DataSet ds = new DataSet();
						ds.ReadXml(filename);
						// Add throws for a duplicate key, but Clear above prevents that within one
						// call.
						messages.Add(culture, ds.Tables["string"]);
					}
					else
					{
						Trace.WriteLine("Failed to load message file: " + filename);
					}
				}
				catch (Exception ex)
				{
					Trace.WriteLine("Failed to load message files: " + ex.Message);
				}
			}
		}

		/// <summary>
		/// Get message string which belongs to given number.
		/// </summary>
		/// <param name="labelNo">Message ID</param>
		/// <param name="culture">Language to use</param>
		/// <returns>Message text</returns>
        public static string GetMessage(int labelNo, CultureInfo culture)
		{
			string result = "*** ERROR: Message not found " + labelNo;

			string threeLetterWindowsLanguageName = culture.ThreeLetterWindowsLanguageName;
			// Any language without a loaded file falls back to English; if English is also
			// missing, the error text is returned.
			if (!messages.ContainsKey(threeLetterWindowsLanguageName))
			{
				threeLetterWindowsLanguageName = "ENU";
			}

			if (messages.ContainsKey(threeLetterWindowsLanguageName))
			{
				DataRow[] rows = messages[threeLetterWindowsLanguageName].Select(
					string.Format("ID = '{0}'", labelNo));
				if (rows != null && rows.Length > 0)
				{
					// Only the first matching row counts when an ID appears more than once.
					result = rows[0]["content"] as string;
				}
			}

			return result;
		}

		/// <summary>
		/// Returns true, if the axis is a systembus dummy.
		/// </summary>
		public static bool IsSystembusDummy(IAxis axis)
		{
			return axis != null && axis.AxisType.Equals("SYSTEMBUS-DUMMY", StringComparison.OrdinalIgnoreCase);
		}

		/// <summary>
		/// Returns true, if the axis is a jet CAN axis.
		/// </summary>
		public static bool IsCanAxis(IAxis axis)
		{
			return axis != null && !axis.IsEthernetAxis;
		}

		/// <summary>
		/// Returns true, if axis boardID, moduleID, and SlaveID are the same
		/// </summary>
		public static bool SameCanAddress(IAxis axis1, IAxis axis2)
		{
			// Both axes must be non-null; unlike the checks above, no null test is made here.
			return axis1.BoardNumber == axis2.BoardNumber
				&& axis1.ModuleNumber == axis2.ModuleNumber
				&& axis1.SlaveNumber == axis2.SlaveNumber;
		}

		/// <summary>
		/// Returns true, if the given axis is jet21 compliant MotionControl-Programming axis.
		/// </summary>
		/// <param name="axis"></param>
		/// <returns></returns>
		public static bool IsMCAxis(IAxis axis)
		{
			// StartsWith without a comparison type is culture-sensitive and case-sensitive, unlike
			// the type checks above.
			return axis != null && axis.AxisType.StartsWith("MC-");
		}

		/// <summary>
		/// Returns true, if the given axis is jet21 compliant MotionControl-Programming virtual axis.
		/// </summary>
		/// <param name="axis"></param>
		/// <returns></returns>
		public static bool IsMCVirtualAxis(IAxis axis)
		{
			return axis != null && axis.AxisType.Equals("MC-VirtualAxis", StringComparison.OrdinalIgnoreCase);
		}

		/// <summary>
		/// Returns true, if the given group is jet21 compliant MotionControl-Programming technology group.
		/// </summary>
		/// <returns></returns>
		public static bool IsMCTechno(IAxisGroup group)
		{
			return group != null && group.AxisGroupType.Equals("MC-Tec");
		}

		/// <summary>
		/// Returns true, if the given group is jet21 compliant MotionControl-Programming geometry group.
		/// </summary>
		/// <returns></returns>
		public static bool IsMCGeo(IAxisGroup group)
		{
			return group != null && group.AxisGroupType.Equals("MC-Geo");
		}

		/// <summary>
		/// Returns true, if the given group is jet21 compliant MotionControl-Programming global group.
		/// </summary>
		/// <returns></returns>
		public static bool IsMCGlobal(IAxisGroup group)
		{
			return group != null && group.AxisGroupType.Equals("MC-Global");
		}


		/// <summary>
		/// Result follows the order of group.Members; names not found among the axes are skipped,
		/// and for duplicate axis names only the first match is taken.
		/// </summary>
		public static List<IAxis> GetGroupMembers(IHardwareConfiguration hwConfig, IAxisGroup group)
		{
			List<IAxis> list = new List<IAxis>();
			foreach (IAxisGroupMemberInfo mi in group.Members)
			{
				foreach (IAxis axis in hwConfig.GetAxisList())
				{
					if (axis.Name.Equals(mi.Name))
					{
						list.Add(axis);
						break;
					}
				}
			}
			return list;
		}
	}
}
