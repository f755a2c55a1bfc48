/*
 * Decodes one logger JSON message into read-only properties in a single pass. Parse constructs the
 * object, and the constructor pulls each field through the inherited JsonUtilities helpers with a
 * fallback, so a missing field gives a default. The event source and the member-status owner
 * become McxObjectUIDs, and the error code is remapped through a fixed table. LogData entries
 * become a list of type, value and update-state tuples.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Solnolia.Motion.McxProxy;

using MemberRole = Solnolia.Motion.McxProxy.GroupMemberRole;
using EventSource = Solnolia.Motion.McxProxy.MCObjectClass;
using MainMsgNo = Solnolia.Motion.McxProxy.McxLoggerMessageID;
using DetailMsgNo = Solnolia.Motion.McxProxy.McxLoggerMessageID;
using MemberStatusOwner = Solnolia.Motion.McxProxy.MCObjectClass;
using Solnolia.Common.LoggerClient;

namespace Solnolia.Motion.Logger
{
	class McxLoggerMessageJson : JsonUtilities
	{
		#region public

		internal string JsonString { get; }

		public long MillisSinceBoot { get; }

		public string Module { get; }

		public LogLevel Level { get; }

		public McxObjectUID Source { get; }

		public McxMemberStatus MemberStatus { get; }

		public int ErrorCode { get; }

		public McxLoggerMessageID MainMessageID { get; }

		public McxLoggerMessageID DetailMessageID { get; }

		public string MainMessageAlt { get; }

		public string DetailMessageAlt { get; }

		/// <summary>
		/// One tuple per LogData entry, in array order; the list is empty when LogData is absent.
		/// </summary>
		public List<(string type, string value, UpdateState state )> MessageParams { get; }

		public static McxLoggerMessageJson Parse(string jsonString)
		{
			return new McxLoggerMessageJson(jsonString);
		}

		#endregion public

		#region private

		McxLoggerMessageJson(string jsonString)
		{
			JsonString = jsonString;
			// Trim strips every leading '[' and trailing ']', so a message wrapped as a
			// one-element array, e.g. "[{...}]", parses as the bare object.
			var jObj = JObject.Parse(jsonString.TrimStart('[').TrimEnd(']'));

			MillisSinceBoot = GetMillisSinceBoot(jObj);
			Module = GetStringValue(jObj, "$", "Module", "<unknown>");
			Level = GetEnumValue(jObj, "$", "Level", LogLevel.Verbose);
			var es = GetEnumValue(jObj, "$.EventSource", "ClassID", EventSource.Setup);
			// A missing EventSource or ObjectID gives -1, so Source is still built, with class
			// Setup when ClassID is missing too.
			var esObj = GetValue(jObj, "$.EventSource", "ObjectID", -1);
			Source = new McxObjectUID(es, esObj);
			var mo = GetEnumValue(jObj, "$.MemberStatus.OwnerObject", "ClassID", MemberStatusOwner.Setup);
			var moid = GetValue(jObj, "$.MemberStatus.OwnerObject", "ObjectID", -1);
			var mr = GetEnumValue(jObj, "$.MemberStatus", "MemberRole", MemberRole.None);
			MemberStatus = new McxMemberStatus(new McxObjectUID(mo, moid), mr);
			ErrorCode = UpdateErrorCode(GetValue(jObj, "$", "ErrorCode", 0));
			MainMessageID = GetEnumValue(jObj, "$", "MainMsgNo", MainMsgNo.Undefined);
			DetailMessageID = GetEnumValue(jObj, "$", "DetailMsgNo", DetailMsgNo.Undefined);
			MainMessageAlt = GetStringValue<string>(jObj, "$", "MainMsg", null);
			DetailMessageAlt = GetStringValue<string>(jObj, "$", "DetailMsg", null);
			// The cast yields null when LogData is absent, and the check below handles that; each
			// array item must be a JSON object for the foreach cast.
			var logData = (JArray)jObj["LogData"];
			var messageParams = new List<(string, string, UpdateState)>();
			if (logData != null) {
				foreach (JObject item in logData) {
					var type = GetStringValue<string>(item, "$", "Type", null);
					var value = GetStringValue<string>(item, "$", "Value", null);
					var state = GetEnumValue(item, "$", "UpdateState", UpdateState.Undefined);
					if (TestSettings.TEST_EXTENDED_PARAM_INFO) {
						// Simulate a variety of update states for testing
						state = (UpdateState)(messageParams.Count % 6);
					}
					messageParams.Add((type, value, state));
				}
			}
			MessageParams = messageParams;
		}

		/// <summary>
		/// Maps selected incoming error codes to replacement codes; codes not listed are kept as
		/// they are.
		/// </summary>
		private static readonly Dictionary<int, int> errCodeUpdate = new Dictionary<int, int> {
			{ 2612, 4006 },
			{ 3403, 3800 },
			{ 5013, 3018 },
			{ 5200, 3200 },
			{ 5201, 3201 },
			{ 5202, 3202 },
			{ 5400, 3400 },
			{ 5401, 3401 },
			{ 5402, 3402 },
			{ 7605, 2705 },
			{ 7606, 2706 },
			{ 7607, 2707 },
			{ 8000, 6000 },
			{ 8001, 6001 },
			{ 9901, 300 },
			{ 9902, 301 },
			{ 9903, 302 },
			{ 9904, 303 },
			{ 9905, 304 },
			{ 9907, 306 },
			{ 9909, 307 },
			{ 9910, 1810 },
			{ 9911, 1811 },
			{ 9912, 1812 },
			{ 9913, 1813 },
			{ 9914, 1814 },
			{ 9915, 1815 },
			{ 9916, 1816 },
			{ 9990, 6207 },
		};

		private static int UpdateErrorCode(int errorCode)
		{
			// Example: 9901 is a key and comes back as 300, while 1234 is not a key and is
			// returned unchanged.
			if (!errCodeUpdate.ContainsKey(errorCode)) {
				return errorCode;
			}
			return errCodeUpdate[errorCode];
		}

		#endregion private

	}
}
