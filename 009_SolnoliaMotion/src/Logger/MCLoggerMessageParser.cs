/*
 * Turns JSON log records from a motion controller into readable logger messages, using two
 * embedded XML catalogues: one of message templates, one of the classes, functions, parameters and
 * values they refer to. The static constructor loads both catalogues once into read-only
 * dictionaries shared by every instance. SetContext fills a per-instance map from object IDs to
 * configured names, and each ParseMessage call reads that map to name objects and to drop some
 * messages. For each record, CreateMcxLogMessage walks the message's parameter definitions in
 * order and uses the raw integer values to fill placeholders in the template. State such as class,
 * object, function and variable carries from one parameter to the next.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Xml;
using Solnolia.Motion.McxProxy;
using Solnolia.Common.DataTypes;
using Solnolia.Common.LoggerClient;
using Solnolia.Common.Hardware;
using Solnolia.Common.DataTypes.Serialization;
using Solnolia.Motion.Data;
using System.Reflection;
using Newtonsoft.Json.Linq;

namespace Solnolia.Motion.Logger
{
    /// <summary>
    /// Stateless apart from the name map. Call SetContext before parsing, because until then the
    /// map is empty and object-related messages are dropped.
    /// </summary>
    public class MCLoggerMessageParser : ILoggerMessageParser
    {
        #region Construction

        public MCLoggerMessageParser()
        { }

        /// <summary>
        /// Rebuilds the name map from the hardware configuration. It clears the map first, so
        /// calling it again replaces the old names rather than merging them, and Add throws if the
        /// provider yields the same key twice.
        /// </summary>
        public void SetContext(IHardwareConfiguration hwConfig)
        {
            _nameMap.Clear();

            var map = McxLoggerUtilities.NameMapProvider.GetNameMap(hwConfig);
            foreach (var pair in map)
            {
                _nameMap.Add(pair.Key, pair.Value);
            }
        }

        /// <summary>
        /// Resolves an object to display text. A configured name from the map wins. Otherwise the
        /// Setup object with ID 0 shows the bare enum name, and any other object shows the
        /// upper-cased class name, a dash and the ID, e.g. an unmapped axis 7 gives the Axis enum
        /// name in capitals followed by "-7".
        /// </summary>
        private string GetName(McxObjectUID objUID)
        {
            if (_nameMap.ContainsKey(objUID))
            {
                return _nameMap[objUID];
            }

            if (objUID.Class == MCObjectClass.Setup && objUID.ID == 0)
            {
                return Enum.GetName(typeof(MCObjectClass), objUID.Class) ?? "";
            }

            return $"{Enum.GetName(typeof(MCObjectClass), objUID.Class)?.ToUpperInvariant()}-{objUID.ID}";
        }

        #endregion Construction

        #region ILoggerMessageParser

        /// <summary>
        /// Any exception while parsing is turned into an Error message with source "JSON" that
        /// carries the raw JSON and the exception text, stamped with DateTime.Now instead of the
        /// time base. A null return means the record was deliberately filtered out by
        /// IgnoreLoggerMessage.
        /// </summary>
        public LoggerMessage ParseMessage(string jsonString, DateTime timeBase)
        {
            try
            {
                return CreateMcxLogMessage(jsonString, GetName, timeBase);
            }

            catch (Exception ex)
            {
                return new LoggerMessage(LogLevel.Error, "JSON", $"Invalid MC Logger data: {ex.Message}", $"{jsonString}\n{ex}", DateTime.Now);
            }
        }

        #endregion ILoggerMessageParser

        #region Implementation

        /// <summary>
        /// Keyed by class and ID. Filled only by SetContext, and read by both GetName overloads and
        /// IgnoreLoggerMessage.
        /// </summary>
        private readonly Dictionary<McxObjectUID, string> _nameMap = new Dictionary<McxObjectUID, string>();

        /// <summary>
        /// The controller reports objects as one flat number: values up to 300 are axes (0 is
        /// Setup, 100 is the global object), 301–600 are technology objects and values above 600
        /// are geometry objects.
        /// </summary>
        private const Int32 nOffsetTec = 300;
        private const Int32 nOffsetGeo = 600;

        /// <summary>
        /// Decodes the flat object number. For example, 605 is above 600 and becomes Geo 5, 305
        /// becomes Techno 5, 100 gives "MC-Global", 0 gives Setup 0 and 7 gives Axis 7. The
        /// comparisons are strict, so the geometry check must come before the technology check.
        /// </summary>
        private string GetName(Int32 iObjectNumber)
        {
            if (iObjectNumber > nOffsetGeo) return GetName(new McxObjectUID(MCObjectClass.Geo, iObjectNumber - nOffsetGeo));
            if (iObjectNumber > nOffsetTec) return GetName(new McxObjectUID(MCObjectClass.Techno, iObjectNumber - nOffsetTec));
            if (iObjectNumber == 100) return "MC-Global";
            var clazz = iObjectNumber == 0 ? MCObjectClass.Setup : MCObjectClass.Axis;
            return GetName(new McxObjectUID(clazz, iObjectNumber));
        }

        /// <summary>
        /// Packs version and sub-version into one comparable number when the sub-version is at most
        /// 1000, e.g. 120 and 5 give 12000005. A larger sub-version is taken to be a complete ID
        /// already and is returned unchanged.
        /// </summary>
        private static Int32 GetVersionID(Int32 iVersion, Int32 iSubVersion)
        {
            if (iSubVersion <= 1000) return iVersion * 100000 + iSubVersion;
            return iSubVersion;
        }

        private static Boolean IsMCLoggerVersionInfoAvailable(Int32 iVersion, Int32 iSubVersion)
        {
            return (GetVersionID(iVersion, iSubVersion) >= 11800183);
        }

        /// <summary>
        /// Unpacks one byte per component, most significant byte first, e.g. 0x01020304 becomes
        /// 1.2.3.4.
        /// </summary>
        private static Version ToVersion(Int32 iVersion)
        {
            Int32 major = (iVersion >> 24) & 0xFF;
            Int32 minor = (iVersion >> 16) & 0xFF;
            Int32 build = (iVersion >> 8) & 0xFF;
            Int32 revision = iVersion & 0xFF;

            return new Version(major, minor, build, revision);
        }

        private static String GetLabel(Int32 id)
        {
            return MotionResources.Strings.GetString(id);
        }

        /// <summary>
        /// McxErrorDescriptor supplies the description text for a numeric controller error code.
        /// </summary>
        private static String GetError(Int32 id)
        {
            return McxErrorDescriptor.Get(id).Message;
        }


        /// <summary>
        /// getName is accepted but lookups below call the GetName methods directly. The indexer on
        /// MSG_LIST throws for an unknown message ID, and that exception reaches ParseMessage and
        /// becomes an error message.
        /// </summary>
        private McxLoggerMessage CreateMcxLogMessage(String jsonString, Func<McxObjectUID, string> getName, DateTime timeBase)
        {
            JObject jm = JObject.Parse(jsonString);
            long millis = JsonUtilities.GetMillisSinceBoot(jm);
            Int32 iMessageID = Convert.ToInt32(jm["MessageID"]);
            JArray valuesList = (JArray)jm["ParamData"];
            Int32 valueCount = valuesList.Count;
            // Each JSON element is cast to Int32, so non-integer entries throw here.
            Int32[] intValues = (valueCount == 0) ? new Int32[0] : valuesList.Select(i => (Int32)i).ToArray();


            // These locals carry state across loop iterations. Later parameters depend on earlier
            // ones (Function needs Class, Variable needs Function and Value), so the order of
            // parameters in the catalogue entry matters.
            Int32 logLevel = 0;
            Int32 iClassNumber = 0;
            Int32 iObjectNumber = 0;
            String displayObjectNumber = "";

            MCMessage mcMessage = MSG_LIST[iMessageID];
            string mcMessageParsed = mcMessage.Name;

            Int32 valueParamNumber = 0;

            Int32 nVariable = -1;
            Int32 nFunction = -1;
            String objectName = string.Empty;
            String valueName = string.Empty;
            String functionName = string.Empty;
            String parameterName = string.Empty;

            // Parameter definitions are numbered from 1 and matched to the value at the same
            // position. Cases that use two values also advance iParamIndex, so the definition for
            // the second value is skipped.
            for (Int32 iParamIndex = 1; iParamIndex <= valueCount; iParamIndex++)
            {
                Int32 iRelativeParam = iParamIndex - 1; // nRelative zeigt auf den wert 
                // Single throws if the message definition has no parameter, or more than one, with
                // this number, which turns the whole record into an error message.
                MCMessageParameter msgParam = mcMessage.GetParameterByIndex(iParamIndex);
                string parameterKey = msgParam.Name;// diesen string durchsuchen

                switch (parameterKey)
                {
                    // "X2" gives at least two upper-case hex digits, e.g. 10 becomes "0x0A" and
                    // 300 becomes "0x12C".
                    case "ToHex":
                        objectName = "0x" + intValues[iRelativeParam++].ToString("X2");
                        break;



                    // A negative code gets no description. The description fills the ReplaceError
                    // placeholder, while objectName keeps the numeric code for the generic Replace
                    // placeholder after the switch.
                    case "Error":
                        Int32 iError = intValues[iRelativeParam++];
                        String error = iError >= 0 ? GetError(iError) : "";
                        String displayError = error;

                        // Replace pattern in Message.

                        try
                        {
                            parameterName = msgParam.ReplaceError;  
                            if (!string.IsNullOrEmpty(parameterName)) 
                            {
                                functionName = parameterName;    
                                mcMessageParsed = mcMessageParsed.Replace(functionName, displayError);
                            }
                        } catch (Exception ex)
                        {
                        }

                        objectName = iError.ToString();

                        break;

                    case "VersionID":
                        Int32 iVersionID = intValues[iRelativeParam++];
                        Int32 iSubVersionID = intValues[iRelativeParam++];
                        iParamIndex++;
                        objectName = "";

                        if (IsMCLoggerVersionInfoAvailable(iVersionID, iSubVersionID))
                        {
                            objectName = "V" + (iVersionID / 100).ToString() + " B" + (iSubVersionID / 100).ToString();
                        }
                        if (iVersionID > 1000)
                            objectName = "V. " + ToVersion(iVersionID).ToString(4);

                        break;

                    // The function is looked up in the class most recently set by a Class or
                    // Object* parameter, which is 0 if none has come yet. GetFunctionByID throws
                    // if the catalogue lacks it.
                    case "Function":
                        nFunction = intValues[iRelativeParam++];

                        var funcdef = CLASS_LIST[iClassNumber].GetFunctionByID(nFunction);
                        objectName = funcdef.Name;

                        // Without a ReplaceFunction placeholder the marker "//" is replaced
                        // instead, so any "//" in the template is removed.
                        functionName = "//";
                        string functionParameterName = "";
                        parameterName = msgParam.ReplaceFunction;
                        if (!string.IsNullOrEmpty(parameterName))
                        {
                            functionName = parameterName;

                            try
                            {
                                var param = funcdef.GetParameterByIndex(0);
                                if (param != null)
                                    functionParameterName = param.Name;
                            }
                            catch { }
                        }
                        
                        mcMessageParsed = mcMessageParsed.Replace(functionName, functionParameterName);

                        // For class 0, some functions actually concern other object kinds. The
                        // number is moved into the Techno or Geo range, or function 91 on object 0
                        // is moved to the global object 100, so that the final name and object
                        // class below come out right. An already-shifted number is left alone.
                        if (iClassNumber == 0)
                        {
                            if (nFunction == 20 ||
                                nFunction == 21 ||
                                nFunction == 22)
                            {
                                if (iObjectNumber <= nOffsetTec)
                                    iObjectNumber += nOffsetTec;
                            }
                            else if (nFunction == 30 ||
                                     nFunction == 31 ||
                                     nFunction == 32 ||
                                     nFunction == 33 ||
                                     nFunction == 34)
                            {
                                if (iObjectNumber <= nOffsetGeo)
                                    iObjectNumber += nOffsetGeo;
                            }
                            else if (nFunction == 91)
                            {
                                if (iObjectNumber == 0)
                                    iObjectNumber = 100;
                            }
                        }

                        break;



                    // Function 91 variables 3 and 7 hold an object number and an error code. Their
                    // Value must come before this parameter, because int.Parse of an empty
                    // valueName throws and fails the whole record.
                    case "Variable":
                        nVariable = intValues[iRelativeParam++];

                        if (iObjectNumber == 100 && nFunction == 91 && nVariable == 3) // MCObj var
                        {
                            valueName = GetName(int.Parse(valueName));
                        }
                        else if (nFunction == 91 && nVariable == 7) // Error var
                        {
                            valueName = GetError(int.Parse(valueName));
                        }

                        try
                        {
                            // A missing function or variable leads to a null or a throw, and both
                            // leave an empty name.
                            objectName = CLASS_LIST[iClassNumber].GetFunctionByID(nFunction).GetParameterByIndex(nVariable).Name;
                        } catch (Exception ex)
                        {
                            objectName = "";
                        }

                        break;

                    // Only remembered here. The Value placeholder is filled after the loop, once
                    // class, function and variable are all known, so that the value can be named.
                    case "Value":
                        valueName = intValues[iRelativeParam++].ToString();
                        valueParamNumber = iParamIndex;
                        break;


                    // Adds the range offset for the current class so that GetName(int) decodes it,
                    // e.g. class 2 and object 4 give 304, which is Techno 4.
                    case "Object":
                        iObjectNumber = intValues[iRelativeParam++];
                        switch (iClassNumber)
                        {
                            case 2:
                                iObjectNumber += nOffsetTec;
                                break;
                            case 3:
                                iObjectNumber += nOffsetGeo;
                                break;
                        }

                        objectName = GetName(iObjectNumber);

                        break;

                    case "ObjectGeo":
                        iClassNumber = 3;
                        iObjectNumber = intValues[iRelativeParam++];
                        iObjectNumber += nOffsetGeo;

                        objectName = GetName(iObjectNumber);
                        break;

                    case "ObjectTechno":
                        iClassNumber = 2;
                        iObjectNumber = intValues[iRelativeParam++];
                        iObjectNumber += nOffsetTec;

                        objectName = GetName(iObjectNumber);
                        break;


                    // The raw level is kept: any value above 1 later forces the message to Error.
                    // The label lookup is offset by the level, and a failed lookup leaves
                    // objectName as it was.
                    case "Level":

                        Int32 iLevel = intValues[iRelativeParam++];
                        logLevel = iLevel;

                        try
                        {
                            objectName = GetLabel(49080 + iLevel);
                        }
                        catch (Exception ex)
                        {
                        }
                        break;

                    case "Class":
                        iClassNumber = intValues[iRelativeParam++];
                        break;

                    // Not substituted into the template. It is appended after the object name in
                    // the final text as " / name".
                    case "AxisID":
                        displayObjectNumber = " / " + GetName(intValues[iRelativeParam++]);
                        break;


                    // Applies only to technology objects with more than four values. Functions 41,
                    // 42 and 44 use two values and skip the next definition.
                    case "Special":

                        if (valueCount <= 4 || iClassNumber != 2)
                            break;

                        switch (nFunction)
                        {
                            case 41:
                                objectName = GetLabel(48900) + ": " + intValues[iRelativeParam++].ToString() + ", " + GetLabel(48901) + ": " + intValues[iRelativeParam].ToString();
                                iParamIndex++;
                                break;
                            case 42:
                                objectName = GetLabel(48900) + ": " + intValues[iRelativeParam++].ToString() + ", " + GetLabel(48902) + ": " + intValues[iRelativeParam].ToString();
                                iParamIndex++;
                                break;
                            case 43:
                                objectName = GetLabel(48900) + ": " + intValues[iRelativeParam++].ToString();
                                break;
                            case 44:
                                var retVals = new string[] { "", GetLabel(48903), GetLabel(48904), GetLabel(48905), GetLabel(48906) };
                                // The second value indexes the five-entry array, so a value
                                // outside 0–4 throws an IndexOutOfRangeException and the whole
                                // record becomes an error message.
                                objectName = GetLabel(48900) + ": " + intValues[iRelativeParam++].ToString() + ", " + retVals[intValues[iRelativeParam]]; //retVal1-4
                                iParamIndex++;
                                break;
                            default:
                                objectName = "";
                                iRelativeParam++;
                                break;
                        }
                        break;


                    // Unbekannter/Willkürlicher Parameter
                    case "Default":
                    case "Call":
                    case "Task":
                    case "Module":
                        objectName = intValues[iRelativeParam++].ToString();
                        break;

                }

                // Every parameter except Value fills its generic placeholder with objectName.
                // Cases that do not set objectName, such as Class and AxisID, leave the text from
                // the previous parameter in place.
                try
                {
                    if (parameterKey != "Value")
                    {
                        parameterName = msgParam.Replace;
                        if (!string.IsNullOrEmpty(parameterName)) 
                        {
                            functionName = parameterName;    
                            mcMessageParsed = mcMessageParsed.Replace(functionName, objectName);
                        }
                    }
                }
                catch (Exception ex)
                {
                }

            }

            // Index 0 means no Value parameter, since definitions start at 1. The value's
            // catalogue name is used when class, function, variable and value all resolve.
            // Otherwise the raw number is inserted.
            if (valueParamNumber != 0) //Value Parameter
            {
                try
                {
                    functionName = mcMessage.GetParameterByIndex(valueParamNumber).Replace;
                    objectName = CLASS_LIST[iClassNumber].GetFunctionByID(nFunction).GetParameterByIndex(nVariable).GetValueByID(int.Parse(valueName)).Name;
                    mcMessageParsed = mcMessageParsed.Replace(functionName, objectName);
                }
                catch (Exception ex)
                {
                    mcMessageParsed = mcMessageParsed.Replace(functionName, valueName);
                }
            }


            // Converts the milliseconds-since-boot count from the record into an absolute time
            // relative to timeBase.
            DateTime ts = McxLoggerUtilities.GetTimeStamp(timeBase, millis);
            // Uses iObjectNumber after any shift made by a Function parameter, so the name can
            // differ from the text inserted earlier.
            String name = GetName(iObjectNumber) + displayObjectNumber;

            LogLevel loggerLogLevel = logLevel > 1 ? LogLevel.Error : mcMessage.Level;
            // Class 0 records get their class from the message ID table. The ID is reduced modulo
            // 300, e.g. 605 becomes 5, 305 becomes 5, and 100 stays 100.
            McxObjectUID mcObjUid = new McxObjectUID(iClassNumber == 0 ? GetObjectClassForMessage(iMessageID) : (MCObjectClass)iClassNumber,
                                                     iObjectNumber % nOffsetTec);

            var msg = new McxLoggerMessage(loggerLogLevel, "MCX", mcObjUid, $"{name}: {mcMessageParsed}".Trim(), string.Empty, ts);

            if (IgnoreLoggerMessage(mcObjUid, iMessageID))
                msg = null;

            return msg;
        }


        /// <summary>
        /// Builds "catalogue name (XML option name)" for a value. Function 91 variables above 70
        /// are folded back by 70, e.g. class 1, function 91, variable 75 and value 2 look up
        /// variable 5 under the ID "MC019105". Any failure, or both names being null, returns the
        /// original text.
        /// </summary>
        private string GetValue(Int32 iClassNumber, Int32 iFunctionNumber, Int32 iVariableNumber, string sValue)
        {
            if (iFunctionNumber == 91 && iVariableNumber > 70) // x-Format
            {
                iVariableNumber -= 70;
            }

            try
            {
                int valueID = int.Parse(sValue);
                string valueName = CLASS_LIST[iClassNumber]?.GetFunctionByID(iFunctionNumber)?.GetParameterByIndex(iVariableNumber)?.GetValueByID(valueID)?.Name;
                string id = $"MC{iClassNumber:00}{iFunctionNumber:00}{iVariableNumber:00}";
                string xmlOptionName = MCDataItemInfo.Items.SingleOrDefault(i => Equals(i.ID, id))?.ValueInfo?.EnumItem?.GetOption(valueID)?.Name;

                if (valueName != null || xmlOptionName != null)
                {
                    return valueName + " (" + xmlOptionName + ")";
                }
            }
            catch (Exception ex)
            {
            }

            return sValue;
        }


        /// <summary>
        /// Setup object 0 is always kept. Messages 9–14 and 40 are dropped when their object has no
        /// configured name, which hides reports about objects that are not in the hardware
        /// configuration.
        /// </summary>
        private bool IgnoreLoggerMessage(McxObjectUID mcObjUid, int messageID)
        {
            if (mcObjUid.Class == MCObjectClass.Setup && mcObjUid.ID == 0)
                return false;

            return ((9 <= messageID && messageID <= 14) || messageID == 40) && !_nameMap.ContainsKey(mcObjUid);
        }

        /// <summary>
        /// Only IDs 9–17 map to Axis, Techno or Geo. Every other ID, including those not listed,
        /// falls to Setup.
        /// </summary>
        private static MCObjectClass GetObjectClassForMessage(int messageID)
        {
            switch (messageID)
            {
                default:
                case 0:
                case 1:
                case 2:
                case 3:
                case 4:
                case 5:
                case 6:
                case 7:
                case 8:
                case 18:
                case 19:
                case 20:
                case 21:
                case 22:
                case 23:
                case 24:
                case 46:
                case 47:
                case 48:
                case 100:
                case 101:
                case 102:
                case 103:
                    return MCObjectClass.Setup;

                case 9:
                case 10:
                case 15:
                    return MCObjectClass.Axis;

                case 11:
                case 12:
                case 16:
                    return MCObjectClass.Techno;

                case 13:
                case 14:
                case 17:
                    return MCObjectClass.Geo;

                case 30:
                case 31:
                case 32:
                case 33:
                case 34:
                case 40:
                case 41:
                case 42:
                case 43:
                case 56:
                case 57:
                case 70:
                case 71:
                case 72:
                case 73:
                case 74:
                case 80:
                case 81:
                case 82:
                case 83:
                case 84:
                case 90:
                    return MCObjectClass.Setup;

                case 25:
                case 26:
                case 27:
                case 28:
                case 29:
                case 35:
                case 36:
                case 37:
                case 38:
                case 39:
                case 44:
                case 45:
                case 49:
                case 50:
                case 51:
                case 52:
                case 53:
                case 54:
                case 55:
                case 58:
                case 59:
                case 60:
                case 61:
                case 62:
                case 63:
                case 64:
                case 65:
                case 66:
                case 67:
                case 68:
                case 69:
                case 75:
                case 76:
                case 77:
                case 78:
                case 79:
                case 85:
                case 86:
                case 87:
                case 88:
                case 89:
                case 91:
                case 92:
                case 93:
                case 94:
                case 95:
                case 96:
                case 97:
                case 98:
                case 99:
                    return MCObjectClass.Setup;
            }
        }

        /// <summary>
        /// Runs once per process before first use. A missing resource, or a duplicate class or
        /// message ID (Dictionary.Add throws), raises a TypeInitializationException and leaves the
        /// parser unusable.
        /// </summary>
        static MCLoggerMessageParser()
        {
            Assembly asm = Assembly.GetExecutingAssembly();
            string sMCLoggerMessagesFullName = typeof(MCLoggerMessageParser).Namespace + ".MCLoggerMessages.xml";
            XmlDocument xmlFile = new XmlDocument();
            xmlFile.Load(XmlUtilities.GetStream("MCLoggerMessages.xml", asm, sMCLoggerMessagesFullName));

            string sMCLoggerFunctionsFullName = typeof(MCLoggerMessageParser).Namespace + ".MCLoggerFunctions.xml";
            XmlDocument xmlFctFile = new XmlDocument();
            xmlFctFile.Load(XmlUtilities.GetStream("MCLoggerFunctions.xml", asm, sMCLoggerFunctionsFullName));

            Dictionary<int, MCClass> classList = new Dictionary<int, MCClass>();
            foreach (XmlNode classNode in xmlFctFile.SelectNodes("/Classes/Class"))
            {
                MCClass mcClass = new MCClass(classNode);
                classList.Add(mcClass.ID, mcClass);
            }
            CLASS_LIST = new ReadOnlyDictionary<int, MCClass>(classList);

            Dictionary<int, MCMessage> messageList = new Dictionary<int, MCMessage>();
            foreach (XmlNode messageNode in xmlFile.SelectNodes("/Messages/Message"))
            {
                MCMessage mcClass = new MCMessage(messageNode);
                messageList.Add(mcClass.ID, mcClass);
            }
            MSG_LIST = new ReadOnlyDictionary<int, MCMessage>(messageList);
        }



        #region Nested Type: MCFunctionParameterValue

        /// <summary>
        /// One named value of a function parameter, read from a Value node. An ID of -1 means the
        /// node had no VID.
        /// </summary>
        private class MCFunctionParameterValue
        {
            public MCFunctionParameterValue(XmlNode node)
            {
                ID = XmlUtilities.GetValue(node, "./VID", -1);
                DefaultName = XmlUtilities.GetValue(node, "./VName", "");
                Label = XmlUtilities.GetValue(node, "./VLabel", -1);
            }

            public int ID { get; private set; }

            private string DefaultName { get; set; }

            private int Label { get; set; }

            /// <summary>
            /// Prefers the localised resource string when a label number is present, otherwise the
            /// name given in the XML.
            /// </summary>
            public string Name
            {
                get
                {
                    // Wenn es ein Label gibt, versuche den Namen da raus zu bekommen
                    if (this.Label != -1)
                    {
                        return MotionResources.Strings.GetString(this.Label);
                    }
                    // Ansonsten nehme den Namnen, der in der Message.xml steht
                    else
                    {
                        return DefaultName;
                    }
                }
            }
        }

        #endregion

        #region Nested Type: MCFunctionParameter

        /// <summary>
        /// A function parameter, or variable, with its optional list of named values.
        /// </summary>
        private class MCFunctionParameter
        {
            public MCFunctionParameter(XmlNode node)
            {
                ID = XmlUtilities.GetValue(node, "./ID", -1);

                DefaultName = XmlUtilities.GetValue(node, "./PName", "");
                Label = XmlUtilities.GetValue(node, "./Label", -1);

                List<MCFunctionParameterValue> lParams = new List<MCFunctionParameterValue>();
                XmlNodeList valueArr = node.SelectNodes("./Values/Value");
                if (valueArr != null)
                {
                    foreach (XmlNode valueNode in valueArr)
                    {
                        MCFunctionParameterValue mcClass = new MCFunctionParameterValue(valueNode);
                        lParams.Add(mcClass);
                    }
                }
                Values = lParams.AsReadOnly();
            }

            public int ID { get; private set; }

            private string DefaultName { get; set; }

            private int Label { get; set; }

            public string Name
            {
                get
                {
                    // Wenn es ein Label gibt, versuche den Namen da raus zu bekommen
                    if (this.Label != -1)
                    {
                        return MotionResources.Strings.GetString(this.Label);
                    }
                    // Ansonsten nehme den Namnen, der in der Message.xml steht
                    else
                    {
                        return DefaultName;
                    }
                }
            }

            public IList<MCFunctionParameterValue> Values { get; private set; }

            /// <summary>
            /// Returns null when no value has this ID. Callers rely on that null to fall back to
            /// raw numbers.
            /// </summary>
            public MCFunctionParameterValue GetValueByID(int index)
            {
                return Values.FirstOrDefault(p => p.ID == index);
            }
        }

        #endregion

        #region Nested Type: MCFunction

        /// <summary>
        /// A controller function identified by its FNumber, with its parameters.
        /// </summary>
        private class MCFunction
        {
            public MCFunction(XmlNode node)
            {
                Number = XmlUtilities.GetValue(node, "./FNumber", -1);
                Name = XmlUtilities.GetValue(node, "./FName", "");

                List<MCFunctionParameter> lParams = new List<MCFunctionParameter>();
                XmlNodeList parameterArr = node.SelectNodes("./Parameters/Parameter");
                if (parameterArr != null)
                {
                    foreach (XmlNode parameterNode in parameterArr)
                    {
                        MCFunctionParameter mcClass = new MCFunctionParameter(parameterNode);
                        lParams.Add(mcClass);
                    }
                }
                Parameters = lParams.AsReadOnly();
            }

            public int Number { get; private set; }

            public string Name { get; private set; }

            public IList<MCFunctionParameter> Parameters { get; private set; }

            /// <summary>
            /// Matches on the parameter's ID, not its position in the list, and returns null when
            /// there is no match.
            /// </summary>
            public MCFunctionParameter GetParameterByIndex(int index)
            {
                return Parameters.FirstOrDefault(p => p.ID == index);
            }

        }

        #endregion

        #region Nested Type: MCClass

        /// <summary>
        /// One object class from the functions catalogue, keyed by CNumber in CLASS_LIST.
        /// </summary>
        private class MCClass
        {
            public MCClass(XmlNode node)
            {
                ID = XmlUtilities.GetValue(node, "./CNumber", -1);
                List<MCFunction> lFunctions = new List<MCFunction>();
                XmlNodeList functionArr = node.SelectNodes("./Functions/Function");
                if (functionArr != null)
                {
                    foreach (XmlNode functionNode in functionArr)
                    {
                        MCFunction mcClass = new MCFunction(functionNode);
                        lFunctions.Add(mcClass);
                    }
                }
                Functions = lFunctions.AsReadOnly();
            }

            public int ID { get; private set; }

            public string Name
            {
                get
                {
                    switch (this.ID)
                    {
                        case 0:
                            return "Setup";
                        case 1:
                            return "Axis";
                        case 2:
                            return "Tec";
                        case 3:
                            return "Geo";
                        default:
                            return "<unknown>";
                    }
                }
            }

            public IList<MCFunction> Functions { get; private set; }


            /// <summary>
            /// Unlike the parameter lookups, Single throws when the function is missing or defined
            /// twice. Callers either catch that or let it fail the whole record.
            /// </summary>
            public MCFunction GetFunctionByID(int fctID)
            {
                return Functions.Single(f => f.Number == fctID);
            }
        }

        #endregion

        #region Nested Type: MCMessageParameter

        /// <summary>
        /// One slot of a message template. Name selects the case in CreateMcxLogMessage, and the
        /// three Replace* values are placeholder texts that are null when absent.
        /// </summary>
        private class MCMessageParameter
        {
            public MCMessageParameter(XmlNode node)
            {
                ID = XmlUtilities.GetValue(node, "./Para", -1);
                Name = XmlUtilities.GetValue(node, "./ParaName", "");   
                Replace = XmlUtilities.GetValue(node, "./Replace", (string) null); 
                ReplaceError = XmlUtilities.GetValue(node, "./ReplaceError", (string) null);
                ReplaceFunction = XmlUtilities.GetValue(node, "./ReplaceFunction", (string) null);
            }

            public int ID { get; private set; }

            public string Name { get; private set; }

            public string Replace { get; private set; }

            public string ReplaceError { get; private set; }

            public string ReplaceFunction { get; private set; }
        }

        #endregion

        #region Nested Type: MCMessage

        /// <summary>
        /// One message template. The level attribute defaults to Warning, and Param child nodes
        /// define the parameters in order of their Para number.
        /// </summary>
        private class MCMessage
        {
            public MCMessage(XmlNode node)
            {
                Level = XmlUtilities.GetValue<LogLevel>(node, "@level", LogLevel.Warning);
                ID = XmlUtilities.GetValue(node, "./ID", -1);
                DefaultName = XmlUtilities.GetValue(node, "./MName", "");
                LabelNo = XmlUtilities.GetValue(node, "./Label", -1);

                List<MCMessageParameter> lParams = new List<MCMessageParameter>();
                XmlNodeList idArr = node.SelectNodes("./Param");
                if (idArr != null)
                {
                    foreach (XmlNode idNode in idArr)
                    {
                        MCMessageParameter mcClass = new MCMessageParameter(idNode);
                        lParams.Add(mcClass);
                    }
                }
                Parameters = lParams.AsReadOnly();
            }

            public int ID { get; }

            public LogLevel Level { get; }

            private string DefaultName { get; }

            private int LabelNo { get; }

            public string Name
            {
                get
                {
                    if (LabelNo != -1)
                    {
                        return MotionResources.Strings.GetString(LabelNo);
                    }
                    return DefaultName;
                }
            }

            public IList<MCMessageParameter> Parameters { get; private set; }

            /// <summary>
            /// Throws on a missing or duplicate parameter number, and that exception fails the
            /// whole record.
            /// </summary>
            public MCMessageParameter GetParameterByIndex(int index)
            {
                return Parameters.Single(p => p.ID == index);
            }
        }

        #endregion

        /// <summary>
        /// Filled once by the static constructor and shared read-only by all instances. Lookups by
        /// a missing key throw.
        /// </summary>
        private static readonly IReadOnlyDictionary<int, MCClass> CLASS_LIST;
        private static readonly IReadOnlyDictionary<int, MCMessage> MSG_LIST;



        #endregion
    }
}
