/*
 * Holds sample logger messages as verbatim JSON string constants and turns four of them into
 * LoggerMessage objects. Most constants share one shape: Module, Level, EventSource, MemberStatus,
 * an optional ErrorCode, MainMsgNo, DetailMsgNo and a LogData array of Type/Value pairs. The pairs
 * are ordered, and types repeat and interleave. GetTestLoggerMessages creates parsers, passes the
 * hardware configuration to two of them, and parses four constants with the MCX parser into a
 * list. The constants are compile-time values, so nothing here holds mutable state between calls.
 */
using System;
using System.Collections.Generic;

using Solnolia.Common.Hardware;
using Solnolia.Common.LoggerClient;

namespace Solnolia.Motion.Logger
{
	/// <summary>
	/// Every member except the one static method is a const string. Because of the @ prefix, each
	/// doubled quote inside a literal yields one quote character, and the line breaks and
	/// indentation stay in the value. A leading newline and any whitespace before the closing quote
	/// are therefore part of each string, which JSON readers skip.
	/// </summary>
	internal class TestData
	{
		// hierin aufgenommen bisher originaljsondaten und parametermengen
		public const string jsonString1 = @"
{
""Module"" : ""MCX"",
""Level"" : 2,
""EventSource"" :
{
""ClassID"" : 0,
""ObjectID"" : 0
},
""MemberStatus"" :
{
""OwnerObject"" :
{
""ClassID"" : 0,
""ObjectID"" : 0
},
""MemberRole"" : 0
},
""ErrorCode"" : 0,
""MainMsgNo"" : 1032,
""DetailMsgNo"" : 1034,
""LogData"" :
[

{
""Type"" : ""AxisID"",
""Value"" : 1
},

{
""Type"" : ""CommandID"",
""Value"" : 33
},

{
""Type"" : ""IntValue"",
""Value"" : 5
},

{
""Type"" : ""IntValue"",
""Value"" : 1
},

{
""Type"" : ""FloatValue"",
""Value"" : 111
},

{
""Type"" : ""FloatValue"",
""Value"" : 222
},

{
""Type"" : ""FloatValue"",
""Value"" : 333
},

{
""Type"" : ""FloatValue"",
""Value"" : 444
},

{
""Type"" : ""FloatValue"",
""Value"" : 1.23
}
]
}

            ";

		/// <summary>
		/// Has the same header as jsonString1 but leaves out ErrorCode. LogData is AxisID,
		/// CommandID, two IntValue entries and eight FloatValue entries, the last written in
		/// exponent form (1e+06, that is 1,000,000). The literal ends with a newline before the
		/// closing quote.
		/// </summary>
		public const string jsonString2 = @"
{
""Module"" : ""MCX"",
""Level"" : 2,
""EventSource"" : 
{
""ClassID"" : 0,
""ObjectID"" : 0
},
""MemberStatus"" : 
{
""OwnerObject"" : 
{
""ClassID"" : 0,
""ObjectID"" : 0
},
""MemberRole"" : 0
},
""MainMsgNo"" : 1032,
""DetailMsgNo"" : 1034,
""LogData"" : 
[

{
""Type"" : ""AxisID"",
""Value"" : 24
},

{
""Type"" : ""CommandID"",
""Value"" : 13
},

{
""Type"" : ""IntValue"",
""Value"" : 30
},

{
""Type"" : ""IntValue"",
""Value"" : 0
},

{
""Type"" : ""FloatValue"",
""Value"" : 360
},

{
""Type"" : ""FloatValue"",
""Value"" : 1
},

{
""Type"" : ""FloatValue"",
""Value"" : 1
},

{
""Type"" : ""FloatValue"",
""Value"" : 10000
},

{
""Type"" : ""FloatValue"",
""Value"" : -10000
},

{
""Type"" : ""FloatValue"",
""Value"" : 18000
},

{
""Type"" : ""FloatValue"",
""Value"" : 100000
},

{
""Type"" : ""FloatValue"",
""Value"" : 1e+06
}
]
}
";

		/// <summary>
		/// Uses GeoID instead of AxisID as the first entry and has no ErrorCode. The entry types
		/// are not grouped: four IntValue, four FloatValue, one IntValue, then seven FloatValue.
		/// Any reader of LogData must therefore go by position and Type, not assume that ints come
		/// first.
		/// </summary>
		public const string jsonString3 = @"
{
""Module"" : ""MCX"",
""Level"" : 2,
""EventSource"" :
{
""ClassID"" : 0,
""ObjectID"" : 0
},
""MemberStatus"" :
{
""OwnerObject"" :
{
""ClassID"" : 0,
""ObjectID"" : 0
},
""MemberRole"" : 0
},
""MainMsgNo"" : 1032,
""DetailMsgNo"" : 1034,
""LogData"" :
[

{
""Type"" : ""GeoID"",
""Value"" : 2
},

{
""Type"" : ""CommandID"",
""Value"" : 617
},

{
""Type"" : ""IntValue"",
""Value"" : 6
},

{
""Type"" : ""IntValue"",
""Value"" : 2
},

{
""Type"" : ""IntValue"",
""Value"" : 8
},

{
""Type"" : ""IntValue"",
""Value"" : 1
},

{
""Type"" : ""FloatValue"",
""Value"" : 5.55
},

{
""Type"" : ""FloatValue"",
""Value"" : 20
},

{
""Type"" : ""FloatValue"",
""Value"" : 11
},

{
""Type"" : ""FloatValue"",
""Value"" : 22
},

{
""Type"" : ""IntValue"",
""Value"" : 1
},

{
""Type"" : ""FloatValue"",
""Value"" : 2.22
},

{
""Type"" : ""FloatValue"",
""Value"" : 2.22
},

{
""Type"" : ""FloatValue"",
""Value"" : 3.33
},

{
""Type"" : ""FloatValue"",
""Value"" : 4.44
},

{
""Type"" : ""FloatValue"",
""Value"" : 1
},

{
""Type"" : ""FloatValue"",
""Value"" : 2
},

{
""Type"" : ""FloatValue"",
""Value"" : 3
}
]
}
";

		/// <summary>
		/// Differs from its neighbours in Level 0 and MainMsgNo 1033 instead of 1032, and has the
		/// longest LogData here. Most FloatValue entries are 0, with the non-zero runs 1, 2, 3 and
		/// 77, 88, 99 sitting among them. Reading from a wrong index would show up as one of those
		/// values landing in a different slot of the parsed result.
		/// </summary>
		public const string jsonString4 = @"
{
""Module"" : ""MCX"",
""Level"" : 0,
""EventSource"" :
{
""ClassID"" : 0,
""ObjectID"" : 0
},
""MemberStatus"" :
{
""OwnerObject"" :
{
""ClassID"" : 0,
""ObjectID"" : 0
},
""MemberRole"" : 0
},
""MainMsgNo"" : 1033,
""DetailMsgNo"" : 1034,
""LogData"" :
[

{
""Type"" : ""GeoID"",
""Value"" : 2
},

{
""Type"" : ""CommandID"",
""Value"" : 623
},

{
""Type"" : ""IntValue"",
""Value"" : 8
},

{
""Type"" : ""IntValue"",
""Value"" : 3
},

{
""Type"" : ""IntValue"",
""Value"" : 1
},

{
""Type"" : ""IntValue"",
""Value"" : 1
},

{
""Type"" : ""IntValue"",
""Value"" : 1
},

{
""Type"" : ""IntValue"",
""Value"" : 1
},

{
""Type"" : ""FloatValue"",
""Value"" : 100
},

{
""Type"" : ""FloatValue"",
""Value"" : 10
},

{
""Type"" : ""IntValue"",
""Value"" : 0
},

{
""Type"" : ""FloatValue"",
""Value"" : 5
},

{
""Type"" : ""FloatValue"",
""Value"" : 0
},

{
""Type"" : ""FloatValue"",
""Value"" : 0
},

{
""Type"" : ""FloatValue"",
""Value"" : 0
},

{
""Type"" : ""FloatValue"",
""Value"" : 0
},

{
""Type"" : ""FloatValue"",
""Value"" : 0
},

{
""Type"" : ""FloatValue"",
""Value"" : 0
},

{
""Type"" : ""FloatValue"",
""Value"" : 0
},

{
""Type"" : ""FloatValue"",
""Value"" : 0
},

{
""Type"" : ""FloatValue"",
""Value"" : 0
},

{
""Type"" : ""FloatValue"",
""Value"" : 0
},

{
""Type"" : ""FloatValue"",
""Value"" : 0
},

{
""Type"" : ""FloatValue"",
""Value"" : 1
},

{
""Type"" : ""FloatValue"",
""Value"" : 2
},

{
""Type"" : ""FloatValue"",
""Value"" : 3
},

{
""Type"" : ""FloatValue"",
""Value"" : 0
},

{
""Type"" : ""FloatValue"",
""Value"" : 0
},

{
""Type"" : ""FloatValue"",
""Value"" : 0
},

{
""Type"" : ""FloatValue"",
""Value"" : 0
},

{
""Type"" : ""FloatValue"",
""Value"" : 0
},

{
""Type"" : ""FloatValue"",
""Value"" : 0
},

{
""Type"" : ""FloatValue"",
""Value"" : 0
},

{
""Type"" : ""FloatValue"",
""Value"" : 0
},

{
""Type"" : ""FloatValue"",
""Value"" : 0
},

{
""Type"" : ""FloatValue"",
""Value"" : 0
},

{
""Type"" : ""FloatValue"",
""Value"" : 0
},

{
""Type"" : ""FloatValue"",
""Value"" : 0
},

{
""Type"" : ""FloatValue"",
""Value"" : 0
},

{
""Type"" : ""FloatValue"",
""Value"" : 0
},

{
""Type"" : ""FloatValue"",
""Value"" : 77
},

{
""Type"" : ""FloatValue"",
""Value"" : 88
},

{
""Type"" : ""FloatValue"",
""Value"" : 99
},

{
""Type"" : ""FloatValue"",
""Value"" : 0
},

{
""Type"" : ""FloatValue"",
""Value"" : 0
},

{
""Type"" : ""FloatValue"",
""Value"" : 0
},

{
""Type"" : ""FloatValue"",
""Value"" : 0
},

{
""Type"" : ""FloatValue"",
""Value"" : 0
},

{
""Type"" : ""FloatValue"",
""Value"" : 0
}
]
}

";

		/// <summary>
		/// Is character for character the same as jsonString2 except that Level is 1 instead of 2.
		/// The pair varies only the level while the payload stays fixed.
		/// </summary>
		public const string jsonString5 = @"
{
""Module"" : ""MCX"",
""Level"" : 1,
""EventSource"" : 
{
""ClassID"" : 0,
""ObjectID"" : 0
},
""MemberStatus"" : 
{
""OwnerObject"" : 
{
""ClassID"" : 0,
""ObjectID"" : 0
},
""MemberRole"" : 0
},
""MainMsgNo"" : 1032,
""DetailMsgNo"" : 1034,
""LogData"" : 
[

{
""Type"" : ""AxisID"",
""Value"" : 24
},

{
""Type"" : ""CommandID"",
""Value"" : 13
},

{
""Type"" : ""IntValue"",
""Value"" : 30
},

{
""Type"" : ""IntValue"",
""Value"" : 0
},

{
""Type"" : ""FloatValue"",
""Value"" : 360
},

{
""Type"" : ""FloatValue"",
""Value"" : 1
},

{
""Type"" : ""FloatValue"",
""Value"" : 1
},

{
""Type"" : ""FloatValue"",
""Value"" : 10000
},

{
""Type"" : ""FloatValue"",
""Value"" : -10000
},

{
""Type"" : ""FloatValue"",
""Value"" : 18000
},

{
""Type"" : ""FloatValue"",
""Value"" : 100000
},

{
""Type"" : ""FloatValue"",
""Value"" : 1e+06
}
]
}
";

		/// <summary>
		/// GeoID 4 and CommandID 611 followed by two IntValue entries, with no ErrorCode.
		/// Indentation is uneven and the closing brace sits directly before the closing quote, so
		/// there is no trailing newline. Since JSON ignores whitespace between tokens, the parsed
		/// content does not depend on this layout.
		/// </summary>
		public const string jsonString6 = @"
{
""Module"" : ""MCX"",
    ""Level"" : 2,
    ""EventSource"" : 
    {
        ""ClassID"" : 0,
        ""ObjectID"" : 0
    },
    ""MemberStatus"" : 
    {
        ""OwnerObject"" : 
        {
            ""ClassID"" : 0,
            ""ObjectID"" : 0
        },
        ""MemberRole"" : 0
    },
    ""MainMsgNo"" : 1032,
    ""DetailMsgNo"" : 1034,
    ""LogData"" : 
    [

    {
        ""Type"" : ""GeoID"",
        ""Value"" : 4
    },

    {
    ""Type"" : ""CommandID"",
    ""Value"" : 611
},

{
    ""Type"" : ""IntValue"",
    ""Value"" : 24
},

{
    ""Type"" : ""IntValue"",
    ""Value"" : 65535
}
]
}";
		/// <summary>
		/// Starts with an indented opening brace. Its LogData is short: GeoID 2, CommandID 648, one
		/// IntValue and one FloatValue with two decimals.
		/// </summary>
		public const string jsonString7 = @"
        {
        ""Module"" : ""MCX"",
        ""Level"" : 2,
        ""EventSource"" : 
        {
            ""ClassID"" : 0,
            ""ObjectID"" : 0
        },
    ""MemberStatus"" : 
    {
        ""OwnerObject"" : 
        {
            ""ClassID"" : 0,
            ""ObjectID"" : 0
        },
        ""MemberRole"" : 0
    },
    ""MainMsgNo"" : 1032,
    ""DetailMsgNo"" : 1034,
    ""LogData"" : 
    [

    {
        ""Type"" : ""GeoID"",
        ""Value"" : 2
    },

    {
    ""Type"" : ""CommandID"",
    ""Value"" : 648
},

{
    ""Type"" : ""IntValue"",
    ""Value"" : 32
},

{
    ""Type"" : ""FloatValue"",
    ""Value"" : 33.77
}
]
}";
		/// <summary>
		/// Includes ErrorCode 0 and has a second AxisID entry (value 5) after the first IntValue.
		/// This shows that an AxisID can appear past the first position in LogData. IntValue and
		/// FloatValue entries then alternate irregularly up to the end.
		/// </summary>
		public const string jsonString8 = @"
{
""Module"" : ""MCX"",
""Level"" : 2,
""EventSource"" :
{
""ClassID"" : 0,
""ObjectID"" : 0
},
""MemberStatus"" :
{
""OwnerObject"" :
{
""ClassID"" : 0,
""ObjectID"" : 0
},
""MemberRole"" : 0
},
""ErrorCode"" : 0,
""MainMsgNo"" : 1032,
""DetailMsgNo"" : 1034,
""LogData"" :
[

{
""Type"" : ""AxisID"",
""Value"" : 1
},

{
""Type"" : ""CommandID"",
""Value"" : 29
},

{
""Type"" : ""IntValue"",
""Value"" : 101
},

{
""Type"" : ""AxisID"",
""Value"" : 5
},

{
""Type"" : ""IntValue"",
""Value"" : 3
},

{
""Type"" : ""FloatValue"",
""Value"" : 111
},

{
""Type"" : ""FloatValue"",
""Value"" : 222
},

{
""Type"" : ""FloatValue"",
""Value"" : 3.33
},

{
""Type"" : ""FloatValue"",
""Value"" : 4.44
},

{
""Type"" : ""IntValue"",
""Value"" : 5
},

{
""Type"" : ""FloatValue"",
""Value"" : 1.23
},

{
""Type"" : ""IntValue"",
""Value"" : 2
},

{
""Type"" : ""FloatValue"",
""Value"" : 2.34
}
]
}

            ";

		/// <summary>
		/// GeoID 1 with CommandID 646, the same pair as jsonString25, but the first IntValue here
		/// is 101 where jsonString25 has 16. The payload includes negative decimal floats (-1.11,
		/// -3.33) next to positive ones.
		/// </summary>
		public const string jsonString9 = @"
{
""Module"" : ""MCX"",
""Level"" : 2,
""EventSource"" :
{
""ClassID"" : 0,
""ObjectID"" : 0
},
""MemberStatus"" :
{
""OwnerObject"" :
{
""ClassID"" : 0,
""ObjectID"" : 0
},
""MemberRole"" : 0
},
""ErrorCode"" : 0,
""MainMsgNo"" : 1032,
""DetailMsgNo"" : 1034,
""LogData"" :
[

{
""Type"" : ""GeoID"",
""Value"" : 1
},

{
""Type"" : ""CommandID"",
""Value"" : 646
},

{
""Type"" : ""IntValue"",
""Value"" : 101
},

{
""Type"" : ""IntValue"",
""Value"" : 2
},

{
""Type"" : ""IntValue"",
""Value"" : 1
},

{
""Type"" : ""IntValue"",
""Value"" : 2
},

{
""Type"" : ""FloatValue"",
""Value"" : 111
},

{
""Type"" : ""FloatValue"",
""Value"" : 222
},

{
""Type"" : ""IntValue"",
""Value"" : 3
},

{
""Type"" : ""FloatValue"",
""Value"" : 1.23
},

{
""Type"" : ""FloatValue"",
""Value"" : 4.41
},

{
""Type"" : ""FloatValue"",
""Value"" : 4.42
},

{
""Type"" : ""FloatValue"",
""Value"" : 4.43
},

{
""Type"" : ""FloatValue"",
""Value"" : 1.23
},

{
""Type"" : ""FloatValue"",
""Value"" : 2.34
},

{
""Type"" : ""FloatValue"",
""Value"" : 3.45
},

{
""Type"" : ""FloatValue"",
""Value"" : -1.11
},

{
""Type"" : ""FloatValue"",
""Value"" : 2.22
},

{
""Type"" : ""FloatValue"",
""Value"" : -3.33
}
]
}
";
		/// <summary>
		/// AxisID 1 and CommandID 19 followed by six IntValue entries and no FloatValue at all.
		/// ErrorCode 0 is present.
		/// </summary>
		public const string jsonString10 = @"
{
""Module"" : ""MCX"",
""Level"" : 2,
""EventSource"" :
{
    ""ClassID"" : 0,
    ""ObjectID"" : 0
},
    ""MemberStatus"" :
    {
        ""OwnerObject"" :
        {
            ""ClassID"" : 0,
            ""ObjectID"" : 0
        },
        ""MemberRole"" : 0
    },
    ""ErrorCode"" : 0,
    ""MainMsgNo"" : 1032,
    ""DetailMsgNo"" : 1034,
    ""LogData"" :
    [

    {
        ""Type"" : ""AxisID"",
        ""Value"" : 1
    },

    {
    ""Type"" : ""CommandID"",
    ""Value"" : 19
},

{
    ""Type"" : ""IntValue"",
    ""Value"" : 0
},

{
    ""Type"" : ""IntValue"",
    ""Value"" : 1
},

{
    ""Type"" : ""IntValue"",
    ""Value"" : 11
},

{
    ""Type"" : ""IntValue"",
    ""Value"" : 4
},

{
    ""Type"" : ""IntValue"",
    ""Value"" : 1
},

{
    ""Type"" : ""IntValue"",
    ""Value"" : 2
}
]
}";

		/// <summary>
		/// The first constant here with non-zero EventSource ids (class 1, object 1) and a non-zero
		/// ErrorCode (9903), along with MainMsgNo 1000. LogData has no AxisID or GeoID: a CommandID
		/// is followed by an entry of Type AsyncCommand, a type that no other constant here uses.
		/// </summary>
		public const string jsonString11 = @"
{
""Module"" : ""MCX"",
""Level"" : 1,
""EventSource"" :
{
    ""ClassID"" : 1,
    ""ObjectID"" : 1
},
""MemberStatus"" :
{
    ""OwnerObject"" :
    {
        ""ClassID"" : 1,
        ""ObjectID"" : 0
    },
    ""MemberRole"" : 0
},
""ErrorCode"" : 9903,
""MainMsgNo"" : 1000,
""DetailMsgNo"" : 1800,
""LogData"" :
[

{
    ""Type"" : ""CommandID"",
    ""Value"" : 45
},

{
    ""Type"" : ""AsyncCommand"",
    ""Value"" : 1
}
]
}";

		/// <summary>
		/// Level 0 with ErrorCode 90 and DetailMsgNo 2301. LogData holds a single entry of Type
		/// UIntValue, the only unsigned-typed entry among the MCX constants.
		/// </summary>
		public const string jsonString12 = @"
{
""Module"" : ""MCX"",
""Level"" : 0,
""EventSource"" :
{
    ""ClassID"" : 0,
    ""ObjectID"" : 0
},
    ""MemberStatus"" :
    {
        ""OwnerObject"" :
        {
            ""ClassID"" : 0,
            ""ObjectID"" : 0
        },
        ""MemberRole"" : 0
    },
    ""ErrorCode"" : 90,
    ""MainMsgNo"" : 1000,
    ""DetailMsgNo"" : 2301,
    ""LogData"" :
    [

    {
        ""Type"" : ""UIntValue"",
        ""Value"" : 99
    }
    ]
}
";

		/// <summary>
		/// Has a different shape with Module DM. It carries EventType and lacks EventSource,
		/// MemberStatus and ErrorCode. Both message numbers are 999999, and LogData holds two
		/// DeviceID entries. Colons are column-aligned, which JSON treats as plain whitespace.
		/// </summary>
		public const string jsonString20 = @"
{
    ""Module""      : ""DM"",
    ""Level""       : 0,
    ""EventType""   : 2,
    ""MainMsgNo""   : 999999,
    ""DetailMsgNo"" : 999999,
    ""LogData"" :
    [
        {
            ""Type"" : ""DeviceID"",
            ""Value"" : 1
        },
        {
            ""Type"" : ""DeviceID"",
            ""Value"" : 2
        }
    ]
}
";

		/// <summary>
		/// Also uses the DM shape, with two HexValue entries that differ in form. The first value
		/// is a quoted JSON string. The second is a bare token with mixed-case hex digits and no
		/// quotes.
		/// </summary>
		public const string jsonString21 = @"
{
    ""Module""      : ""DM"",
    ""Level""       : 0,
    ""EventType""   : 2,
    ""MainMsgNo""   : 999999,
    ""DetailMsgNo"" : 999999,
    ""LogData"" :
    [
        {
            ""Type"" : ""HexValue"",
            ""Value"" : ""0x1111""
        },
        {
            ""Type"" : ""HexValue"",
            ""Value"" : 0xdB12f6
        }
    ]
}
";

		/// <summary>
		/// Begins with MillisSinceBoot, given as a quoted string rather than a JSON number. The
		/// rest is the usual MCX shape with GeoID 5, CommandID 650, one IntValue and nine
		/// FloatValue entries (four 100s, then five 0s).
		/// </summary>
		public const string jsonString22 = @"
{
    ""MillisSinceBoot"" : ""176147"",
    ""Module"" : ""MCX"",
    ""Level"" : 2,
    ""EventSource"" : 
    {
        ""ClassID"" : 0,
        ""ObjectID"" : 0
    },
    ""MemberStatus"" : 
    {
        ""OwnerObject"" : 
        {
            ""ClassID"" : 0,
            ""ObjectID"" : 0
        },
        ""MemberRole"" : 0
    },
    ""ErrorCode"" : 0,
    ""MainMsgNo"" : 1032,
    ""DetailMsgNo"" : 1034,
    ""LogData"" : 
    [
        {
            ""Type"" : ""GeoID"",
            ""Value"" : 5
        },
        {
            ""Type"" : ""CommandID"",
            ""Value"" : 650
        },
        {
            ""Type"" : ""IntValue"",
            ""Value"" : 34
        },
        {
            ""Type"" : ""FloatValue"",
            ""Value"" : 100
        },
        {
            ""Type"" : ""FloatValue"",
            ""Value"" : 100
        },
        {
            ""Type"" : ""FloatValue"",
            ""Value"" : 100
        },
        {
            ""Type"" : ""FloatValue"",
            ""Value"" : 100
        },
        {
            ""Type"" : ""FloatValue"",
            ""Value"" : 0
        },
        {
            ""Type"" : ""FloatValue"",
            ""Value"" : 0
        },
        {
            ""Type"" : ""FloatValue"",
            ""Value"" : 0
        },
        {
            ""Type"" : ""FloatValue"",
            ""Value"" : 0
        },        
        {
            ""Type"" : ""FloatValue"",
            ""Value"" : 0
        }
    ]
}
";

		//{"MillisSinceBoot":"2314250","MessageID":"73","ParamData":[2,2,41,1,1,3]}
		public const string jsonString23 = @"
{
    ""MillisSinceBoot"" : ""2314250"",
    ""MessageID"" : ""73"",   
    ""ParamData"" :   [2, 2, 41, 1, 1, 3]
}
";

		/// <summary>
		/// Carries MillisSinceBoot with extra indentation, EventSource object 12, ErrorCode 306,
		/// MainMsgNo 1000 and DetailMsgNo 1018. LogData holds a single AxisParameter entry.
		/// </summary>
		public const string jsonString24 = @"
{
      ""MillisSinceBoot"" : ""39206"",
    ""Module"" : ""MCX"",
    ""Level"" : 1,
    ""EventSource"" : 
    {
        ""ClassID"" : 1,
        ""ObjectID"" : 12
    },
    ""MemberStatus"" : 
    {
        ""OwnerObject"" : 
        {
            ""ClassID"" : 1,
            ""ObjectID"" : 0
        },
        ""MemberRole"" : 0
    },
    ""ErrorCode"" : 306,
    ""MainMsgNo"" : 1000,
    ""DetailMsgNo"" : 1018,
    ""LogData"" : 
    [       
        {
            ""Type"" : ""AxisParameter"",
            ""Value"" : 8400
        }
    ]
}
";

		//{"MillisSinceBoot":"1250142","Module":"MCX","Level":2,"EventSource":{"ClassID":0,"ObjectID":0},"MemberStatus":{"OwnerObject":{"ClassID":0,"ObjectID":0},"MemberRole":0},"ErrorCode":0,"MainMsgNo":1032,"DetailMsgNo":1034,"LogData":[{"Type":"GeoID","Value":1},{"Type":"CommandID","Value":646},{"Type":"IntValue","Value":16},{"Type":"IntValue","Value":1},{"Type":"IntValue","Value":1},{"Type":"IntValue","Value":1},{"Type":"FloatValue","Value":1000},{"Type":"FloatValue","Value":1},{"Type":"IntValue","Value":0},{"Type":"FloatValue","Value":0.1},{"Type":"FloatValue","Value":-56.57},{"Type":"FloatValue","Value":-56.57},{"Type":"FloatValue","Value":70},{"Type":"FloatValue","Value":0},{"Type":"FloatValue","Value":0},{"Type":"FloatValue","Value":0},{"Type":"FloatValue","Value":0},{"Type":"FloatValue","Value":-1},{"Type":"FloatValue","Value":0},{"Type":"FloatValue","Value":1},{"Type":"FloatValue","Value":0},{"Type":"FloatValue","Value":0}]}
		public const string jsonString25 = @"
{
""MillisSinceBoot"" : ""1250142"",
""Module"" : ""MCX"",
""Level"" : 2,
""EventSource"" : 
{
""ClassID"" : 0,
""ObjectID"" : 0
},
""MemberStatus"" : 
{
""OwnerObject"" : 
{
""ClassID"" : 0,
""ObjectID"" : 0
},
""MemberRole"" : 0
},
""ErrorCode"" : 0,
""MainMsgNo"" : 1032,
""DetailMsgNo"" : 1034,
""LogData"" : 
[

{
""Type"" : ""GeoID"",
""Value"" : 1
},

{
""Type"" : ""CommandID"",
""Value"" : 646
},

{
""Type"" : ""IntValue"",
""Value"" : 16
},

{
""Type"" : ""IntValue"",
""Value"" : 1
},

{
""Type"" : ""IntValue"",
""Value"" : 1
},

{
""Type"" : ""IntValue"",
""Value"" : 1
},

{
""Type"" : ""FloatValue"",
""Value"" : 1000
},

{
""Type"" : ""FloatValue"",
""Value"" : 1
},

{
""Type"" : ""IntValue"",
""Value"" : 0
},

{
""Type"" : ""FloatValue"",
""Value"" : 0.1
},

{
""Type"" : ""FloatValue"",
""Value"" : -56.57
},

{
""Type"" : ""FloatValue"",
""Value"" : -56.57
},

{
""Type"" : ""FloatValue"",
""Value"" : 70
},

{
""Type"" : ""FloatValue"",
""Value"" : 0
},

{
""Type"" : ""FloatValue"",
""Value"" : 0
},

{
""Type"" : ""FloatValue"",
""Value"" : 0
},

{
""Type"" : ""FloatValue"",
""Value"" : 0
},

{
""Type"" : ""FloatValue"",
""Value"" : -1
},

{
""Type"" : ""FloatValue"",
""Value"" : 0
},

{
""Type"" : ""FloatValue"",
""Value"" : 1
},

{
""Type"" : ""FloatValue"",
""Value"" : 0
},

{
""Type"" : ""FloatValue"",
""Value"" : 0
}
]


}";

		/// <summary>
		/// Has the same ErrorCode, MainMsgNo and DetailMsgNo as jsonString24, but the MemberStatus
		/// is filled in: OwnerObject class 3, object 1, MemberRole 40. The AxisParameter value also
		/// differs (9228). Comparing the two isolates the effect of the source and owner fields.
		/// </summary>
		public const string jsonString26 = @"
{
""MillisSinceBoot"" : ""123922"",
""Module"" : ""MCX"",
""Level"" : 1,
""EventSource"" : 
{
""ClassID"" : 1,
""ObjectID"" : 1
},
""MemberStatus"" : 
{
""OwnerObject"" : 
{
""ClassID"" : 3,
""ObjectID"" : 1
},
""MemberRole"" : 40
},
""ErrorCode"" : 306,
""MainMsgNo"" : 1000,
""DetailMsgNo"" : 1018,
""LogData"" : 
[

{
""Type"" : ""AxisParameter"",
""Value"" : 9228
}
]
}";

		/// <summary>
		/// The header is identical to jsonString26 except DetailMsgNo 1036. LogData mixes
		/// AxisParameter, an IntValue with the same number, FloatValue, Char, and an Infinite
		/// entry. The Infinite value is the JSON string "positive", not a number, so Value is not
		/// always numeric. This is the first message GetTestLoggerMessages parses.
		/// </summary>
		public const string jsonString27 = @"
{
""MillisSinceBoot"" : ""123922"",
""Module"" : ""MCX"",
""Level"" : 1,
""EventSource"" : 
{
""ClassID"" : 1,
""ObjectID"" : 1
},
""MemberStatus"" : 
{
""OwnerObject"" : 
{
""ClassID"" : 3,
""ObjectID"" : 1
},
""MemberRole"" : 40
},
""ErrorCode"" : 306,
""MainMsgNo"" : 1000,
""DetailMsgNo"" : 1036,
""LogData"" : 
[

{
""Type"" : ""AxisParameter"",
""Value"" : 9228
},

{
""Type"" : ""IntValue"",
""Value"" : 9228
},

{
""Type"" : ""FloatValue"",
""Value"" : 0.123
},

{
""Type"" : ""Char"",
""Value"" : 91
},

{
""Type"" : ""FloatValue"",
""Value"" : 7.77
},

{
""Type"" : ""Infinite"",
""Value"" : ""positive""
},

{
""Type"" : ""Char"",
""Value"" : 41
}

]
}";

		/// <summary>
		/// DetailMsgNo 1037 with GeoParameter 507 followed by an IntValue of the same number. It
		/// has two Char entries, floats, one Infinite "negative" and two consecutive Infinite
		/// "positive" entries. This covers repeated string-valued entries in a row.
		/// GetTestLoggerMessages parses it second.
		/// </summary>
		public const string jsonString28 = @"
{
""MillisSinceBoot"" : ""123922"",
""Module"" : ""MCX"",
""Level"" : 1,
""EventSource"" : 
{
""ClassID"" : 1,
""ObjectID"" : 1
},
""MemberStatus"" : 
{
""OwnerObject"" : 
{
""ClassID"" : 3,
""ObjectID"" : 1
},
""MemberRole"" : 40
},
""ErrorCode"" : 306,
""MainMsgNo"" : 1000,
""DetailMsgNo"" : 1037,
""LogData"" : 
[

{
""Type"" : ""GeoParameter"",
""Value"" : 507
},

{
""Type"" : ""IntValue"",
""Value"" : 507
},

{
""Type"" : ""FloatValue"",
""Value"" : 1.23
},

{
""Type"" : ""FloatValue"",
""Value"" : 2.34
},

{
""Type"" : ""FloatValue"",
""Value"" : 3.45
},

{
""Type"" : ""Char"",
""Value"" : 91
},

{
""Type"" : ""FloatValue"",
""Value"" : 7.77
},

{
""Type"" : ""Infinite"",
""Value"" : ""negative""
},

{
""Type"" : ""FloatValue"",
""Value"" : 55.99
},

{
""Type"" : ""Infinite"",
""Value"" : ""positive""
},

{
""Type"" : ""Infinite"",
""Value"" : ""positive""
},

{
""Type"" : ""FloatValue"",
""Value"" : 765.432
},

{
""Type"" : ""Char"",
""Value"" : 41
}

]
}";

		// <log_msg packet-id="1000">
		//  <mch-status type="logger-msg-mch-status" entity="1"/>
		//  <mch-core type="logger-msg-mch" entity="5" id="2" role="11"/>
		//  <cmd-core type="logger-msg-mch-cmd" entity="320"/>
		//  <result-core type="logger-msg-mch-cmd-result" entity="201"/></log_msg>
		//{"MillisSinceBoot":"261734","Module":"MCX","Level":0,"EventSource":{"ClassID":1,"ObjectID":5},"MemberStatus":{"OwnerObject":{"ClassID":2,"ObjectID":5},"MemberRole":11},"ErrorCode":201,"MainMsgNo":1000,"DetailMsgNo":1702,"LogData":[{"Type":"CommandID","Value":320}]} 
		public const string jsonString29 = @"
{
""MillisSinceBoot"" : ""261734"",
""Module"" : ""MCX"",
""Level"" : 0,
""EventSource"" : 
{
""ClassID"" : 1,
""ObjectID"" : 5
},
""MemberStatus"" : 
{
""OwnerObject"" : 
{
""ClassID"" : 2,
""ObjectID"" : 5
},
""MemberRole"" : 11
},
""ErrorCode"" : 201,
""MainMsgNo"" : 1000,
""DetailMsgNo"" : 1702,
""LogData"" : 
[

{
""Type"" : ""CommandID"",
""Value"" : 320
}
]

}";

		// <log_msg packet-id="1000">
		// <mch-status type="logger-msg-mch-status" entity="1"/>
		// <mch-core type="logger-msg-mch" entity="5" id="2" role="11"/>
		// <cmd-core type="logger-msg-mch-cmd" entity="2"/> <-- aus AxisActor missing
		// <result-core type="logger-msg-mch-cmd-result" entity="904"/>Axis is configured for PDO access only</log_msg>
		//{"MillisSinceBoot":"262745","Module":"MCX","Level":0,"EventSource":{"ClassID":1,"ObjectID":5},"MemberStatus":{"OwnerObject":{"ClassID":2,"ObjectID":5},"MemberRole":11},"ErrorCode":904,"MainMsgNo":1014,"DetailMsgNo":1000,"LogData":[{"Type":"CommandID","Value":2}]}
		public const string jsonString30 = @"
{
""MillisSinceBoot"" : ""262745"",
""Module"" : ""MCX"",
""Level"" : 0,
""EventSource"" : 
{
""ClassID"" : 1,
""ObjectID"" : 5
},
""MemberStatus"" : 
{
""OwnerObject"" : 
{
""ClassID"" : 2,
""ObjectID"" : 5
},
""MemberRole"" : 11
},
""ErrorCode"" : 904,
""MainMsgNo"" : 1014,
""DetailMsgNo"" : 1000,
""LogData"" : 
[

{
""Type"" : ""CommandID"",
""Value"" : 2
}
]

}";

		/// <summary>
		/// Parses jsonString27, jsonString28, jsonString29 and jsonString30 in that order with the
		/// MCX parser and returns the four results. The last two have Level 0, EventSource class 1
		/// object 5, MemberRole 11, a non-zero ErrorCode and a LogData of only a CommandID. The
		/// result therefore covers both long mixed payloads and minimal ones. All parsing happens
		/// during the call, not when the result is enumerated.
		/// </summary>
		public static IEnumerable<LoggerMessage> GetTestLoggerMessages(IHardwareConfiguration hwConfig)
		{
			// Every call creates new parser instances, so no parser state carries over from an
			// earlier call of this method.
			MCLoggerMessageParser mcLoggerParser = new MCLoggerMessageParser();
			McxLoggerMessageParser mcxParser = new McxLoggerMessageParser();
			DevMgrLoggerMessageParser devMgrParser = new DevMgrLoggerMessageParser();
			// The context is set on the two parsers before the collection initializer below runs,
			// because that initializer is where ParseMessage is called. hwConfig is passed on as
			// given, without any check here.
			mcxParser.SetContext(hwConfig);
			devMgrParser.SetContext(hwConfig);
			// The initializer evaluates its elements top to bottom, so list order matches constant
			// order. DateTime.Now is read separately for each call, giving local-time stamps that
			// may differ slightly. If any ParseMessage call throws, the exception leaves this
			// method and no list is returned.
			List<LoggerMessage> msgs = new List<LoggerMessage>()
			{
				mcxParser.ParseMessage(jsonString27, DateTime.Now),
				mcxParser.ParseMessage(jsonString28, DateTime.Now),
				mcxParser.ParseMessage(jsonString29, DateTime.Now),
				mcxParser.ParseMessage(jsonString30, DateTime.Now),
			};
			// The list is already fully built, so enumerating the returned sequence several times
			// yields the same four objects without parsing again.
			return msgs;
		}
	}               
}
