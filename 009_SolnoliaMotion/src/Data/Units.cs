/*
 * Converts unit strings into localized display text and supplies factors for scaling motion values
 * into fixed base units. A static constructor fills a shared map from unit abbreviations and
 * bracketed placeholders to localized resource strings, then fills six scaling tables whose keys
 * are option names of the motion unit enums. GetUnit for a module and data item copies the shared
 * map, adds placeholder entries chosen by the kind of module and its configured units, and then
 * resolves the item's unit through that copy. The private GetUnit resolves an enum option to its
 * name, and the same names serve as keys in the scaling tables, so display text and scaling
 * lookups use the same strings.
 */
#region

using System.Linq;
using Solnolia.Common.DataTypes;
using System.Collections.Generic;
using Solnolia.Common.Hardware;

#endregion

namespace Solnolia.Motion.Data
{
    public class Units
    {
        #region Constants

        /// <summary>
        /// Filled only by the static constructor and never changed after that; GetUnit(IJetModule,
        /// IJetDataItemInfo) adds its per-module entries to a copy, so they do not carry over
        /// between calls.
        /// </summary>
        private static readonly Dictionary<string, string> defaultMap = new Dictionary<string, string>();
        private static readonly IJetResourceManager resources = MotionResources.Strings;

        #endregion

        #region CTOR

        /// <summary>
        /// All static field initializers, including the scaling dictionaries declared further down,
        /// run before this body, so both Init methods find their dictionaries already created.
        /// </summary>
        static Units()
        {
            InitUnitMap();
            InitScalingFactorMap();
        }

        #endregion

        #region Static Members

        /// <summary>
        /// Keys are case-sensitive, so "nm" and "Nm" are separate entries with different resource
        /// strings. Add throws on a repeated key, which would make the type initializer fail.
        /// "A/rps" maps to itself so that the override in GetUnit(IJetModule, IJetDataItemInfo)
        /// still finds it in the map.
        /// </summary>
        private static void InitUnitMap()
        {
            defaultMap.Add("°el", resources.GetString((int)Strings_DataTypesUomEnum.Degree));
            defaultMap.Add("°mech", resources.GetString((int)Strings_DataTypesUomEnum.Degree));
            defaultMap.Add("nm", resources.GetString((int)Strings_DataTypesUomEnum.NewtonMeters));
            defaultMap.Add("rpm", resources.GetString((int)Strings_DataTypesUomEnum.RPM));
            defaultMap.Add("kgcm²", resources.GetString((int)Strings_DataTypesUomEnum.KilogramCentimeterSquared));
            defaultMap.Add("VDC", resources.GetString((int)Strings_DataTypesUomEnum.DCVolts));
            defaultMap.Add("A", resources.GetString((int)Strings_DataTypesUomEnum.AmperesPeak));
            defaultMap.Add("Arms", resources.GetString((int)Strings_DataTypesUomEnum.AmperesRms));
            defaultMap.Add("Nm/A", resources.GetString((int)Strings_DataTypesUomEnum.NewtonMetersPerAmpere));
            defaultMap.Add("V", resources.GetString((int)Strings_DataTypesUomEnum.VoltsPeak));
            defaultMap.Add("V=", resources.GetString((int)Strings_DataTypesUomEnum.VoltsPeak));
            defaultMap.Add("Vrms", resources.GetString((int)Strings_DataTypesUomEnum.VoltsRms));
            defaultMap.Add("kHz", resources.GetString((int)Strings_DataTypesUomEnum.Kilohertz));
            defaultMap.Add("V/1000", resources.GetString((int)Strings_DataTypesUomEnum.VoltsPeakPerKilo));
            defaultMap.Add("Vrms/krpm", resources.GetString((int)Strings_DataTypesUomEnum.VoltsRmsPerKiloRpm));
            defaultMap.Add("Nm/krpm", resources.GetString((int)Strings_DataTypesUomEnum.NewtonMetersPerKiloRpm));
            defaultMap.Add("°C", resources.GetString((int)Strings_DataTypesUomEnum.DegreeCelcius));
            defaultMap.Add("ms", resources.GetString((int)Strings_DataTypesUomEnum.Milliseconds));
            defaultMap.Add("s", resources.GetString((int)Strings_DataTypesUomEnum.Seconds));
            defaultMap.Add("mH", resources.GetString((int)Strings_DataTypesUomEnum.Millihenry));
            defaultMap.Add("Ohm", resources.GetString((int)Strings_DataTypesUomEnum.Ohms));
            defaultMap.Add("Nm", resources.GetString((int)Strings_DataTypesUomEnum.NewtonMeterPEAK));
            defaultMap.Add("%", resources.GetString((int)Strings_DataTypesUomEnum.Percent));
            defaultMap.Add("rev", resources.GetString((int)Strings_DataTypesUomEnum.Rev));
            defaultMap.Add("mm/rev", resources.GetString((int)Strings_DataTypesUomEnum.MmPerRev));
            defaultMap.Add("inc/rev", resources.GetString((int)Strings_DataTypesUomEnum.IncPerRev));
            defaultMap.Add("[Gear]", resources.GetString((int)Strings_DataTypesUomEnum.Rev));
            defaultMap.Add("[Current]", resources.GetString((int)Strings_DataTypesUomEnum.AmperesRms));
            defaultMap.Add("[Torque]", resources.GetString((int)Strings_DataTypesUomEnum.NewtonMeterPEAK));
            defaultMap.Add("A/rps", "A/rps");
        }

        /// <summary>
        /// An unknown unit comes back unchanged, so the result falls back to the raw abbreviation
        /// rather than failing.
        /// </summary>
        public static string GetUnit(string unit)
        {
            return defaultMap.ContainsKey(unit) ? defaultMap[unit] : unit;
        }

        /// <summary>
        /// Returns "???" for a null axis. MC axes show the name of their configured speed enum
        /// option, and other axes show fixed text for linear or rotary speed.
        /// </summary>
        public static string GetUnitSpeed(IAxis axis)
        {
            var unit = "???";
            if (axis != null)
            {
                if (axis.IsLinear)
                    unit = axis.Info.IsMC ? GetUnit("MCLinearSpeedUnits", axis.UnitSpeed) : resources.GetString((int)Strings_DataTypesUomEnum.MM_s);
                else
                    unit = axis.Info.IsMC ? GetUnit("MCRotatorySpeedUnits", axis.UnitSpeed) : resources.GetString((int)Strings_DataTypesUomEnum.Rev_s);
            }
            return unit;
        }

        /// <summary>
        /// Same choice as GetUnitSpeed, using the acceleration enums and fixed acceleration text.
        /// </summary>
        public static string GetUnitAcceleration(IAxis axis)
        {
            var unit = "???";
            if (axis != null)
            {
                if (axis.IsLinear)
                    unit = axis.Info.IsMC ? GetUnit("MCLinearAccelerationUnits", axis.UnitAcceleration) : resources.GetString((int)Strings_DataTypesUomEnum.MM_s2);
                else
                    unit = axis.Info.IsMC ? GetUnit("MCRotatoryAccelerationUnits", axis.UnitAcceleration) : resources.GetString((int)Strings_DataTypesUomEnum.RadS2);
            }
            return unit;
        }

        /// <summary>
        /// A null or empty unit gives "". Otherwise a copy of defaultMap gets placeholder entries
        /// such as "[Position]" that depend on the module: an MC axis, an MC axis group or any
        /// other axis. A unit that matches a key is replaced, and any other unit is returned as
        /// given. For modules that are none of these, only defaultMap entries apply.
        /// </summary>
        public static string GetUnit(IJetModule motionObject, IJetDataItemInfo dataItem)
        {
            var unit = dataItem.Unit;
            if (!string.IsNullOrEmpty(unit))
            {
                var locMap = new Dictionary<string, string>(defaultMap);

                if (motionObject != null)
                {
                    var axis = motionObject as IAxis;
                    if (axis != null && axis.Info.IsMC)
                    {
                        if (axis.IsLinear)
                        {
                            locMap.Add("[Position]", GetUnit("MCLinearPositionUnits", axis.UnitPosition));
                            locMap.Add("[Speed]", GetUnit("MCLinearSpeedUnits", axis.UnitSpeed));
                            locMap.Add("[Acceleration]", GetUnit("MCLinearAccelerationUnits", axis.UnitAcceleration));
                            locMap.Add("[Jerk]", GetUnit("MCLinearJerkUnits", axis.UnitJerk));
                        }
                        else
                        {
                            locMap.Add("[Position]", GetUnit("MCRotatoryPositionUnits", axis.UnitPosition));
                            locMap.Add("[Speed]", GetUnit("MCRotatorySpeedUnits", axis.UnitSpeed));
                            locMap.Add("[Acceleration]", GetUnit("MCRotatoryAccelerationUnits", axis.UnitAcceleration));
                            locMap.Add("[Jerk]", GetUnit("MCRotatoryJerkUnits", axis.UnitJerk));
                        }

                        // Example: if the position option name is P, "[Ratio]" becomes "P/"
                        // followed by the localized text stored under "rev".
                        locMap.Add("[Ratio]", string.Format("{0}/{1}", locMap["[Position]"], defaultMap["rev"]));

                        // Items whose ID starts with "MC0130" always keep the enum-based speed and
                        // acceleration units. For other items, the axis's "specified in" settings
                        // can replace speed with "%" and acceleration with "%" or "ms".
                        if (!dataItem.ID.StartsWith("MC0130"))
                        {
                            if (axis.UnitSpeedSpecifiedIn == MCAxDefault.UnitSpeedSpecifiedIn_t.Units_Ractive)
                                locMap["[Speed]"] = "%";
                            if (axis.UnitAccelerationSpecifiedIn == MCAxDefault.UnitAccelerationSpecifiedIn_t.Units_Ractive)
                                locMap["[Acceleration]"] = "%";
                            else if (axis.UnitAccelerationSpecifiedIn == MCAxDefault.UnitAccelerationSpecifiedIn_t.Time)
                                locMap["[Acceleration]"] = "ms";
                        }

                        if (Equals(dataItem.ID, "DM040507") && Equals(axis.Info.DriveType.Name, "JM5xxB"))
                        {
                            // This sets the unit to the literal "A/rps". The lookup at the end
                            // maps "A/rps" to itself, so the override holds.
                            unit = defaultMap["A/rps"];
                        }
                    }
                    else if (HardwareConfigurationUtilities.IsMCGeo(motionObject as IAxisGroup))
                    {
                        // Axis groups always use the linear unit enums, and they get an extra
                        // "[Orientation]" placeholder of "°".
                        var ag = (IAxisGroup)motionObject;
                        locMap.Add("[Position]", GetUnit("MCLinearPositionUnits", ag.UnitPosition));
                        locMap.Add("[Speed]", GetUnit("MCLinearSpeedUnits", ag.UnitSpeed));
                        locMap.Add("[Acceleration]", GetUnit("MCLinearAccelerationUnits", ag.UnitAcceleration));
                        locMap.Add("[Jerk]", GetUnit("MCLinearJerkUnits", ag.UnitJerk));
                        locMap.Add("[Orientation]", "°");
                    }
                    else if (motionObject is IAxis)
                    {
                        if (axis.IsLinear)
                        {
                            locMap.Add("[Position]", resources.GetString((int)Strings_DataTypesUomEnum.MM));
                            locMap.Add("[Speed]", resources.GetString((int)Strings_DataTypesUomEnum.MM_s));
                            locMap.Add("[Acceleration]", resources.GetString((int)Strings_DataTypesUomEnum.MM_s2));
                            locMap.Add("[Jerk]", resources.GetString((int)Strings_DataTypesUomEnum.MM_s3));
                        }
                        else
                        {
                            locMap.Add("[Position]", resources.GetString((int)Strings_DataTypesUomEnum.Degree));
                            locMap.Add("[Speed]", resources.GetString((int)Strings_DataTypesUomEnum.Rev_s));
                            locMap.Add("[Acceleration]", resources.GetString((int)Strings_DataTypesUomEnum.RadS2));
                            locMap.Add("[Jerk]", resources.GetString((int)Strings_DataTypesUomEnum.RadS3));
                        }
                        locMap.Add("[Ratio]", resources.GetString((int)Strings_DataTypesUomEnum.MmPerRev));
                    }
                }

                if (locMap.ContainsKey(unit))
                    unit = locMap[unit];
            }
            else
                unit = "";

            return unit;
        }

        /// <summary>
        /// Falls back to "enumName-value", for example "MCLinearSpeedUnits-7", when the option is
        /// missing or the lookup throws. The empty catch turns any such exception into that
        /// fallback text.
        /// </summary>
        private static string GetUnit(string enumName, int enumValue)
        {
            var result = enumName + "-" + enumValue.ToString();
            try
            {
                var myEnumOption = ZenriLixEnums.Get().GetEnumItem(enumName).GetOption(enumValue);
                if (myEnumOption != null)
                    result = myEnumOption.Name;
            }
            catch
            {
            }
            return result;
        }
        #endregion

        /// <summary>
        /// defines an extensible map from units to millimeter, millimeter / second, millimeter / second^2, rotation, rpm, deg / s^2
        /// </summary>
        private static readonly Dictionary<string, double> scalingFactorLinPos2MM = new Dictionary<string, double>();
        /// <summary>
        /// The six tables are keyed by the option names that GetUnit(enumName, value) returns, and
        /// each value is the multiplier from that unit to the table's base unit. Lookups must
        /// therefore pass the same option name strings, not enum values.
        /// </summary>
        private static readonly Dictionary<string, double> scalingFactorLinSpeed2MMS = new Dictionary<string, double>();
        private static readonly Dictionary<string, double> scalingFactorLinAcc2MMS2 = new Dictionary<string, double>();
        private static readonly Dictionary<string, double> scalingFactorRotPos2Rev = new Dictionary<string, double>();
        private static readonly Dictionary<string, double> scalingFactorRotSpeed2Rpm = new Dictionary<string, double>();
        private static readonly Dictionary<string, double> scalingFactorRotAcc2DegS2 = new Dictionary<string, double>();
        private static void InitScalingFactorMap()
        {
            ZenriLixEnums.Get().GetEnumItem("MCLinearPositionUnits").Options.Count();
            ZenriLixEnums.Get().GetEnumItem("MCLinearSpeedUnits").Options.Count();
            ZenriLixEnums.Get().GetEnumItem("MCLinearAccelerationUnits").Options.Count();
            ZenriLixEnums.Get().GetEnumItem("MCRotatoryPositionUnits").Options.Count();
            ZenriLixEnums.Get().GetEnumItem("MCRotatorySpeedUnits").Options.Count();
            ZenriLixEnums.Get().GetEnumItem("MCRotatoryAccelerationUnits").Options.Count();

            // Example: a value of 2 in option 2 becomes 2 × 25.4 = 50.8 in the base unit. If two
            // options resolve to the same name, including the same fallback text, Add throws and
            // the type fails to initialize.
            scalingFactorLinPos2MM.Add(Units.GetUnit("MCLinearPositionUnits", 1), 1);
            scalingFactorLinPos2MM.Add(Units.GetUnit("MCLinearPositionUnits", 2), 25.4);
            scalingFactorLinPos2MM.Add(Units.GetUnit("MCLinearPositionUnits", 3), 0.1);
            scalingFactorLinPos2MM.Add(Units.GetUnit("MCLinearPositionUnits", 4), 0.01);

            scalingFactorLinSpeed2MMS.Add(Units.GetUnit("MCLinearSpeedUnits", 1), 1);
            // Factors are stored as exact quotients; for example, option 4 gives 1000/60 ≈ 16.667.
            scalingFactorLinSpeed2MMS.Add(Units.GetUnit("MCLinearSpeedUnits", 2), 1.0 / 60);
            scalingFactorLinSpeed2MMS.Add(Units.GetUnit("MCLinearSpeedUnits", 3), 1000);
            scalingFactorLinSpeed2MMS.Add(Units.GetUnit("MCLinearSpeedUnits", 4), 1000.0 / 60);
            scalingFactorLinSpeed2MMS.Add(Units.GetUnit("MCLinearSpeedUnits", 5), 25.4);
            scalingFactorLinSpeed2MMS.Add(Units.GetUnit("MCLinearSpeedUnits", 6), 25.4 / 60);

            scalingFactorLinAcc2MMS2.Add(Units.GetUnit("MCLinearAccelerationUnits", 1), 1);
            scalingFactorLinAcc2MMS2.Add(Units.GetUnit("MCLinearAccelerationUnits", 2), 1000);
            scalingFactorLinAcc2MMS2.Add(Units.GetUnit("MCLinearAccelerationUnits", 3), 25.4);

            // Option 1 maps 360 to 1 and option 2 maps 2π to 1, so 180 in option 1 or π in option
            // 2 both give 0.5.
            scalingFactorRotPos2Rev.Add(Units.GetUnit("MCRotatoryPositionUnits", 1), 1.0 / 360);
            scalingFactorRotPos2Rev.Add(Units.GetUnit("MCRotatoryPositionUnits", 2), 1.0 / (2 * System.Math.PI));
            scalingFactorRotPos2Rev.Add(Units.GetUnit("MCRotatoryPositionUnits", 3), 1);

            // Option 1 multiplies by 1/6, so 60 becomes 10; option 2 multiplies by 60/(2π) ≈
            // 9.549.
            scalingFactorRotSpeed2Rpm.Add(Units.GetUnit("MCRotatorySpeedUnits", 1), 1.0 / 6);
            scalingFactorRotSpeed2Rpm.Add(Units.GetUnit("MCRotatorySpeedUnits", 2), 60 / (2 * System.Math.PI));
            scalingFactorRotSpeed2Rpm.Add(Units.GetUnit("MCRotatorySpeedUnits", 3), 1);

            scalingFactorRotAcc2DegS2.Add(Units.GetUnit("MCRotatoryAccelerationUnits", 1), 1);
            // Evaluates to 360/(2π) ≈ 57.296, the inverse of the degree-to-radian ratio.
            scalingFactorRotAcc2DegS2.Add(Units.GetUnit("MCRotatoryAccelerationUnits", 2), 1 / (2 * System.Math.PI / 360));
        }

        /// <summary>
        /// Each wrapper passes its own enum as expected and the matching enum of the other motion
        /// kind as a fallback, so a linear unit name given to a rotary query, or the reverse, can
        /// still resolve.
        /// </summary>
        public static double GetScalingFactorToMM(string unitLinearPosition) { return GetScalingFactor(unitLinearPosition, "MCLinearPositionUnits", "MCRotatoryPositionUnits", scalingFactorLinPos2MM); }

        public static double GetScalingFactorToMMS(string unitLinearSpeed) { return GetScalingFactor(unitLinearSpeed, "MCLinearSpeedUnits", "MCRotatorySpeedUnits", scalingFactorLinSpeed2MMS); }

        public static double GetScalingFactorToMMS2(string unitLinearAcceleration) { return GetScalingFactor(unitLinearAcceleration, "MCLinearAccelerationUnits", "MCRotatoryAccelerationUnits", scalingFactorLinAcc2MMS2); }

        public static double GetScalingFactorToRev(string unitRotatoryPosition) { return GetScalingFactor(unitRotatoryPosition, "MCRotatoryPositionUnits", "MCLinearPositionUnits", scalingFactorRotPos2Rev); }

        public static double GetScalingFactorToRPM(string unitRotatorySpeed) { return GetScalingFactor(unitRotatorySpeed, "MCRotatorySpeedUnits", "MCLinearSpeedUnits", scalingFactorRotSpeed2Rpm); }

        public static double GetScalingFactorToDegS2(string unitRotatoryAcceleration) { return GetScalingFactor(unitRotatoryAcceleration, "MCRotatoryAccelerationUnits", "MCLinearAccelerationUnits", scalingFactorRotAcc2DegS2); }

        /// <summary>
        /// Returns NaN when the unit is neither a key in scalingMap nor an option name of
        /// enumOther. When it names an option of enumOther, that option's numeric value is used to
        /// find the expected enum's option with the same value. Example: GetScalingFactorToRev
        /// given the name of linear position option 3 resolves rotary position option 3 and returns
        /// 1. If that value has no entry in scalingMap, the indexer throws KeyNotFoundException.
        /// SingleOrDefault throws if two options of enumOther share the name.
        /// </summary>
        private static double GetScalingFactor(string unit, string enumExpected, string enumOther, IDictionary<string, double> scalingMap)
        {
            var factor = double.NaN;

            if (scalingMap.ContainsKey(unit))
            {
                factor = scalingMap[unit];
            }
            else
            {
                var optionOther = ZenriLixEnums.Get().GetEnumItem(enumOther).Options.SingleOrDefault(o => Equals(o.Name, unit));
                if (optionOther != null)
                {
                    var wrongValue = optionOther.Value;
                    var wrongUnit = GetUnit(enumExpected, wrongValue);
                    factor = scalingMap[wrongUnit];
                }
            }
            return factor;
        }
    }
}
