/*
 * Helpers the logger view uses to present motion-control messages. GetTimeStamp turns a
 * boot-relative millisecond count into a wall-clock time. UserCommandDetailsRenderer lays out a
 * parsed user command as WPF text inlines: a header line, then one parameter per line inside
 * brackets, with colors and aligned trailing comments that reflect each value's update state.
 * NameMapProvider builds the map from MC object UIDs to display names, preferring the SysConfig
 * file read from the controller and falling back to the local hardware configuration.
 */
using Solnolia.Common.DataTypes.Serialization;
using Solnolia.Common.Hardware;
using Solnolia.Common.Jet32;
using Solnolia.Common.LoggerClient;
using Solnolia.Motion.McxProxy;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Media;
using System.Xml;

namespace Solnolia.Motion.Logger
{
	internal class McxLoggerUtilities
	{
		/// <summary>
		/// Text for a param's trailing comment, by update state; GetComment reads it only for the
		/// wildcard and rejected states, so the other entries never reach the output.
		/// </summary>
		public static readonly IDictionary<UpdateState, string> mapUpdateState = new Dictionary<UpdateState, string> {
			{ UpdateState.Undefined, string.Empty },
			{ UpdateState.AcceptedModified, string.Empty },
			{ UpdateState.AcceptedUnmodified, "Unmodified value" },
			{ UpdateState.AcceptedWildcard, "Wildcard replacement" },
			{ UpdateState.RejectedOutOfRange, "Parameter value out of range" },
			{ UpdateState.RejectedWildcard, "Wildcard not allowed" }
		};

		internal static DateTime GetTimeStamp(DateTime timeBase, long millisSinceBoot)
		{
			TimeSpan timespan = TimeSpan.FromMilliseconds(millisSinceBoot);
			// Zero, which GetMillisSinceBoot also returns for a missing or bad field, means no
			// boot time is known, so the current time is used. Example: base 10:00:00 and 1500 ms
			// give 10:00:01.5.
			return millisSinceBoot == 0 ? DateTime.Now : timeBase.Add(timespan);
		}

		/// <summary>
		/// Renders in this shape: "ID: name", then "(", then one "   name = value," line per param,
		/// then ")"; names are padded to the longest name so the "=" signs line up.
		/// </summary>
		public class UserCommandDetailsRenderer
		{
			public static void RenderUserCommand(InlineCollection inlines, McxLoggerMessageParser.UserCommandData userCmd)
			{
				// The flag picks the Motion API function name over the plain user command text for
				// the header.
				string mcxFunctionName = TestSettings.USERCMD_DETAILS_API_STYLE ? userCmd.McxFunctionName : userCmd.UserCommand;
				string objIDandName = $"{userCmd.ObjectID}: {mcxFunctionName}";
				inlines.Add(new Run(objIDandName) { BaselineAlignment = BaselineAlignment.Center, Foreground = Brushes.Black });
				inlines.Add(new LineBreak());

				inlines.Add(new Run("(") { BaselineAlignment = BaselineAlignment.Center, Foreground = Brushes.Black });
				inlines.Add(new LineBreak());

				if (userCmd.McxFunctionParams.Any()) {
					// The widest name and the widest DisplayValue set the pad for the "=" column
					// and for the comment column; Max needs at least one param, which the Any
					// check guarantees.
					int maxNameLength = userCmd.McxFunctionParams.Max(p => p.Name.Length);
					int maxDisplayValueLength = userCmd.McxFunctionParams.Max(p => p.DisplayValue.Length);
					foreach (var param in userCmd.McxFunctionParams) {
						// add param name and equal sign
						var paramString = param.Name;
						paramString = $"   {paramString.PadRight(maxNameLength)} = ";
						inlines.Add(new Run(paramString) { BaselineAlignment = BaselineAlignment.Center, Foreground = Brushes.Black });

						// add param value and remember how many characters we've plotted so far
						int renderedChars = 0;

						// A 3D param renders its three component params inside brackets, each with
						// its own color and wildcard marking.
						if (param is McxLoggerMessageParser.UserCommandParam3D param3D) {		// multiple param values? (like XYZ or IJK)
							var (p1, p2, p3) = param3D.Vector;
							renderedChars += 6;															// count of characters "(" + " ," + " ," + ")"

							inlines.Add(new Run("(") { BaselineAlignment = BaselineAlignment.Center, Foreground = Brushes.Black });
							renderedChars += RenderUserCommandParam(inlines, p1);

							inlines.Add(new Run(" ,") { BaselineAlignment = BaselineAlignment.Center, Foreground = Brushes.Black });
							renderedChars += RenderUserCommandParam(inlines, p2);

							inlines.Add(new Run(" ,") { BaselineAlignment = BaselineAlignment.Center, Foreground = Brushes.Black });
							renderedChars += RenderUserCommandParam(inlines, p3);

							inlines.Add(new Run(")") { BaselineAlignment = BaselineAlignment.Center, Foreground = Brushes.Black });
						}
						else {
							renderedChars += RenderUserCommandParam(inlines, param);
						}

						// if it's not the last param, add a comma to separate it from the next param
						if (param != userCmd.McxFunctionParams.Last()) {
							inlines.Add(new Run(",") { BaselineAlignment = BaselineAlignment.Center, Foreground = Brushes.Black });
							renderedChars += 1;												// count of characters ","
						}

						// if param state is available, add comment to the end of the param line
						if (!string.IsNullOrEmpty(param.DisplayState)) {
							var comment = GetComment(param);
							if (comment.Any()) {
								// The pad aligns every "//" comment in one column: 5 spaces past
								// the widest plain value. Example: widest value 8, this param used
								// 3 chars plus a comma (4), so 5 + 8 - 4 = 9 spaces. Vector params
								// and enum names can use more than DisplayValue, so at least one
								// space is kept.
								var paramStateComment = new string(' ', Math.Max(1, 5 + maxDisplayValueLength - renderedChars)) + "// ";
								inlines.Add(new Run(paramStateComment) { BaselineAlignment = BaselineAlignment.Center, Foreground = Brushes.Black });
								inlines.AddRange(comment);
							}
						}

						// make it a new line for the next param
						if (param != userCmd.McxFunctionParams.Last()) {
							inlines.Add(new LineBreak());
						}
					}
				}
				// Ends the last param's line; with no params this leaves an empty line between the
				// brackets.
				inlines.Add(new LineBreak());

				inlines.Add(new Run(")") { BaselineAlignment = BaselineAlignment.Center, Foreground = Brushes.Black });
				inlines.Add(new LineBreak());
			}

			/// <summary>
			/// Writes one value in its state's color and returns the number of characters it took,
			/// which the caller adds up to place the comment column.
			/// </summary>
			private static int RenderUserCommandParam(InlineCollection inlines, McxLoggerMessageParser.UserCommandParam param)
			{
				string display = param.Value;
				if (!string.IsNullOrEmpty(param.EnumName)) {
					// Example: EnumName "Abs" with Value "1" shows "Abs (1)", counted as 7
					// characters.
					display = $"{param.EnumName} ({display})";
				}

				UpdateState updateState = param.State;
				bool highlightOrginalValue = updateState == UpdateState.AcceptedUnmodified;
				bool isWildcard = updateState == UpdateState.AcceptedWildcard || updateState == UpdateState.RejectedWildcard;
				bool isRejected = updateState == UpdateState.RejectedOutOfRange || updateState == UpdateState.RejectedWildcard;

				// AcceptedUnmodified is blue, either rejected state is red, and all other states
				// are black; RejectedWildcard counts as both a wildcard and rejected.
				var color = highlightOrginalValue ? Brushes.Blue : isRejected ? Brushes.Red : Brushes.Black;


				// A rejected wildcard replaces the value with a lone colored "*"; otherwise the
				// value is shown, and an accepted wildcard adds a superscript "*" after it.
				int renderedChars = 0;
				if (isWildcard && isRejected) {     // isRejected==true means we highlight the wildcard char in color
					inlines.Add(new Run("*") { BaselineAlignment = BaselineAlignment.Center, Foreground = color });
					renderedChars += 1;
				}
				else {
					inlines.Add(new Run(display) { BaselineAlignment = BaselineAlignment.Center, Foreground = color });
					renderedChars += display.Length;

					if (isWildcard) {
						inlines.Add(new Run("*") { BaselineAlignment = BaselineAlignment.Superscript, Foreground = color });
						renderedChars += 1;
					}
				}

				return renderedChars;
			}

			/// <summary>
			/// Builds the trailing comment runs; an empty list means no comment, and the caller
			/// then skips the "// " prefix.
			/// </summary>
			private static List<Run> GetComment(McxLoggerMessageParser.UserCommandParam param)
			{
				var comment = new List<Run>();
				// For a vector, the components' non-empty comments are joined with " | "; e.g.
				// when only the second and third have text, the result is "c2 | c3".
				if (param is McxLoggerMessageParser.UserCommandParam3D param3D) {        // multiple param values? (like XYZ or IJK)
					var (p1, p2, p3) = param3D.Vector;
					List<Run> c1 = GetComment(p1), c2 = GetComment(p2), c3 = GetComment(p3);

					if (c1.Any()) {
						comment.AddRange(c1);
					}

					if (c2.Any()) {
						if (comment.Any()) {
							comment.Add(new Run(" | ") { BaselineAlignment = BaselineAlignment.Center, Foreground = Brushes.Black });
						}
						comment.AddRange(c2);
					}

					if (c3.Any()) {
						if (comment.Any()) {
							comment.Add(new Run(" | ") { BaselineAlignment = BaselineAlignment.Center, Foreground = Brushes.Black });
						}
						comment.AddRange(c3);
					}
				}
				else {
					// Only the wildcard replacement (black) and the two rejected states (red)
					// produce text; AcceptedUnmodified has map text but shows only through the
					// blue value color.
					string display = mapUpdateState[param.State];
					if (param.State == UpdateState.AcceptedWildcard) {
						comment.Add(new Run(display) { BaselineAlignment = BaselineAlignment.Center, Foreground = Brushes.Black });
					}
					else if (param.State == UpdateState.RejectedOutOfRange || param.State == UpdateState.RejectedWildcard) {
						comment.Add(new Run(display) { BaselineAlignment = BaselineAlignment.Center, Foreground = Brushes.Red });
					}
				}

				return comment;
			}
		}

		public class NameMapProvider
		{
			/// <summary>
			/// Gets a dictionary that maps MC objects to their module names based on the present hardware configuration 
			/// and the online SysConfig file if present, and the hardware configuration otherwise.
			/// </summary>
			public static IDictionary<McxObjectUID, string> GetNameMap(IHardwareConfiguration hwConfig)
			{
				// Returned empty when hwConfig is null.
				var moduleNameMap = new Dictionary<McxObjectUID, string>();

				if (hwConfig != null) {
					var controller = hwConfig.Controller;

					// SysConfig is tried only for supporting controllers reached over Ethernet; a
					// null result from a failed read falls through to the hardware configuration
					// map.
					if (IsSysConfigSupported(controller.ControllerType)) {
						// try read from SysConfig in controller
						if (controller.ConnectionParam is JetConnectionParam.Ethernet ethParam) {
							var dictSysConfig = ReadSysConfigFromController(ethParam.ControllerType, ethParam.IP);
							if (dictSysConfig != null)
								return dictSysConfig;
						}
					}

					return GetHardwareConfigNameMap(hwConfig);
				}

				return moduleNameMap;
			}

			/// <summary>
			/// Gets a dictionary that maps MC objects to their module names based on the present hardware configuration
			/// </summary>
			public static IDictionary<McxObjectUID, string> GetHardwareConfigNameMap(IHardwareConfiguration hwConfig)
			{
				var moduleNameMap = new Dictionary<McxObjectUID, string>();

				if (hwConfig != null) {
					// Offsets from the controller's MC info turn group object numbers into Techno
					// and Geo IDs; e.g. group 105 with offset 100 becomes Techno 5.
					ControllerType.MotionInfo.MCInfo mcInfo = hwConfig.Controller.ControllerType.Motion.MC;
					// Only axes flagged as MC get an entry; Add throws if two entries share a UID.
					foreach (IAxis ax in hwConfig.GetAxisList().Where(ax => ax.Info.IsMC)) {
						moduleNameMap.Add(new McxObjectUID(MCObjectClass.Axis, ax.ObjectNumber), ax.Name);
					}
					foreach (var ag in hwConfig.GetAxisGroupList()) {
						if (ag.IsTechno) {
							moduleNameMap.Add(new McxObjectUID(MCObjectClass.Techno, ag.ObjectNumber - mcInfo.OffsetTechnoID), ag.Name);
						}
						else if (ag.IsGeo) {
							moduleNameMap.Add(new McxObjectUID(MCObjectClass.Geo, ag.ObjectNumber - mcInfo.OffsetGeoID), ag.Name);
						}
						else if (ag.IsMCGlobal) {
							// we don't need assign a name to the Global work space
						}
					}
				}

				return moduleNameMap;
			}

			#region private

			/// <summary>
			/// Are we able to read SysConfig.xml from this controller type?
			/// </summary>
			/// <param name="ctrl"></param>
			/// <returns></returns>
			private static bool IsSysConfigSupported(ControllerType ctrl)
			{
				// Supported when the controller's motion info reports EtherCAT support or its ID
				// equals the JC_125_MC controller ID.
				return ctrl.Motion.EtherCAT.IsSupported || Equals((int)ControllerID.JC_125_MC, ctrl.ID);
			}

			const string SYSCONFIG_PATH = "/SysConfig/SysConfig.xml";

			private static IDictionary<McxObjectUID, string> ReadSysConfigFromController(int ctrlId, IPAddress ipAddress)
			{
				// A separate Ethernet connection parameter built from the controller type and IP
				// of the configured connection, with delayed initialization.
				JetConnectionParam.Ethernet ethParam = new JetConnectionParam.Ethernet(ctrlId, ipAddress, 0, 2000, DelayedInit: true);

				IJet32Adapter jet32Adapter = null;
				// GetTempFileName creates the file on disk, so the finally block deletes it
				// whether the read succeeds or fails.
				var tmpFilePath = Path.GetTempFileName();
				try {
					jet32Adapter = Jet32Adapter.Get(ethParam);
					jet32Adapter.Connect();
					jet32Adapter.FileSystem.Upload(SYSCONFIG_PATH, new FileInfo(tmpFilePath));

					var moduleNameMap = new Dictionary<McxObjectUID, string>();
					var doc = new XmlDocument();
					doc.Load(tmpFilePath);
					{
						var elAxes = doc.SelectNodes("//MotionControl/Axes/Axis");
						if (elAxes != null) {
							foreach (XmlElement el in elAxes) {
								// Missing attributes give object number -1 and an empty name; a
								// repeated object number makes Add throw, and the catch turns that
								// into a null result.
								var objNo = XmlUtilities.GetValue(el, "@AxisObjNo", -1);
								var name = XmlUtilities.GetValue(el, "@Name", string.Empty);
								moduleNameMap.Add(new McxObjectUID(MCObjectClass.Axis, objNo), name);
							}
						}
					}
					{
						var elTechnoGroups = doc.SelectNodes("//MotionControl/TechnoGroups/Techno");
						if (elTechnoGroups != null) {
							foreach (XmlElement el in elTechnoGroups) {
								var objNo = XmlUtilities.GetValue(el, "@TechnoObjNo", -1);
								var name = XmlUtilities.GetValue(el, "@Name", string.Empty);
								moduleNameMap.Add(new McxObjectUID(MCObjectClass.Techno, objNo), name);
							}
						}
					}
					{
						var elGeoGroups = doc.SelectNodes("//MotionControl/GeoGroups/Geo");
						if (elGeoGroups != null) {
							foreach (XmlElement el in elGeoGroups) {
								var objNo = XmlUtilities.GetValue(el, "@GeoObjNo", -1);
								var name = XmlUtilities.GetValue(el, "@Name", string.Empty);
								moduleNameMap.Add(new McxObjectUID(MCObjectClass.Geo, objNo), name);
							}
						}
					}

					return moduleNameMap;
				}
				catch (Exception ex) {
					// Any failure, from connecting to parsing, is traced and ends in a null
					// return, which GetNameMap treats as the signal to use the hardware
					// configuration.
					System.Diagnostics.Trace.WriteLine(ex.ToString());
				}
				finally {
					// Disconnect runs whenever the adapter was obtained, including after a failed
					// Connect or upload.
					if (jet32Adapter != null) {
						jet32Adapter.Disconnect();
					}
					if (File.Exists(tmpFilePath)) {
						File.Delete(tmpFilePath);
					}
				}

				return null;
			}
			#endregion private
		}
	}
}
