/*
 * Builds static tables of motor and encoder definitions from XML and derives current-controller
 * settings from a motor's data. Motor's static constructor seeds its table with two built-in
 * entries. It then loads catalogue motors from Motors.xml in the hardware directory, or from an
 * embedded resource when that file is missing, unreadable or holds no Motor elements. Get, Items
 * and Find all read that shared table. CurrentSettings picks a motor's normal or alternative
 * currents, derives the current limit, nominal current and overload factor, then Kp and Tn,
 * optionally truncating values through a format map. EncoderType loads its own table once from an
 * embedded resource and resolves display names through a resource manager.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml;
using DevExpress.Xpf.Editors;
using Solnolia.Common;
using Solnolia.Common.DataTypes.Serialization;
using Solnolia.Common.Hardware;
using Solnolia.Common.DataTypes;
using Solnolia.Motion.Setup.Model;

namespace Solnolia.Motion.Data
{
    /// <summary>
    /// Motor record keyed by Value. Equality and hashing use the textual ID, while ordering
    /// compares a prefixed string: the unknown entry sorts first, catalogue motors next and the
    /// external entry last.
    /// </summary>
    public class Motor : IMotorData, IComparable<Motor>, IJetEnumOption
    {
        public const int ID_UNKNOWN_MOTOR = 0;
        public const int ID_EXTERNAL_MOTOR = 500;
        private const string xmlFileName = "Motors.xml";

        private static readonly string xmlResource = typeof(Motor).Namespace + ".Motors.xml";
        /// <summary>
        /// Keyed by Value and filled only by the static constructor, so Get and Items see a fixed
        /// set after type initialization.
        /// </summary>
        private static readonly Dictionary<int, Motor> map = new Dictionary<int, Motor>();
        /// <summary>
        /// Static field initializers run before the static constructor body, so both built-in
        /// motors exist when the constructor adds them to the map.
        /// </summary>
        private static readonly Motor UNKNOWN_MOTOR = new Motor(ID_UNKNOWN_MOTOR);
        private static readonly Motor EXTERNAL_MOTOR = new Motor(ID_EXTERNAL_MOTOR);
        /// <summary>
        /// Prefix digit plus Name, compared ordinally in CompareTo: "0 " for unknown, "1 " for
        /// catalogue motors, "2 " for external.
        /// </summary>
        private readonly string _compareString;

        static Motor()
        {
            map.Add(UNKNOWN_MOTOR.Value, UNKNOWN_MOTOR);
            map.Add(EXTERNAL_MOTOR.Value, EXTERNAL_MOTOR);

            XmlDocument xmlDoc = null;
            // Resolves to the Motors subfolder of the hardware directory, where a local Motors.xml
            // takes precedence over the embedded copy.
            string fileName = Path.Combine(ApplicationInfo.HardwareDir.FullName, @"Motors\" + xmlFileName);
            if (File.Exists(fileName))
            {
                try
                {
                    xmlDoc = new XmlDocument();
                    xmlDoc.Load(fileName);
                    // A file that parses but holds no Motor elements is treated like a missing
                    // one, so the embedded resource is used instead.
                    if (xmlDoc.SelectNodes("//Motor").Count == 0) xmlDoc = null;
                }
                catch (Exception)
                {
                    xmlDoc = null;
                    Trace.TraceWarning("Failed to read " + fileName);
                }
            }
            if (xmlDoc == null)
            {
                try
                {
                    Assembly assembly = Assembly.GetExecutingAssembly();
                    xmlDoc = XmlUtilities.Get(new XmlUtilities.ResourceDescriptor(assembly, xmlFileName, xmlResource));
                }
                catch (Exception)
                {
                    // If the embedded resource also fails, the table keeps only the two built-in
                    // motors.
                    return;
                }
            }
            XmlNodeList optionNodes = xmlDoc.SelectNodes("//Motor");
            if (optionNodes != null)
            {
                foreach (XmlNode optionNode in optionNodes)
                {
                    Motor option = new Motor(optionNode);
                    // On a duplicate Value the first entry wins, including clashes with the
                    // built-in IDs 0 and 500; later ones are only traced.
                    if (map.Keys.Contains(option.Value))
                    {
                        Trace.TraceError($"Motor with same ID '{option.Value}' already exists.");
                        continue;
                    }
                    map.Add(option.Value, option);
                }
            }
        }

        /// <summary>
        /// Returns a catalogue motor whose inductance and resistance each lie within 0.001 of the
        /// arguments, preferring one whose DCLinkVoltage equals dcLinkVoltage; the built-in entries
        /// are filtered out by ID. Example: with matches at 320 V and 560 V and dcLinkVoltage 560,
        /// the 560 V motor is returned; with 400, the first match Items yields; with no match,
        /// null.
        /// </summary>
        public static Motor Find(double inductance, double resistance, int dcLinkVoltage)
        {
            Predicate<Motor> match = m => Math.Abs(m.Inductance - inductance) < 0.001 && Math.Abs(m.Resistance - resistance) < 0.001;
            List<Motor> sortedMotors = new List<Motor>(Items.ToList().Where(m => !m.Equals(UNKNOWN_MOTOR)));
            sortedMotors = sortedMotors.Where(m => !m.Equals(EXTERNAL_MOTOR)).ToList();
            sortedMotors = sortedMotors.Where(m => match(m)).ToList();
            Motor motor = null;
            if (sortedMotors.Count > 0)
            {
                motor = sortedMotors.FirstOrDefault(m => m.DCLinkVoltage == dcLinkVoltage);
            }
            return motor ?? sortedMotors.FirstOrDefault();
        }

        /// <summary>
        /// Returns null rather than throwing when no motor has this Value.
        /// </summary>
        public static Motor Get(int id)
        {
            if (!map.ContainsKey(id))
            {
                return null;
            }
            return map[id];
        }

        /// <summary>
        /// Includes the two built-in entries as well as catalogue motors.
        /// </summary>
        public static IEnumerable<Motor> Items => map.Values.AsEnumerable<Motor>();

        /// <summary>
        /// Builds a built-in entry: 500 gives the external motor, any other id gives the unknown
        /// motor with three pole pairs; all electrical values stay zero.
        /// </summary>
        public Motor(int id)
        {
            Value = id;
            if (id == ID_EXTERNAL_MOTOR)
            {
                ID = "extern";
                Name = MotionResources.Strings.GetString(2071);
                _compareString = "2 " + Name;
            }
            else
            {
                ID = "unknown";
                Name = MotionResources.Strings.GetString(2070);
                _compareString = "0 " + Name;
                PolePairs = 3;
            }
        }

        /// <summary>
        /// Reads one Motor element; RatedCurrent, MaxCurrent and RatedSpeed are read with
        /// NominalCurrent, PeakCurrent and MaxSpeed passed as fallback values, the Alt values
        /// likewise, and KpSpeed with 10.
        /// </summary>
        public Motor(XmlNode optionNode)
        {
            double nominalCurrent = XmlUtilities.GetValue<double>(optionNode, "./NominalCurrent");
            double nominalCurrentAlt = XmlUtilities.GetValue<double>(optionNode, "./NominalCurrentAlt");
            double peakCurrent = XmlUtilities.GetValue<double>(optionNode, "./PeakCurrent");
            double peakCurrentAlt = XmlUtilities.GetValue<double>(optionNode, "./PeakCurrentAlt");
            double ratedSpeed = XmlUtilities.GetValue<double>(optionNode, "./MaxSpeed");
            double ratedSpeedAlt = XmlUtilities.GetValue<double>(optionNode, "./MaxSpeedAlt");

            ID = XmlUtilities.GetValue<string>(optionNode, "@name");
            Value = XmlUtilities.GetValue<int>(optionNode, "@id");
            RatedCurrent = XmlUtilities.GetValue(optionNode, "./RatedCurrent", nominalCurrent);
            MaxCurrent = XmlUtilities.GetValue(optionNode, "./MaxCurrent", peakCurrent);
            RatedSpeed = XmlUtilities.GetValue(optionNode, "./RatedSpeed", ratedSpeed);
            RatedTorque = XmlUtilities.GetValue(optionNode, "./RatedTorque", 0.0);
            Inductance = XmlUtilities.GetValue<double>(optionNode, "./Inductance");
            Resistance = XmlUtilities.GetValue<double>(optionNode, "./Resistance");
            VoltageConstant = XmlUtilities.GetValue<double>(optionNode, "./VoltageConstant");
            TorqueConstant = XmlUtilities.GetValue<double>(optionNode, "./TorqueConstant");
            CommutationOffset = XmlUtilities.GetValue<double>(optionNode, "./CommutationOffset");
            PolePairs = XmlUtilities.GetValue<int>(optionNode, "./PolePairs");
            DCLinkVoltage = XmlUtilities.GetValue<int>(optionNode, "./DCLinkVoltage");
            MomentOfInertia = XmlUtilities.GetValue<double>(optionNode, "./MomentOfInertia");
            ThermalTimeConstant = XmlUtilities.GetValue<double>(optionNode, "./ThermalTimeConstant");
            RatedSpeedAlt = XmlUtilities.GetValue(optionNode, "./RatedSpeedAlt", ratedSpeedAlt);
            RatedTorqueAlt = XmlUtilities.GetValue(optionNode, "./RatedTorqueAlt", 0.0);
            RatedCurrentAlt = XmlUtilities.GetValue(optionNode, "./RatedCurrentAlt", nominalCurrentAlt);
            MaxCurrentAlt = XmlUtilities.GetValue(optionNode, "./MaxCurrentAlt", peakCurrentAlt);
            KpSpeed = XmlUtilities.GetValue(optionNode, "./KpSpeed", 10.0);
            // For example ID "M1" with DCLinkVoltage 560 gives "M1 (560 V DC Link)".
            Name = $"{ID} ({DCLinkVoltage} V DC Link)";
            _compareString = "1 " + Name;
        }

        // Allgemeine Motordaten
        public string ID { get; private set; }
        public string Name { get; private set; }
        public int Value { get; private set; }
        public double RatedCurrent { get; private set; }
        public double MaxCurrent { get; private set; }
        public double RatedSpeed { get; private set; }
        public double RatedTorque { get; private set; }
        public double Inductance { get; private set; }

        // In Ohm;
        public double Resistance { get; private set; }

        // in mVs/rad
        public double VoltageConstant { get; private set; }

        // in mNm/A
        public double TorqueConstant { get; private set; }

        // in deg
        public double CommutationOffset { get; private set; }
        public int PolePairs { get; private set; }

        // in V
        public int DCLinkVoltage { get; private set; }

        // in kg cm^2
        public double MomentOfInertia { get; private set; }

        // in s
        public double ThermalTimeConstant { get; private set; }
        public double RatedSpeedAlt { get; private set; }
        public double RatedTorqueAlt { get; private set; }
        public double RatedCurrentAlt { get; private set; }
        public double MaxCurrentAlt { get; private set; }
        public double KpSpeed { get; private set; }

        /// <summary>
        /// True only when a positive alternative speed exists and differs from RatedSpeed;
        /// CurrentSettings uses this to decide whether the Alt currents may apply.
        /// </summary>
        public bool HasAlternativeSettings => RatedSpeedAlt > 0.0 && !(RatedSpeedAlt == RatedSpeed);

        /// <summary>
        /// Hashes by ID, consistent with Equals below.
        /// </summary>
        public override int GetHashCode() => ID.GetHashCode();

        public override bool Equals(object obj)
        {
            bool result = false;
            if (obj is Motor)
            {
                Motor otherMotor = obj as Motor;
                result = ID.Equals(otherMotor.ID);
            }
            return result;
        }

        public override string ToString()
        {
            // For example "M1* (ID 12)" when alternative settings exist, "M1 (ID 12)" otherwise.
            return $"{ID}{(HasAlternativeSettings ? "*" : string.Empty)} (ID {Value})";
        }

        public int CompareTo(Motor motor)
        {
            return String.Compare(_compareString, motor._compareString, StringComparison.Ordinal);
        }

        /// <summary>
        /// PWM frequency 8 gives 72.5e-6; 16 and every other value give 41.25e-6.
        /// </summary>
        private static double GetSigma(int pwmFrequency)
        {
            double sigma = 41.25e-6; // For PWM 16 kHz set default Sigma to 41.25e-6.

            switch (pwmFrequency)
            {
                case 8:
                    sigma = 72.5e-6;
                    break;
                case 16:
                    sigma = 41.25e-6;
                    break;
                default:
                    sigma = 41.25e-6; // Not defined benefit for using too high PWM frequency. Force to do not use something higher.
                    break;
            }

            return sigma;
        }

        /// <summary>
        /// Kp = nominalCurrent × overloadFactor × (inductance / 1000) / (2 × sigma × uzk). Example:
        /// uzk 560, 2 A, factor 2, inductance 10, PWM 16: 0.04 / (2 × 41.25e-6 × 560) = 0.04 /
        /// 0.0462 ≈ 0.866.
        /// </summary>
        public static double CalculateKp(int uzk, double nominalCurrent, double overloadFactor, double motorInductance, int pwmFrequency)
        {
            double sigma = GetSigma(pwmFrequency);
            return ((nominalCurrent * overloadFactor) * (motorInductance / 1000.0)) / (2 * sigma * uzk);
        }

        /// <summary>
        /// Without a format map, no value is truncated.
        /// </summary>
        public static CurrentSettings CalculateCurrentSettings(int uzk, int pwmFrequency, bool is400VDevice, double deviceNominalCurrent, IMotorData motor)
        {
            return new CurrentSettings(uzk, pwmFrequency, is400VDevice, deviceNominalCurrent, motor, null);
        }

        /// <summary>
        /// When formatMap is given, it must hold the keys "VIRT.Config.Format.Current",
        /// "VIRT.Drive.OverloadFactor", "DR503" and "DR504"; the dictionary indexer throws
        /// KeyNotFoundException for a missing one.
        /// </summary>
        public static CurrentSettings CalculateCurrentSettings(int uzk, int pwmFrequency, bool is400VDevice, double deviceNominalCurrent, IMotorData motor, Dictionary<string, string> formatMap)
        {
            return new CurrentSettings(uzk, pwmFrequency, is400VDevice, deviceNominalCurrent, motor, formatMap);
        }


        /// <summary>
        /// Computes all results in the constructor; the public values are read-only afterwards.
        /// </summary>
        public class CurrentSettings
        {
            /// <summary>
            /// Device limits derived from its nominal current: maximum is twice, minimum a quarter.
            /// For 4 A: max 8 A, min 1 A.
            /// </summary>
            double _deviceMaxCurrent, _deviceNomCurrent, _deviceMinCurrent, _motorRatedCurrent, _motorPeakCurrent;
            /// <summary>
            /// Constant true, so Calculate always takes the ratio branch for motors between half
            /// and full device maximum.
            /// </summary>
            private const bool LIMIT_OVERLOAD_FACTOR = true; // false = Don't touch overload factor, set it to 2.

            Dictionary<string, string> _formatMap;

            internal CurrentSettings(int uzk, int pwmFrequency, bool is400VDevice, double deviceNominalCurrent, IMotorData motor, Dictionary<string, string> formatMap)
            {
                _formatMap = formatMap;
                _deviceNomCurrent = deviceNominalCurrent;
                _deviceMaxCurrent = deviceNominalCurrent * 2;
                _deviceMinCurrent = deviceNominalCurrent / 4;
                // Alternative currents apply only when the motor has them and its DC link voltage
                // is the other class than the device's: a 400 V device with a 320 V motor, or any
                // other device with a 560 V motor.
                var withAlt = motor.HasAlternativeSettings && (((is400VDevice && motor.DCLinkVoltage == 320) || (!is400VDevice && motor.DCLinkVoltage == 560)));
                _motorRatedCurrent = withAlt ? motor.RatedCurrentAlt : motor.RatedCurrent;
                _motorPeakCurrent = withAlt ? motor.MaxCurrentAlt : motor.MaxCurrent;

                // Motor currents are truncated before Calculate, so branch choice and ratios use
                // the formatted precision.
                if (formatMap != null)
                {
                    string fmt = formatMap["VIRT.Config.Format.Current"];
                    _motorRatedCurrent = NumberUtilities.GetTruncatedValue(_motorRatedCurrent, fmt);
                    _motorPeakCurrent = NumberUtilities.GetTruncatedValue(_motorPeakCurrent, fmt);
                }

                // Must run before the output truncation below, which works on the values Calculate
                // sets.
                Calculate(LIMIT_OVERLOAD_FACTOR);

                if (formatMap != null)
                {
                    string fmtCurrent = formatMap["VIRT.Config.Format.Current"];
                    string fmtOverloadFactor = formatMap["VIRT.Drive.OverloadFactor"];

                    MotorNominalCurrent = NumberUtilities.GetTruncatedValue(MotorNominalCurrent, fmtCurrent);
                    OverloadFactor = NumberUtilities.GetTruncatedValue(OverloadFactor, fmtOverloadFactor);
                    CurrentLimitation = NumberUtilities.GetTruncatedValue(CurrentLimitation, fmtCurrent);
                }

                // Uses the already truncated nominal current and overload factor, so Kp matches
                // the values that will be written.
                Kp = CalculateKp(uzk, MotorNominalCurrent, OverloadFactor, motor.Inductance, pwmFrequency);
                // Tn is L/R; a zero resistance yields 0 instead of a division by zero.
                Tn = motor.Resistance == 0.0 ? 0.0 : motor.Inductance / motor.Resistance;

                if (formatMap != null)
                {
                    string fmtKP = formatMap["DR503"];
                    string fmtTN = formatMap["DR504"];

                    Kp = NumberUtilities.GetTruncatedValue(Kp, fmtKP);
                    Tn = NumberUtilities.GetTruncatedValue(Tn, fmtTN);
                }
            }

            /// <summary>
            /// Picks one of four cases by rated motor current. For a 4 A device (max 8, min 1):
            /// rated 10 gives limit 8, nominal 8, factor 1; rated 5 gives limit 8, nominal 5,
            /// factor 1.6; rated 0.4 gives limit 1, nominal 0.4, factor 2.6; rated 3 gives limit 6,
            /// nominal 3, factor 2. Message stays null in the last case.
            /// </summary>
            private void Calculate(bool limitOverloadFactor)
            {
                // Motor rated current exceeds what the device can ever deliver, so everything is
                // clamped to the device maximum with no overload.
                if (_motorRatedCurrent > _deviceMaxCurrent)
                {
                    Message = MotionResources.Strings.GetString(71302);
                    CurrentLimitation = _deviceMaxCurrent;
                    MotorNominalCurrent = _deviceMaxCurrent;
                    OverloadFactor = 1.0;
                }
                else if (_motorRatedCurrent * 2 > _deviceMaxCurrent)
                {
                    Message = MotionResources.Strings.GetString(71700);
                    CurrentLimitation = _deviceMaxCurrent;

                    if (limitOverloadFactor)
                    {
                        MotorNominalCurrent = _motorRatedCurrent;
                        double olf = _deviceMaxCurrent / _motorRatedCurrent;
                        // Truncated to the register float format before the range check below.
                        OverloadFactor = NumberUtilities.GetTruncatedValue(olf, MotionParameterFile.FloatRegFormat);

                        // A factor outside 0.1 to 4.0 falls back to device nominal current with
                        // factor 2.
                        if (OverloadFactor < 0.1 || OverloadFactor > 4.0)
                        {
                            MotorNominalCurrent = _deviceNomCurrent;
                            OverloadFactor = 2.0;
                        }
                    }
                    else
                    {
                        MotorNominalCurrent = _deviceNomCurrent;
                        OverloadFactor = 2.0;
                    }
                }
                else if (_motorRatedCurrent * 2 < _deviceMinCurrent)
                {
                    CurrentLimitation = _deviceMinCurrent;
                    MotorNominalCurrent = _motorRatedCurrent;

                    if (_formatMap == null)
                    {
                        OverloadFactor = (CurrentLimitation / _motorRatedCurrent) + 0.1;
                    }
                    else
                    {
                        string fmtOverloadFactor = _formatMap["VIRT.Drive.OverloadFactor"];

                        OverloadFactor = (CurrentLimitation / _motorRatedCurrent) + 0.1;
                        OverloadFactor = NumberUtilities.GetTruncatedValue(OverloadFactor, fmtOverloadFactor);
                    }

                    // Compares against the motor's own peak ratio; exceeding it only sets a
                    // message, values stay unchanged. Example: rated 0.4, peak 1.0 gives 2.5,
                    // below 2.6, so the message is set.
                    double peakOverloadFactor = _motorPeakCurrent / _motorRatedCurrent;

                    if (OverloadFactor > peakOverloadFactor)
                    {
                        Message = MotionResources.Strings.GetString(71304);
                    }
                }
                else
                {
                    CurrentLimitation = _motorRatedCurrent * 2;
                    MotorNominalCurrent = _motorRatedCurrent;
                    OverloadFactor = 2.0;
                }
            }

            public double CurrentLimitation
            {
                get;
                private set;
            }

            public double MotorNominalCurrent
            {
                get;
                private set;
            }

            public double OverloadFactor
            {
                get;
                private set;
            }

            public double Kp
            {
                get;
                private set;
            }

            public double Tn
            {
                get;
                private set;
            }

            public string Message
            {
                get;
                private set;
            }
        }


        /// <summary>
        /// Treats motors as equal by electrical data rather than ID.
        /// </summary>
        private class MotorComparer : IEqualityComparer<Motor>
        {
            public const double epsilon = 0.001;

            /// <summary>
            /// Equal when inductance and resistance each differ by less than epsilon and DC link
            /// voltages are identical.
            /// </summary>
            public bool Equals(Motor x, Motor y)
            {
                //Check whether the compared objects reference the same data.
                if (ReferenceEquals(x, y))
                    return true;

                //Check whether any of the compared objects is null.
                if (x is null || y is null)
                    return false;

                return
                    Math.Abs(x.Inductance - y.Inductance) < epsilon &&
                    Math.Abs(x.Resistance - y.Resistance) < epsilon &&
                    x.DCLinkVoltage == y.DCLinkVoltage;
            }

            public int GetHashCode(Motor motor)
            {
                //Check whether the object is null
                if (ReferenceEquals(motor, null))
                    return 0;

                //Get hash code for the ID.
                return motor.ID.GetHashCode();
            }
        }
    }

    /// <summary>
    /// Encoder option keyed by the XML value attribute; its display name comes from a resource
    /// label number.
    /// </summary>
    public class EncoderType
    {
        private const string xmlFileName = "EncoderTypes.xml";

        private readonly static string xmlResource = typeof(EncoderType).Namespace + ".EncoderTypes.xml";
        private static readonly Dictionary<int, EncoderType> map = new Dictionary<int, EncoderType>();
        private readonly IJetResourceManager _resourceManager;
        private readonly int _id;
        private readonly int _labelNo;
        private readonly bool _isResolutionEditable;
        private readonly bool _isResolutionVisible;
        private readonly string _resolutionUnit;
        private readonly string _description;

        /// <summary>
        /// Reads only the embedded resource; on a duplicate value the first entry is kept and later
        /// ones are traced.
        /// </summary>
        static EncoderType()
        {
            lock (map)
            {
                if (map.Count == 0)
                {
                    IJetResourceManager resourceManager = MotionResources.Strings;
                    Assembly assembly = Assembly.GetExecutingAssembly();
                    XmlDocument xmlDoc = XmlUtilities.Get(new XmlUtilities.ResourceDescriptor(assembly, xmlFileName, xmlResource));

                    XmlNodeList optionNodes = xmlDoc.SelectNodes("//Encoder");
                    if (optionNodes != null)
                    {
                        foreach (XmlNode optionNode in optionNodes)
                        {
                            EncoderType option = new EncoderType(optionNode, resourceManager);
                            if (map.Keys.Contains(option.ID))
                            {
                                Trace.TraceError($"Encoder with same ID '{option.ID}' already exists.");
                                continue;
                            }
                            map.Add(option.ID, option);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns null rather than throwing for an unknown value.
        /// </summary>
        public static EncoderType Get(int id)
        {
            if (!map.ContainsKey(id))
            {
                return null;
            }
            return map[id];
        }

        public static IEnumerable<EncoderType> Items => map.Values.AsEnumerable<EncoderType>();

        public static IEnumerable<EncoderType> GetEncoders(IAxis axis, bool anyBusAvailable)
        {
            Version version = Version.Parse(axis.Version.TrimStart(new char[2] { 'V', 'v' }));
            return DriveTypeX.Get(axis).GetEncodersJM2xx(version, anyBusAvailable);
        }

        private EncoderType(XmlNode optionNode, IJetResourceManager resourceManager)
        {
            _resourceManager = resourceManager;
            _id = XmlUtilities.GetValue<int>(optionNode, "@value");
            _labelNo = XmlUtilities.GetValue<int>(optionNode, "@labelNo");
            _isResolutionEditable = XmlUtilities.GetValue<bool>(optionNode, "@isResolutionEditable");
            _isResolutionVisible = XmlUtilities.GetValue<bool>(optionNode, "@isResolutionVisible");
            _resolutionUnit = XmlUtilities.GetValue<string>(optionNode, "@resolutionUnit");
            _description = XmlUtilities.GetValue<string>(optionNode, "./Description");
        }

        public int ID => _id;
        /// <summary>
        /// Falls back to the value and label number when the label has no text, e.g. "* 7 (1234)
        /// *".
        /// </summary>
        public string Name
        {
            get
            {
                string text = _resourceManager.GetString(_labelNo);
                if (string.IsNullOrEmpty(text))
                {
                    text = $"* {_id} ({_labelNo}) *";
                }
                return text;
            }
        }

        public string Description => _description;

        public bool IsResolutionEditable => _isResolutionEditable;

        public bool IsResolutionVisible => _isResolutionVisible;

        /// <summary>
        /// Empty when the XML gives no unit, otherwise the unit text from Units.GetUnit.
        /// </summary>
        public string ResolutionUnit
        {
            get
            {
                string result = _resolutionUnit;
                if (!string.IsNullOrEmpty(result))
                {
                    return Units.GetUnit(result);
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// Hashes and compares by value only, so two entries with the same value are
        /// interchangeable.
        /// </summary>
        public override int GetHashCode() => _id.GetHashCode();

        public override bool Equals(object obj)
        {
            bool result = false;
            if (obj is EncoderType)
            {
                EncoderType otherType = obj as EncoderType;
                result = _id.Equals(otherType._id);
            }
            return result;
        }
    }
}
