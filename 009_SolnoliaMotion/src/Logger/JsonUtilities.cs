/*
 * Static helpers that read typed values from a Newtonsoft JObject and return a caller-given
 * default instead of failing when the path or property is missing; McxLoggerMessageJson inherits
 * them to decode logger messages.
 */
using System;
using Newtonsoft.Json.Linq;

namespace Solnolia.Motion.Logger
{
	class JsonUtilities
	{
		public static long GetMillisSinceBoot(JObject jsonObj)
		{
			// Stays 0 when the property is missing, and a failed conversion is printed and also
			// leaves 0.
			long millisSinceBoot = 0;
			try {
				if (jsonObj.TryGetValue("MillisSinceBoot", out JToken token)) {
					millisSinceBoot = Convert.ToInt64(token);
				}
			}
			catch (Exception ex) {
				Console.WriteLine(ex);
			}
			return millisSinceBoot;
		}

		public static S GetEnumValue<S>(JObject jsonObj, string path, string name, S defaultValue) where S : Enum
		{
			var token = jsonObj.SelectToken(path);
			if (token == null) {
				return defaultValue;
			}
			// Read as a nullable int so a missing property gives null; Enum.ToObject also accepts
			// numbers with no named member, and these pass through as they are.
			int? value = token.Value<int?>(name);
			if (value.HasValue) {
				return (S)Enum.ToObject(typeof(S), value.Value);
			}
			return defaultValue;
		}

		public static S GetStringValue<S>(JObject jsonObj, string path, string name, S defaultValue) where S : class
		{
			var token = jsonObj.SelectToken(path);
			if (token == null) {
				return defaultValue;
			}
			S value = token.Value<S>(name);
			if (value == null) {
				value = defaultValue;
			}
			return value;
		}

		public static S GetValue<S>(JObject jsonObj, string path, string name, S defaultValue) where S : struct
		{
			var token = jsonObj.SelectToken(path);
			if (token == null) {
				return defaultValue;
			}
			return token.Value<S?>(name).GetValueOrDefault(defaultValue);
		}
	}
}
