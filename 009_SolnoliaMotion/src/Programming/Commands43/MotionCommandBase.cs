/*
 * Shared base for the command generators: the constructor takes the axis name from the wizard
 * command and wraps the hardware configuration. Each subclass's ToMotionAPI then reads
 * WizardCommand.Parameters, a string-to-string dictionary, through the static helpers here.
 * ParameterList builds positional, comma-separated argument lists, leaving a blank slot wherever a
 * parameter is absent or equals the caller's wildcard. It turns enum-typed numbers into member
 * names through GetApiCode, using a catalog obtained from MotionEnums.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Solnolia.Common.Hardware;
using Solnolia.Motion.Data;
using Solnolia.Common.DataTypes;
using Solnolia.Motion.Programming.Commands;

namespace Solnolia.Motion.Programming.Commands43
{
    internal abstract class MotionCommandBase : IMotionCommand
    {
        /// <summary>
        /// The {0} takes a version string, and the text is enclosed in (* *) delimiters.
        /// </summary>
        protected const string REQ_API_VERSION = "(* Motion API v{0} or higher required *)";

        /// <summary>
        /// Set once when the type initializes and shared by every command instance and by
        /// ParameterList.
        /// </summary>
        private static readonly IJetEnums ApiEnums = MotionEnums.Get();

        private readonly HardwareConfigurationWrapper _hardwareConfig;
        private readonly WizardCommand _wizardCommand;
        private readonly string _name;


        // ------------------------------------   Helper classes

        protected class ParameterList
        {
            private readonly StringBuilder _s = new StringBuilder();

            public ParameterList()
            {
                HasValues = false;
            }

            /// <summary>
            /// Values of these five types are copied verbatim, and any other type string is treated
            /// as an enum name for GetApiCode.
            /// </summary>
            private static bool IsBaseType(string type)
            {
                return type.Equals("double")
                       || type.Equals("int")
                       || type.Equals("bool")
                       || type.Equals("pointer")
                       || type.Equals("float");
            }

            /// <summary>
            /// Every item after the first is preceded by ", " so slot positions stay fixed. A null
            /// or empty value becomes a one-space placeholder that leaves HasValues unchanged. For
            /// example, Add("") then Add("5") gives " , 5" with HasValues true.
            /// </summary>
            public void Add(string value)
            {
                if (_s.Length > 0)
                {
                    _s.Append(", ");
                }

                if (string.IsNullOrEmpty(value))
                {
                    value = " ";
                }
                else
                {
                    HasValues = true;
                }

                _s.Append(value);
            }

            /// <summary>
            /// When condition is false the slot is still emitted as a blank, so later arguments
            /// keep their positions.
            /// </summary>
            public void Add(string type, string name, Dictionary<string, string> allParams,
                string wildcard, bool condition)
            {
                if (condition)
                {
                    Add(type, name, allParams, wildcard);
                }
                else
                {
                    Add(" ");
                }
            }

            /// <summary>
            /// An absent key and a value equal to wildcard (ordinal, case-sensitive) both yield a
            /// one-space slot, and only a real value sets HasValues.
            /// </summary>
            public void Add(string type, string name, Dictionary<string, string> allParams, string wildcard)
            {
                if (_s.Length > 0)
                {
                    _s.Append(", ");
                }

                // Any exception, for instance from a null value in the dictionary, is swallowed
                // after the separator was already written, which leaves that slot empty.
                try
                {
                    if (allParams.ContainsKey(name))
                    {
                        var value = allParams[name];
                        if (!value.Equals(wildcard))
                        {
                            HasValues = true;
                            if (IsBaseType(type))
                            {
                                _s.Append(value);
                            }
                            else
                            {
                                // safety: value might be string (like in parameter "ChannelBitNumber")
                                int i;
                                // For type Directions and value "1" this emits
                                // GetApiCode("Directions", 1), while a non-numeric value passes
                                // through unchanged.
                                _s.Append(int.TryParse(value, out i) ? GetApiCode(type, i) : value);
                            }
                        }
                        else
                        {
                            _s.Append(" ");
                        }
                    }
                    else
                    {
                        _s.Append(" ");
                    }
                }
                catch
                {
                    // for debugging
                }
            }

            /// <summary>
            /// Starts false and is only ever set to true, which lets callers skip a call or
            /// assignment whose arguments are all blank.
            /// </summary>
            public bool HasValues { get; private set; }

            public override string ToString()
            {
                return _s.ToString();
            }
        }

        // ------------------------------------   Helpers

        protected static string GetApiCode(string enumName, int value)
        {
            // The option is looked up before the special case, so if that lookup throws, the catch
            // prints the message and returns text such as FeedbackTypes.7. Otherwise FeedbackTypes
            // 7 always becomes FeedbackTypes.HiperfaceSCM70, and a missing option gives cast form,
            // e.g. Directions(9).
            try
            {
                var item = ApiEnums.GetEnumItem(enumName).GetOption(value);
                if (Equals(enumName, "FeedbackTypes") && value == 7)
                {
                    return string.Format("{0}.{1}", enumName, "HiperfaceSCM70");
                }
                return item == null ? string.Format("{0}({1})", enumName, value) : string.Format("{0}.{1}", enumName, item.ID);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                return enumName + "." + value;
            }
        }

        // ------------------------------------   Constructors
        protected internal MotionCommandBase(IHardwareConfiguration hardwareConfig,
            WizardCommand wizardCommand)
        {
            // wizardCommand must not be null, because AxisName is read right away.
            _hardwareConfig = new HardwareConfigurationWrapper(hardwareConfig);
            _wizardCommand = wizardCommand;
            _name = wizardCommand.AxisName;
        }

        // ------------------------------------   IMotionCommand implementation
        public abstract string ToMotionAPI();

        #region Protected interface

        // ------------------------------------   Protected properties
        protected HardwareConfigurationWrapper HardwareConfig
        {
            get { return _hardwareConfig; }
        }

        protected WizardCommand WizardCommand
        {
            get { return _wizardCommand; }
        }

        protected string Name
        {
            get { return _name; }
        }

        // ------------------------------------   Protected methods
        protected static bool IsParameterSet(Dictionary<string, string> param, string name, string wildcard)
        {
            // A present key whose value equals the wildcard counts as unset. Values are expected
            // to be non-null, since Equals is called on them outside any try.
            return param.ContainsKey(name) && !param[name].Equals(wildcard);
        }

        /// <summary>
        /// Missing keys, non-numeric text and values beyond the int range all return defaultValue.
        /// For example, "12" gives 12, but "12.5" or "3000000000" gives the default.
        /// </summary>
        protected static int GetIntParameter(Dictionary<string, string> param, string name, int defaultValue)
        {
            var value = defaultValue;

            try
            {
                if (param.ContainsKey(name))
                {
                    value = int.Parse(param[name]);
                }
            }
            catch
            {
                // for debugging
            }

            return value;
        }

        /// <summary>
        /// bool.Parse accepts True or False in any letter case, so "1" or "yes" falls back to
        /// defaultValue.
        /// </summary>
        protected static bool GetBoolParameter(Dictionary<string, string> param, string name, bool defaultValue)
        {
            var value = defaultValue;

            try
            {
                if (param.ContainsKey(name))
                {
                    value = bool.Parse(param[name]);
                }
            }
            catch
            {
                // for debugging
            }

            return value;
        }

        #endregion
    }
}
