/*
 * Turns one JSON log record from the motion controller into a readable LoggerMessage, with object
 * names taken from the hardware configuration. SetContext must run first: it fills the name map
 * that GetName reads, and codes it lacks fall back to class-ID text. ParseMessage parses the JSON,
 * and CreateMcxLogMessage then converts each raw parameter by its key into display text. Those
 * texts fill the "{*}" placeholders of the main and detail templates in order. For user commands
 * with parameters, the nested classes look up the controller function's parameter descriptions,
 * align them with the sent values and group X/Y/Z or U/V/W triples into vectors.
 */
using Solnolia.Common;
using Solnolia.Common.Hardware;
using Solnolia.Common.LoggerClient;
using Solnolia.Motion.Data;
using Solnolia.Common.DataTypes;
using Solnolia.Motion.McxProxy;
using Solnolia.Motion.Properties;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using static Solnolia.Motion.Data.MCDataItemInfo;

namespace Solnolia.Motion.Logger
{
	/// <summary>
	/// Converts a JSON message with internal codes into a user readable format.
	/// </summary>
	public class McxLoggerMessageParser : ILoggerMessageParser
	{
		#region Fields

		/// <summary>
		/// Mapping McxObjectUID to objects name.
		/// </summary>
		private readonly Dictionary<McxObjectUID, string> _nameMap = [];

		#endregion Fields

		#region Constructors

		#endregion Constructors

		#region Methods

		/// <summary>
		/// Get hardware config and update characteristic data for evaluating JSON messages.
		/// </summary>
		/// <param name="hwConfig">The current hardware config.</param>
		public void SetContext(IHardwareConfiguration hwConfig)
		{
			// Clearing first means a new configuration replaces the old names instead of adding to
			// them; Add throws if the provider yields the same UID twice.
			this._nameMap.Clear();

			foreach (KeyValuePair<McxObjectUID, string> kvp in McxLoggerUtilities.NameMapProvider.GetNameMap(hwConfig))
			{
				this._nameMap.Add(kvp.Key, kvp.Value);
			}
		}

		/// <summary>
		/// Map an object uid to its name.
		/// </summary>
		/// <param name="objUID">The object uid</param>
		/// <returns>The name of the object.</returns>
		private string GetName(McxObjectUID objUID)
		{
			// When an object has no configured name, the result is the upper-cased class name and
			// the ID, for example an axis with ID 5 gives "AXIS-5".
			if (this._nameMap.ContainsKey(objUID))
			{
				return this._nameMap[objUID];
			}

			return $"{Enum.GetName(typeof(MCObjectClass), objUID.Class)?.ToUpperInvariant()}-{objUID.ID}";
		}

		/// <summary>
		/// Converts a JSON string containing Jetsym codes into a user readable LoggerMessage
		/// </summary>
		/// <param name="jsonString">a JSON-String with Jetsym codes</param>
		/// <param name="timeBase">date and time of application start</param>
		/// <returns>a finished message.</returns>
		public LoggerMessage ParseMessage(string jsonString, DateTime timeBase)
		{
			// The flag tells the two failure points apart: false means the JSON itself could not
			// be parsed, true means building the message from parsed data threw.
			bool valid = false;

			try
			{
				McxLoggerMessageJson jsonMsg = McxLoggerMessageJson.Parse(jsonString);
				valid = true;
				return McxLoggerMessageParser.CreateMcxLogMessage(jsonMsg, this.GetName, timeBase);
			}
			catch (Exception ex)
			{
				// Any conversion error inside CreateMcxLogMessage lands here, so a bad parameter
				// yields one Error entry that holds the raw JSON and the exception, stamped with
				// the current time rather than the controller time.
				string jsonErrMsg = valid ? nameof(McxLoggerMessage) : "JSON";
				string logMsgCtx = $"{jsonString}\n{ex}";
				LoggerMessage result = new LoggerMessage(LogLevel.Error, "JSON", $"Invalid {jsonErrMsg}: {ex.Message}", logMsgCtx, DateTime.Now);
				return result;
			}
		}

		private static McxLoggerMessage CreateMcxLogMessage(McxLoggerMessageJson jsonMsg, Func<McxObjectUID, string> getName, DateTime timeBase)
		{
			List<(string paramValue, UpdateState state)> paramValueList = [];
			// Every raw value is turned into display text according to its key; keys not listed
			// keep "<???>", and a value that cannot be converted throws to the catch in
			// ParseMessage.
			foreach ((string paramKey, string paramValueRaw, UpdateState paramState) in jsonMsg.MessageParams)
			{
				string paramValueDisplay = "<???>";
				switch (paramKey)
				{
					case "FloatValue":
						// Invariant formatting keeps the decimal point regardless of the machine's
						// culture.
						paramValueDisplay = System.Convert.ToString(NumberUtilities.ParseDouble(paramValueRaw), NumberFormatInfo.InvariantInfo);
						break;
					case "IntValue": paramValueDisplay = System.Convert.ToString(System.Convert.ToInt32(paramValueRaw)); break;
					case "UIntValue": paramValueDisplay = System.Convert.ToString(System.Convert.ToUInt32(paramValueRaw)); break;
					case "AxisID":
						paramValueDisplay = getName(new McxObjectUID(MCObjectClass.Axis, System.Convert.ToInt32(paramValueRaw)));
						break;
					case "TechnoID":
						paramValueDisplay = getName(new McxObjectUID(MCObjectClass.Techno, System.Convert.ToInt32(paramValueRaw)));
						break;
					case "GeoID":
						paramValueDisplay = getName(new McxObjectUID(MCObjectClass.Geo, System.Convert.ToInt32(paramValueRaw)));
						break;
					case "GroupMemberRole":
						paramValueDisplay = GetMemberRole(System.Convert.ToInt32(paramValueRaw));
						break;
					case "CommandID":
						// The converted value is not kept; the call throws for text that is not an
						// unsigned 32-bit number, which rejects the message before the enum
						// lookup.
						System.Convert.ToUInt32(paramValueRaw);
						paramValueDisplay = McxLoggerMessageParser.GetEnumName<UserCommand>(paramValueRaw);
						break;
					case "ParamFileSuffix":
						int paramNo = System.Convert.ToInt32(paramValueRaw);
						string className = McxLoggerMessageParser.GetEnumName<MCObjectClass>(jsonMsg.Source.Class);
						// The file name is built from the sender's class and ID: for an Axis
						// source with ID 3, suffix 0 gives "MCAxis_3.ini" and suffix 2 gives
						// "MCAxis_3_tmp2.ini".
						paramValueDisplay = (paramNo == 0) ? $"MC{className}_{jsonMsg.Source.ID}.ini" : $"MC{className}_{jsonMsg.Source.ID}_tmp{paramNo}.ini";
						break;
					case "AxisTypeOfMotion":
						paramValueDisplay = McxLoggerMessageParser.GetEnumName<AxisTypeOfMotion>(paramValueRaw);
						break;
					case "OperatingState":
						paramValueDisplay = McxLoggerMessageParser.GetEnumName<OperatingState>(paramValueRaw);
						break;
					case "OperatingMode":
						paramValueDisplay = McxLoggerMessageParser.GetEnumName<OperatingMode>(paramValueRaw);
						break;
					case "SyncState":
						paramValueDisplay = McxLoggerMessageParser.GetEnumName<SyncState>(paramValueRaw);
						break;
					case "AsyncCommand":
						paramValueDisplay = McxLoggerMessageParser.GetEnumName<AsyncCommand>(paramValueRaw);
						break;
					case "AxisParameter":
						paramValueDisplay = McxLoggerMessageParser.GetEnumName<AxisParameter>(paramValueRaw);
						break;
					case "TechnoParameter":
						paramValueDisplay = McxLoggerMessageParser.GetEnumName<TechnoParameter>(paramValueRaw);
						break;

					case "TechnoMemberParameter":
						paramValueDisplay = McxLoggerMessageParser.GetEnumName<TechnoMemberParameter>(paramValueRaw);
						break;

					case "GeoParameter":
						paramValueDisplay = McxLoggerMessageParser.GetEnumName<GeoParameter>(paramValueRaw);
						break;

					case "ErrorID":
						paramValueDisplay = System.Convert.ToString(System.Convert.ToInt32(paramValueRaw));
						break;

					case "ErrorMessageNo":
						int errorNo = System.Convert.ToInt32(paramValueRaw);
						McxErrorDescriptor errorDescriptor = McxErrorDescriptor.Get(errorNo);
						// With no known descriptor the number is zero-padded to five digits, so 42
						// becomes "Error 00042".
						paramValueDisplay = errorDescriptor == null ? $"Error {errorNo:D5}" : errorDescriptor.Message;
						break;

					case "Infinite":
						switch (paramValueRaw)
						{
							case "negative":
								paramValueDisplay = "-∞";
								break;

							case "positive":
								paramValueDisplay = "∞";
								break;

							default:
								paramValueDisplay = "???";
								break;
						}
						break;

					case "Char":
						// The value is a character code, so "65" is shown as "A".
						paramValueDisplay = System.Convert.ToString(System.Convert.ToChar(System.Convert.ToUInt32(paramValueRaw)));
						break;
					case "String":
						paramValueDisplay = System.Convert.ToString(paramValueRaw);
						break;
				}
				paramValueList.Add((paramValueDisplay, paramState));
			}

			McxObjectUID objUID = jsonMsg.Source;
			// For command execution messages, an ID in the first parameter names the object the
			// command targeted, and that object replaces the sender as the message's object UID;
			// an empty parameter list yields a null key and the source stays.
			if (new McxLoggerMessageID[] { McxLoggerMessageID.ExecutingCommand, McxLoggerMessageID.ExecutingCommandFailed }.Contains(jsonMsg.MainMessageID))
			{
				(string key, string value, UpdateState _) p0 = jsonMsg.MessageParams.FirstOrDefault();
				string p0Key = p0.key;
				if (object.Equals("AxisID", p0Key))
				{
					objUID = new McxObjectUID(MCObjectClass.Axis, System.Convert.ToInt32(p0.value));
				}
				else if (object.Equals("TechnoID", p0Key))
				{
					objUID = new McxObjectUID(MCObjectClass.Techno, System.Convert.ToInt32(p0.value));
				}
				else if (object.Equals("GeoID", p0Key))
				{
					objUID = new McxObjectUID(MCObjectClass.Geo, System.Convert.ToInt32(p0.value));
				}
			}

			UserCommandData ucd = null;
			// Parameters here are laid out as object ID, command name, controller function number
			// and then the function arguments, which UserCommandData reads by position.
			if (jsonMsg.DetailMessageID == McxLoggerMessageID.ExecutingCommandWithParams)
			{
				string p0Key = jsonMsg.MessageParams.FirstOrDefault().type;
				MCObjectClass objClass = MCObjectClass.Setup;
				if (object.Equals("AxisID", p0Key))
				{
					objClass = MCObjectClass.Axis;
				}
				else if (object.Equals("TechnoID", p0Key))
				{
					objClass = MCObjectClass.Techno;
				}
				else if (object.Equals("GeoID", p0Key))
				{
					objClass = MCObjectClass.Geo;
				}

				UserCommandData cmd = new UserCommandData(objClass, paramValueList);
				// Only the object ID and command name stay as placeholder values; the remaining
				// raw entries have already been consumed by UserCommandData.
				paramValueList = paramValueList.Take(2).ToList();

				if (!string.IsNullOrEmpty(cmd.McxFunctionName))
				{
					// Placeholders take values in list order, so after the first two come the
					// object ID again, the function name and one aligned block of all arguments.
					paramValueList.Add(paramValueList[0]);
					paramValueList.Add((cmd.McxFunctionName, UpdateState.Undefined));

					if (cmd.McxFunctionParams.Any())
					{
						// Names and values are padded to the longest of each, so with names "Vel"
						// and "Acc" and values "10" and "2" the columns line up as "Vel = 10" and
						// "Acc = 2 ".
						int maxLengthParamName = cmd.McxFunctionParams.Max(p => p.Name.Length);
						int maxLengthParamValue = cmd.McxFunctionParams.Max(p => p.DisplayValue.Length);
						Func<UserCommandParam, string> fct = p =>
						{
							string result = $"   {p.Name.PadRight(maxLengthParamName)} = {p.DisplayValue.PadRight(maxLengthParamValue)}";
							if (!string.IsNullOrEmpty(p.DisplayState))
							{
								result += $"   // {p.DisplayState}";
							}
							return result;
						};

						string parameters = $"\n{string.Join(",\n", cmd.McxFunctionParams.Select(p => fct(p)))}\n";
						paramValueList.Add((parameters, UpdateState.Undefined));
					}
				}

				ucd = cmd;
			}

			string sender = getName(jsonMsg.Source);
			// An owner ID above zero marks the sender as a group member, and the member role and
			// owner name are appended in brackets.
			if (jsonMsg.MemberStatus.Owner.ID > 0)
			{
				McxMemberStatus member = jsonMsg.MemberStatus;
				string ownerName = getName(member.Owner);
				string memberRole = McxLoggerMessageParser.GetMemberRole((int)member.MemberRole);
				string memberStatus = string.Format(Properties.Resources.Logger_Member_Status, memberRole, ownerName);
				sender += " (" + memberStatus + ")";
			}

			string errorPrefix = string.Empty;
			string msg = string.Empty;
			int errorCode = jsonMsg.ErrorCode;
			if (errorCode != 0)
			{
				// The prefix uses the first letter of the level name, so an Error with code 42
				// gives "E0042"; other levels get no prefix but still get the descriptor text.
				string logLevelStr = Enum.GetName(typeof(LogLevel), jsonMsg.Level).Substring(0, 1);
				if (jsonMsg.Level == LogLevel.Error || jsonMsg.Level == LogLevel.Warning)
				{
					errorPrefix = $"{logLevelStr}{Convert.ToInt32(errorCode):D4}";
				}
				McxErrorDescriptor errorDescriptor = McxErrorDescriptor.Get(errorCode);
				msg = (errorDescriptor == null ? $"Error {errorCode:D5}" : errorDescriptor.Message) + " ";
			}

			msg += GetMessage(jsonMsg.MainMessageID, jsonMsg.MainMessageAlt);
			string detail = GetMessage(jsonMsg.DetailMessageID, jsonMsg.DetailMessageAlt);
			// Each pass replaces only the first "{*}" and consumes one value, so values fill the
			// main text left to right and whatever remains goes to the detail text.
			while (msg.Contains("{*}") && paramValueList.Any())
			{
				string paramValue = paramValueList[0].paramValue;
				msg = (new System.Text.RegularExpressions.Regex(Regex.Escape("{*}"))).Replace(msg, paramValue, 1);
				paramValueList.RemoveAt(0);
			}

			while (detail.Contains("{*}") && paramValueList.Any())
			{
				string paramValue = paramValueList[0].paramValue;
				detail = (new System.Text.RegularExpressions.Regex(Regex.Escape("{*}"))).Replace(detail, paramValue, 1);
				paramValueList.RemoveAt(0);
			}

			// Leftover values are tuples, so they are written with their value and state in
			// brackets; with a detail template present they follow a fixed label.
			if (paramValueList.Any())
			{
				if (jsonMsg.DetailMessageID == McxLoggerMessageID.None)
				{
					detail += string.Join(", ", paramValueList) + "\n";
				}
				else
				{
					detail += "\nÜberzählige Parameter: " + string.Join(", ", paramValueList) + "\n";
				}
			}

			// The sender is only named when the source has a positive ID, and the error prefix
			// goes in front of that, giving for example "E0042 - Axis1: text".
			if (jsonMsg.Source.ID > 0)
			{
				msg = sender + ": " + msg;
			}

			if (!string.IsNullOrEmpty(errorPrefix))
			{
				msg = errorPrefix + " - " + msg;
			}

			// A placeholder still present means there were fewer values than the templates expect,
			// which is treated as a fault: the module becomes "JSON" and the raw JSON is attached.
			bool isError = msg.Contains("{*}") || detail.Contains("{*}");
			if (isError || TestSettings.EXTENDED_DETAILS_JSON)
			{
				// For user commands the built detail text is replaced by the debug header, and a
				// parameter count mismatch is flagged at its top.
				if (ucd != null)
				{
					detail = "\n\n========= DEBUG INFO =========\n\n";
					if (ucd.ParameterMismatch)
					{
						detail += "!!!   PARAMETER MISMATCH   !!!\n\n";
					}
				}
				else if (detail.Trim().Length > 0)
				{
					detail += "\n\n========= DEBUG INFO =========\n\n";
				}
				detail += $"JSON:\n\n{jsonMsg.JsonString}";
			}

			string module = isError ? "JSON" : jsonMsg.Module;
			// The controller reports milliseconds since its boot, which are combined with the
			// given time base to get the entry's time.
			DateTime timestamp = McxLoggerUtilities.GetTimeStamp(timeBase, jsonMsg.MillisSinceBoot);
			return new McxLoggerMessage(
				(LogLevel)Enum.ToObject(typeof(LogLevel), jsonMsg.Level), module, objUID, msg ?? string.Empty, detail ?? string.Empty, timestamp)
			{
				UserCmd = ucd,
			};
		}

		/// <summary>
		/// Mapping enum int values to their name, or if not found an explanation.
		/// </summary>
		/// <param name="enumValue">int value of enum</param>
		/// <typeparam name="T">the enum type</typeparam>
		/// <returns>the enum name, if enum int value unknown, a string introducing the error in the enum type.</returns>
		private static string GetEnumName<T>(object enumValue)
		{
			// IsDefined needs a value of the enum's underlying type, so numeric text is converted
			// first; "3" becomes 3, while an undefined 99 for OperatingState gives "OperatingState
			// '99'".
			Type type = typeof(T);

			if (type.GetEnumUnderlyingType() == typeof(int))
			{
				enumValue = Convert.ToInt32(enumValue);
			}
			else if (type.GetEnumUnderlyingType() == typeof(uint))
			{
				enumValue = Convert.ToUInt32(enumValue);
			}

			if (!Enum.IsDefined(type, enumValue))
			{
				return $"{type.Name} '{enumValue}'";
			}

			return Enum.GetName(type, enumValue);
		}

		/// <summary>
		/// Mapping Jetsym message code to their message, or if not found an explanation.
		/// </summary>
		/// <param name="msgID">Jetsym message code of jetsym message</param>
		/// <param name="alternativeMessage">an alternative message for the case that the Jetsym code is unknown</param>
		/// <returns>the message, if Jetsym code unknown, a string introducing the error in text.</returns>
		private static string GetMessage(McxLoggerMessageID msgID, string alternativeMessage)
		{
			// Undefined is never looked up even if it is mapped; the JSON's alternative text is
			// used instead, or a "not found" note when that is null too.
			Dictionary<McxLoggerMessageID, string> msgMap = McxTypes.logMessagesMap;
			if (msgMap.ContainsKey(msgID) && msgID != McxLoggerMessageID.Undefined)
			{
				return msgMap[msgID];
			}
			else
			{
				return alternativeMessage ?? $"<LogMsg {msgID}> not found!";
			}
		}

		/// <summary>
		/// Drops trailing exclamation marks and the "*** ERROR" marker, then trims, so "Speed!!"
		/// becomes "Speed"; null passes through as null.
		/// </summary>
		private static string Cleanup(string s)
		{
			s = s?.TrimEnd(['!']);
			s = s?.Replace("*** ERROR", "").Trim();
			return s;
		}

		/// <summary>
		/// Any failure while converting the role number to text yields "???" rather than failing
		/// the whole message.
		/// </summary>
		private static string GetMemberRole(int roleId)
		{
			try
			{
				return McxEnumToString.ToString((GroupMemberRole)Enum.ToObject(typeof(GroupMemberRole), roleId));
			}
			catch (Exception)
			{
			}

			return "???";
		}

		/// <summary>
		/// Stands in for parameter descriptions the controller data lacks, so that extra sent
		/// values still get a row; its name is "???" and it carries no value info, so no enum name
		/// is resolved for it.
		/// </summary>
		private class DummyParamInfo : IMCParameterInfo
		{
			public DummyParamInfo(int clsID, int fctID, int paramID)
			{
				ClassID = clsID;
				FunctionID = fctID;
				ParameterID = paramID;
			}

			public int ClassID { get; }

			public int FunctionID { get; }

			public int ParameterID { get; }

			public string Name => "???";

			public string ApiName => Name;

			public IValueInfo ValueInfo => null;
		}

		/// <summary>
		/// One controller function argument, with its value ready for display: an enum name is
		/// shown with its number, as in "ON (= 1)", and wildcard states wrap that again, as in "*
		/// (= ON (= 1))".
		/// </summary>
		internal class UserCommandParam
		{
			public UserCommandParam(int index, string name, string value, string enumName, UpdateState state)
			{
				Index = index;
				Name = McxLoggerMessageParser.Cleanup(name);
				Value = value;
				EnumName = enumName;
				State = state;

				string displayValue = Value;
				if (!string.IsNullOrEmpty(EnumName))
				{
					displayValue = $"{EnumName} (= {Value})";
				}

				if (State == UpdateState.AcceptedWildcard || State == UpdateState.RejectedWildcard)
				{
					displayValue = $"* (= {displayValue})";
				}

				DisplayValue = displayValue;
				DisplayState = McxLoggerUtilities.mapUpdateState[State];
			}

			public int Index { get; protected set; }

			public string Name { get; protected set; }

			public string Value { get; protected set; }

			public string EnumName { get; protected set; }

			public UpdateState State { get; protected set; }

			public string DisplayValue { get; protected set; }

			public string DisplayState { get; protected set; }
		}

		/// <summary>
		/// Merges three consecutive arguments into one vector entry; the name loses its last letter
		/// and values are joined, so "PosX", "PosY", "PosZ" with 1, 2, 3 give "Pos" and "(1, 2,
		/// 3)".
		/// </summary>
		internal class UserCommandParam3D : UserCommandParam
		{
			private readonly UserCommandParam _v1;
			private readonly UserCommandParam _v2;
			private readonly UserCommandParam _v3;

			public UserCommandParam3D(UserCommandParam v1, UserCommandParam v2, UserCommandParam v3)
				: base(v1.Index, null, null, null, UpdateState.Undefined)
			{
				this._v1 = v1;
				this._v2 = v2;
				this._v3 = v3;

				this.Index = this._v1.Index;
				this.Name = this._v1.Name.Substring(0, this._v1.Name.Length - 1);
				this.Value = $"({this._v1.Value}, {this._v2.Value}, {this._v3.Value})";
				this.DisplayValue = $"({this._v1.DisplayValue}, {this._v2.DisplayValue}, {this._v3.DisplayValue})";
				// The states are only combined when at least one of the three is non-empty.
				if (!string.IsNullOrEmpty(this._v1.DisplayState + this._v2.DisplayState + this._v3.DisplayState))
				{
					this.DisplayState = $"{this._v1.DisplayState}, {this._v2.DisplayState}, {this._v3.DisplayState}";
				}

				// The group is valid only when the three names are the shared stem plus X, Y, Z in
				// that order, or plus U, V, W.
				if (this._v1.Name.EndsWith("X"))
				{
					this.IsValid = object.Equals(this.Name + "X", this._v1.Name) && object.Equals(this.Name + "Y", this._v2.Name) && object.Equals(this.Name + "Z", this._v3.Name);
				}
				else
				{
					this.IsValid = object.Equals(this.Name + "U", this._v1.Name) && object.Equals(this.Name + "V", this._v2.Name) && object.Equals(this.Name + "W", this._v3.Name);
				}
			}

			internal bool IsValid { get; }

			public (UserCommandParam v1, UserCommandParam v2, UserCommandParam v3) Vector => (this._v1, this._v2, this._v3);
		}

		/// <summary>
		/// Reads the object ID, command name and function number by position from the converted
		/// values, then resolves the function name and its argument list; a missing or negative
		/// function number gives "???" and no arguments.
		/// </summary>
		internal class UserCommandData
		{
			public UserCommandData(MCObjectClass objType, List<(string paramValue, UpdateState state)> paramValueList)
			{
				this.ObjClass = objType;
				this.ObjectID = paramValueList[0].paramValue;
				this.UserCommand = paramValueList[1].paramValue;
				// Values from index 3 on are the function's arguments; a difference between their
				// count and the described parameter count marks a mismatch.
				if (int.TryParse(paramValueList[2].paramValue, out int mcFctNo) && mcFctNo >= 0)
				{
					this.McxFunctionName = GetMcxFunctionName(objType, mcFctNo);
					this.McxFunctionParams = GetMcxFunctionParams(objType, mcFctNo, paramValueList.Skip(3).ToList(), out int paramDelta);
					this.ParameterMismatch = paramDelta != 0;
				}
				else
				{
					this.McxFunctionName = "???";
					this.McxFunctionParams = new List<UserCommandParam>();
					this.ParameterMismatch = false;
				}
			}

			public MCObjectClass ObjClass { get; }

			public string ObjectID { get; }

			public string UserCommand { get; }

			public string McxFunctionName { get; }

			public List<UserCommandParam> McxFunctionParams { get; }

			public bool ParameterMismatch { get; }

			private static string GetMcxFunctionName(MCObjectClass objClass, int mcFctNo)
			{
				// Geo function number 32 is looked up under the descriptions for function 31.
				if (MCObjectClass.Geo == objClass && 32 == mcFctNo)
				{
					// Das ist die einzige inkonsistenz, die mir aufgefallen ist, so hacke ich sie hier weg.
					mcFctNo = 31;
				}

				// The function's own name is the entry with parameter ID 0; First throws if none
				// exists, and that surfaces as an invalid-message entry from ParseMessage.
				return GetName(MCDataItemInfo.Items
					.OfType<IMCParameterInfo>()
					.First(i => i.ClassID == (int)objClass && i.FunctionID == mcFctNo && i.ParameterID == 0));
			}

			private static string GetName(IMCParameterInfo paramInfo)
			{
				// API-style names are used when that test setting is on, falling back to the plain
				// name when the API name is empty.
				string name = TestSettings.USERCMD_DETAILS_API_STYLE ? paramInfo.ApiName : paramInfo.Name;
				if (string.IsNullOrEmpty(name))
				{
					name = paramInfo.Name;
				}

				name = McxLoggerMessageParser.Cleanup(name);
				return name;
			}

			private static List<UserCommandParam> GetMcxFunctionParams(
				MCObjectClass objClass, int mcFctNo, List<(string paramValue, UpdateState state)> paramValueList, out int paramDelta)
			{
				// Only entries with parameter ID above zero describe arguments, and sorting by
				// that ID puts them in the order the values were sent.
				IMCParameterInfo[] paramInfoArray = MCDataItemInfo
						.Items
						.OfType<IMCParameterInfo>()
						.Where(i => i.ClassID == (int)objClass && i.FunctionID == mcFctNo && i.ParameterID > 0)
						.OrderBy(i => i.ParameterID)
						.ToArray();

				// Sonderfall für Funktion 31: Fehlt im Paket genau ein Parameter,
				// wird an der Stelle 1 (Index 0 von den eigentlichen Argumenten) ergänzt.
				if (mcFctNo == 31
					&& paramInfoArray.Count() == paramValueList.Count + 1)
				{
					// Inserting the placeholder makes both counts equal, so for example four
					// descriptions and three values yield no mismatch.
					paramValueList.Insert(0, ("???", UpdateState.Undefined));
				}

				List<IMCParameterInfo> mcxParamInfos = paramInfoArray.ToList();
				List<(string paramValue, UpdateState state)> userCmdParamList = paramValueList.ToList();

				// Both lists are padded to the same length: missing values become "???" and
				// surplus values get DummyParamInfo rows.
				paramDelta = mcxParamInfos.Count - userCmdParamList.Count;
				if (paramDelta > 0)
				{
					for (int i = 0; i < paramDelta; i++)
					{
						userCmdParamList.Add(("???", UpdateState.Undefined));
					}
				}
				else if (paramDelta < 0)
				{
					for (int i = mcxParamInfos.Count; i < userCmdParamList.Count; i++)
					{
						mcxParamInfos.Add(new DummyParamInfo((int)objClass, mcFctNo, i));
					}
				}

				List<UserCommandParam> mcxParams = new List<UserCommandParam>();
				for (int i = 0; i < mcxParamInfos.Count; i++)
				{
					string enumName = null;
					try
					{
						// An argument gets an enum name only when its description names an enum;
						// the number is looked up among that enum's options, and the raw number is
						// used when no option matches.
						string refID = mcxParamInfos[i]?.ValueInfo?.EnumItem?.ID;
						if (!string.IsNullOrEmpty(McxLoggerMessageParser.Cleanup(mcxParamInfos[i]?.ValueInfo?.EnumItem?.Name)))
						{
							int paramNumValue = int.Parse(userCmdParamList[i].paramValue);
							IJetEnumItem refItem = ZenriLixEnums.Get().GetEnumItem(refID);
							if (refItem != null)
							{
								IJetEnumOption refOption = refItem.GetOption(paramNumValue);
								enumName = refOption == null ? System.Convert.ToString(paramNumValue) : refOption.ID;
							}
						}
					}
					catch (Exception)
					{
					}

					UserCommandParam mcxParam = new UserCommandParam(i, GetName(mcxParamInfos[i]), userCmdParamList[i].paramValue, enumName, userCmdParamList[i].state);
					mcxParams.Add(mcxParam);
				}
				mcxParams = PrepareParam3D(mcxParams);
				return mcxParams;
			}

			private static List<UserCommandParam> PrepareParam3D(List<UserCommandParam> paramList)
			{
				List<UserCommandParam> result = new List<UserCommandParam>();
				for (int i = 0; i < paramList.Count; i++)
				{
					string name = paramList[i].Name;
					// The index check guarantees two following entries exist; a valid triple is
					// added once and the loop skips its other two members.
					if (i < paramList.Count - 2
						&& (name.EndsWith("X") || name.EndsWith("U")))
					{
						UserCommandParam v1 = paramList[i];
						UserCommandParam v2 = paramList[i + 1];
						UserCommandParam v3 = paramList[i + 2];

						UserCommandParam3D group = new UserCommandParam3D(v1, v2, v3);
						if (group.IsValid)
						{
							result.Add(group);
							i += 2;
							continue;
						}
					}
					result.Add(paramList[i]);
				}
				return result;
			}
		}
	}

	#endregion Methods
}
