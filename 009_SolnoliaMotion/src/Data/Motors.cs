/*
 * Keeps one process-wide catalogue of motors, read from a motors file when one is found and
 * otherwise from the embedded Motors.xml, and exposes it both as motor lookups and as an enum item
 * whose options are the motors. Two built-in motors, unknown and external, sit outside the loaded
 * list and are returned by fixed IDs. GetMotors filters the list by axis type, sorts it and
 * brackets it with those two built-ins. CurrentSettings turns device ratings and one motor's data
 * into a current limitation, nominal current, overload factor and current controller Kp and Tn.
 * Optional truncation to the configured display formats is applied between those steps.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;
using Solnolia.Common.DataTypes.Serialization;
using System.IO;
using System.Reflection;
using Solnolia.Common.DataTypes;
using Solnolia.Common;
using System.Diagnostics;
using Solnolia.Common.Setup;

namespace Solnolia.Motion.Data
{
    public class Motors : IJetEnumItem
    {

        #region MotorCalculator
        /// <summary>
        /// Result of the motor current calculation. All values are computed once in the constructor
        /// and cannot change afterwards.
        /// </summary>
        public class CurrentSettings
        {

            private readonly double deviceMaxCurrent;
            private readonly double deviceNomCurrent;
            private readonly double deviceMinCurrent;

            private readonly double motorRatedCurrent;
            private readonly double motorPeakCurrent;

            private Dictionary<string, string> formatMap;

            /// <summary>
            /// Steps run in a fixed order: choose normal or alternative motor currents, truncate
            /// them, run Calculate, truncate its outputs, then derive Kp and Tn from the truncated
            /// values and truncate those. When formatMap is given, it must contain the keys
            /// "VIRT.Config.Format.Current", "VIRT.Drive.OverloadFactor", "DR503" and "DR504", or
            /// the dictionary indexer throws.
            /// </summary>
            internal CurrentSettings(int uzk, bool is400VDevice, double deviceNominalCurrent, IMotor motor, Dictionary<string, string> formatMap)
            {
                this.formatMap = formatMap;

                deviceNomCurrent = deviceNominalCurrent;

                // The device window spans 2x to 0.25x its nominal current: a device rated 4 A
                // gives a maximum of 8 A and a minimum of 1 A.
                deviceMaxCurrent = deviceNominalCurrent * 2;
                deviceMinCurrent = deviceNominalCurrent / 4;

                // The motor's alternative currents are used when its DC link voltage belongs to
                // the other device class: 320 V on a 400 V device, or 560 V on a device that is
                // not 400 V. The motor must also report alternative settings.
                bool useMotorAltSettings = motor.HasAlternativeSettings &&
                                           ((is400VDevice && motor.DCLinkVoltage == 320) ||
                                            (!is400VDevice && motor.DCLinkVoltage == 560));

                motorRatedCurrent = useMotorAltSettings ? motor.RatedCurrentAlt : motor.RatedCurrent;
                motorPeakCurrent = useMotorAltSettings ? motor.PeakCurrentAlt : motor.PeakCurrent;

                if (formatMap != null)
                {
                    string currentFormat = formatMap["VIRT.Config.Format.Current"];

                    motorRatedCurrent = SetupUtilities.GetTruncatedValue(motorRatedCurrent, currentFormat);
                    motorPeakCurrent = SetupUtilities.GetTruncatedValue(motorPeakCurrent, currentFormat);
                }
                
                Calculate();

                if (formatMap != null)
                {
                    string currentFormat = formatMap["VIRT.Config.Format.Current"];
                    
                    string overloadFormat = formatMap["VIRT.Drive.OverloadFactor"];
                     
                    MotorNominalCurrent = SetupUtilities.GetTruncatedValue(MotorNominalCurrent, currentFormat);
                    OverloadFactor = SetupUtilities.GetTruncatedValue(OverloadFactor, overloadFormat);
                    CurrentLimitation = SetupUtilities.GetTruncatedValue(CurrentLimitation, currentFormat);
                }

                // Kp is computed from the already truncated nominal current and overload factor,
                // so the formatted values and the controller gain stay consistent.
                Kp = CalculateKp(uzk, MotorNominalCurrent, OverloadFactor, motor.Inductance);
                // Tn is inductance over resistance and falls back to 0 for a motor with no
                // resistance, such as the built-in unknown and external motors.
                Tn = (motor.Resistance == 0) ? 0 : motor.Inductance / motor.Resistance;

                if (formatMap != null)
                {
                    string kpFormat = formatMap["DR503"];
                    string tnFormat = formatMap["DR504"];

                    Kp = SetupUtilities.GetTruncatedValue(Kp, kpFormat);
                    Tn = SetupUtilities.GetTruncatedValue(Tn, tnFormat);
                }
            }

            /// <summary>
            /// Chooses one of four cases using the rated current and the device window. With device
            /// maximum 8 A and minimum 1 A, a rated current of 10 A, 5 A, 0.4 A or 3 A falls into
            /// the first, second, third and last case respectively. Message stays null unless a
            /// case sets it.
            /// </summary>
            private void Calculate()
            {
                // Rated 10 A exceeds the 8 A maximum, so everything is clamped to 8 A with
                // overload factor 1.
                if (motorRatedCurrent > deviceMaxCurrent)
                {
                    Message = MotionResources.Strings.GetString(71302);
                    CurrentLimitation = deviceMaxCurrent;
                    MotorNominalCurrent = deviceMaxCurrent;
                    OverloadFactor = 1;
                    return;
                }
                
                // Rated 5 A fits, but doubling it (10 A) would exceed 8 A. The limit stays at 8 A,
                // the nominal current becomes the device's 4 A, and the factor is 2.
                if (motorRatedCurrent * 2 > deviceMaxCurrent)
                {
                    Message = MotionResources.Strings.GetString(71700);
                    CurrentLimitation = deviceMaxCurrent;
                    MotorNominalCurrent = deviceNomCurrent;
                    OverloadFactor = 2;
                    return;
                }

                // Rated 0.4 A doubled (0.8 A) is below the 1 A minimum, so the limit is raised to
                // 1 A. The factor becomes 1 / 0.4 + 0.1 = 2.6 before any truncation.
                if (motorRatedCurrent * 2 < deviceMinCurrent)
                {
                    CurrentLimitation = deviceMinCurrent;
                    MotorNominalCurrent = motorRatedCurrent;

                    string currentFormat;
                    string overloadFormat;
                    if (formatMap != null)
                    {
                        currentFormat = formatMap["VIRT.Config.Format.Current"];
                        overloadFormat = formatMap["VIRT.Drive.OverloadFactor"];

                        SetupUtilities.GetTruncatedValue(motorRatedCurrent, currentFormat);

                        OverloadFactor = (CurrentLimitation / motorRatedCurrent) + 0.1;
                        OverloadFactor = SetupUtilities.GetTruncatedValue(OverloadFactor, overloadFormat);
                    }
                    else
                    {
                        OverloadFactor = (CurrentLimitation / motorRatedCurrent) + 0.1;
                    }

                    // The motor's own overload headroom is peak over rated current. For example, a
                    // peak of 1.0 A on 0.4 A allows 2.5, so a factor of 2.6 sets the warning
                    // message but is still kept.
                    double max_overload = motorPeakCurrent / motorRatedCurrent;

                    if (OverloadFactor > max_overload)
                    {
                        Message = MotionResources.Strings.GetString(71304);
                    }

                    return;
                }

                // Normal case: rated 3 A gives a 6 A limit, a 3 A nominal current and factor 2.
                CurrentLimitation = motorRatedCurrent * 2;
                MotorNominalCurrent = motorRatedCurrent;
                OverloadFactor = 2;
            }

            public double CurrentLimitation { get; private set; }

            public double MotorNominalCurrent { get; private set; }

            public double OverloadFactor { get; private set; }

            public double Kp { get; private set; }


            public double Tn { get; private set; }

            public string Message { get; private set; }
        }

        #endregion

        public const int ID_UNKNOWN_MOTOR = 0;
        public const int ID_EXTERNAL_MOTOR = 500;

        /// <summary>
        /// One motor entry, either built-in (unknown or external) or read from a Motor node.
        /// Equality and hashing use only ID, while sorting uses Name.
        /// </summary>
        private class Motor : IMotor, IJetEnumOption, IComparable<IMotor>
        {

            private readonly IJetResourceManager resourceManager;

            /// <summary>
            /// Creates builtin motors.
            /// </summary>
            /// <param name="id">The motor id</param>
            /// <param name="resourceManager">The resource manager</param>
            public Motor(int id, IJetResourceManager resourceManager)
            {
                this.resourceManager = resourceManager;

                this.Value = id;
                // The external motor keeps all numeric data at 0. The unknown motor differs only
                // in having 3 pole pairs.
                if (id == ID_EXTERNAL_MOTOR)
                {
                    this.ID = "extern";
                    this.Name = resourceManager.GetString(2071);
                    return;
                }

                this.ID = "unknown";
                this.Name = resourceManager.GetString(2070);
                this.PolePairCount = 3;
            }

            /// <summary>
            /// XML element names are mapped onto properties; the Inductivity element, for example,
            /// fills Inductance. NominalCurrent and NominalCurrentAlt are passed as the fallbacks
            /// for RatedCurrent and RatedCurrentAlt. The display name appends the DC link voltage,
            /// for example "X (560 V DC Link)".
            /// </summary>
            public Motor(XmlNode optionNode, IJetResourceManager resourceManager)
            {
                double nominalCurrent = XmlUtilities.GetValue<double>(optionNode, "./NominalCurrent");
                double nominalCurrentAlt = XmlUtilities.GetValue<double>(optionNode, "./NominalCurrentAlt");

                this.resourceManager = resourceManager;

                this.ID = XmlUtilities.GetValue<string>(optionNode, "@name");
                this.Value = XmlUtilities.GetValue<int>(optionNode, "@id");
                this.RatedCurrent = XmlUtilities.GetValue<double>(optionNode, "./RatedCurrent", nominalCurrent);
                this.PeakCurrent = XmlUtilities.GetValue<double>(optionNode, "./PeakCurrent");
                this.MaxSpeed = XmlUtilities.GetValue<double>(optionNode, "./MaxSpeed");
                this.Inductance = XmlUtilities.GetValue<double>(optionNode, "./Inductivity");
                this.Resistance = XmlUtilities.GetValue<double>(optionNode, "./Resistance");
                this.VoltageConstant = XmlUtilities.GetValue<double>(optionNode, "./VoltageConstant");
                this.TorqueConstant = XmlUtilities.GetValue<double>(optionNode, "./TorqueConstant");
                this.CommutationOffset = XmlUtilities.GetValue<double>(optionNode, "./CommutationOffset");
                this.PolePairCount = XmlUtilities.GetValue<int>(optionNode, "./PolePairNo");
                this.DCLinkVoltage = XmlUtilities.GetValue<int>(optionNode, "./DCLinkVoltage");
                this.MomentOfInertia = XmlUtilities.GetValue<double>(optionNode, "./MomentOfInertia");
                this.ThermalTimeConstant = XmlUtilities.GetValue<double>(optionNode, "./ThermalTimeConstant");
                this.MaxSpeedAlt = XmlUtilities.GetValue<double>(optionNode, "./MaxSpeedAlt");
                this.RatedCurrentAlt = XmlUtilities.GetValue<double>(optionNode, "./RatedCurrentAlt", nominalCurrentAlt);
                this.PeakCurrentAlt = XmlUtilities.GetValue<double>(optionNode, "./PeakCurrentAlt");

                this.Name = string.Format("{0} ({1} V DC Link)", ID, DCLinkVoltage);
            }

            public string ID { get; private set; }

            public string Name { get; private set; }

            public int Value { get; private set; }


            public double RatedCurrent { get; private set; }

            public double PeakCurrent { get; private set; }

            public double MaxSpeed { get; private set; }

            public double Inductance { get; private set; }

            public double Resistance { get; private set; }

            public double VoltageConstant { get; private set; }

            public double TorqueConstant { get; private set; }

            public double CommutationOffset { get; private set; }

            public int PolePairCount { get; private set; }

            public int DCLinkVoltage { get; private set; }

            public double MomentOfInertia { get; private set; }

            public double ThermalTimeConstant { get; private set; }


            public double MaxSpeedAlt { get; private set; }

            public double RatedCurrentAlt { get; private set; }

            public double PeakCurrentAlt { get; private set; }

            /// <summary>
            /// Alternative data counts only when an alternative maximum speed is set and differs
            /// from the normal one. It is therefore false for built-in motors, whose values are all
            /// 0.
            /// </summary>
            public bool HasAlternativeSettings { get { return MaxSpeedAlt > 0 && MaxSpeedAlt != MaxSpeed; } }


            public override int GetHashCode()
            {
                return this.ID.GetHashCode();
            }

            public override bool Equals(object obj)
            {
                bool equals = false;

                if (obj is Motor)
                {
                    Motor motor = obj as Motor;
                    equals = ID.Equals(motor.ID);
                }

                return equals;
            }

            public int CompareTo(IMotor motor)
            {
                return Name.CompareTo(motor.Name);
            }
        }


        /// <summary>
        /// Lazily created singleton; see Get().
        /// </summary>
        private static Motors motors;

        /// <summary>
        /// The built-in motors are created once when the type is initialised and are never part of
        /// motorList. Options and name lookups therefore do not see them.
        /// </summary>
        private static IMotor UNKNOWN_MOTOR = new Motor(ID_UNKNOWN_MOTOR, MotionResources.Strings);
        private static IMotor EXTERNAL_MOTOR = new Motor(ID_EXTERNAL_MOTOR, MotionResources.Strings);

        private readonly List<IMotor> motorList;

        /// <summary>
        /// Double-checked locking ensures the motor file is parsed only once, even under concurrent
        /// first calls.
        /// </summary>
        public static Motors Get()
        {
            if (motors == null)
            {
                lock (typeof(Motors))
                {
                    if (motors == null)
                    {
                        motors = new Motors();
                    }
                }
            }
            return motors;
        }

        private Motors()
        {
            motorList = new List<IMotor>();

            XmlDocument document = new XmlDocument();
            // An existing motors file takes priority over the embedded resource. Either way, the
            // trace output records which source was read.
            FileInfo loadedFile = FileResources.GetMotorsXml();
            if (loadedFile.Exists)
            {
                document.Load(loadedFile.FullName);
                Trace.WriteLineIf(MotionUtilities.MotionTraceSwitch.TraceInfo, "File read: " + loadedFile.FullName);
            }
            else
            {
                Assembly executingAssembly = Assembly.GetExecutingAssembly();
                string embeddedResoureName = typeof(Motors).Namespace + ".Motors.xml";
                using (Stream stream = XmlUtilities.GetStream("Motors.xml", executingAssembly, embeddedResoureName))
                {
                    document.Load(stream);
                }
                Trace.WriteLineIf(MotionUtilities.MotionTraceSwitch.TraceInfo, "Resource read: " + embeddedResoureName);
            }
            
            Motor motor;
            // Motors are kept in document order, which decides which entry wins when an ID or name
            // is duplicated.
            foreach (XmlNode xmlNode in document.SelectNodes("//Motor"))
            {
                motor = new Motor(xmlNode, MotionResources.Strings);
                motorList.Add(motor);
            }
        }

        public List<IMotor> GetMotors(IAxis axis)
        {
            return GetMotors(axis.AxisType);
        }

        /// <summary>
        /// A null or empty axis type yields only the unknown and external motors. A JetMove 1xx
        /// axis gets every motor, a JetMove 2xx axis only motors with a DC link voltage of at least
        /// 320 V, and any other type none. The matches are sorted by name, with unknown inserted
        /// first and external appended last.
        /// </summary>
        public List<IMotor> GetMotors(string axisType)           
        {
            List<IMotor> lstMotors = new List<IMotor>();

            if (!string.IsNullOrEmpty(axisType))
            {
                Func<IMotor, bool> condition = null;
                if (MotionUtilities.IsJetMove1xx(axisType))
                {
                    condition = m => true;
                }
                else if (MotionUtilities.IsJetMove2xx(axisType))
                {
                    condition = m => m.DCLinkVoltage >= 320;
                }
                else
                {
                    condition = m => false;
                }

                IEnumerable<IMotor> searched = motorList.Where(condition);
                searched = searched.OrderBy(m => m.Name);

                lstMotors.AddRange(searched);
            }

            lstMotors.Insert(0, Get(ID_UNKNOWN_MOTOR));
            lstMotors.Add(Get(ID_EXTERNAL_MOTOR));

            return lstMotors;
        }

        /// <summary>
        /// IDs 0 and 500 return the shared built-in instances without searching. Any other value
        /// returns null when unknown, or logs a trace error and returns the first match in file
        /// order when duplicated.
        /// </summary>
        public IMotor Get(int id)
        {
            switch (id)
            {
                case ID_UNKNOWN_MOTOR:
                    return UNKNOWN_MOTOR;

                case ID_EXTERNAL_MOTOR:
                    return EXTERNAL_MOTOR;

                default:

                    IEnumerable<IMotor> searched = motorList.Where(m => m.Value == id);
                    switch (searched.Count())
                    {
                        case 0:
                            return null;

                        case 1:
                            return searched.ElementAt(0);

                        default:
                            string message = string.Format("Ambigious Motor ID / value: {0}", id);
                            Trace.TraceError(message);
                            return searched.ElementAt(0);
                    }
            }
        }

        /// <summary>
        /// Searches only the loaded motors by their symbolic ID, with an exact, case-sensitive
        /// match. "unknown" and "extern" return null unless the file itself defines motors with
        /// those names. Duplicates are logged and the first match is returned.
        /// </summary>
        public IMotor Get(string name)
        {
            IEnumerable<IMotor> searched = motorList.Where(m => m.ID.Equals(name));
            switch (searched.Count())
            {
                case 0:
                    return null;

                case 1:
                    return searched.ElementAt(0);

                default:
                    string message = string.Format("Ambigious Motor name: {0}", name);
                    Trace.TraceError(message);

                    return searched.ElementAt(0);
            }
        }

        public string ID
        {
            get { return "MotorKinds"; }
        }

        public string Name
        {
            get { return MotionResources.Strings.GetString(7205); }
        }

        public IEnumerable<IJetEnumOption> Options
        {
            // Each call returns a new copy of the loaded motors, without the built-ins, so callers
            // cannot change the catalogue through it.
            get { return new List<IJetEnumOption>(motorList); }
        }

        /// <summary>
        /// Returns null when no loaded motor has this name.
        /// </summary>
        public IJetEnumOption GetOption(string id)
        {
            // The string is the motor's symbolic name ID.
            return this.Get(id);
        }

        public IJetEnumOption GetOption(int value)
        {
            // Unlike the string overload, this also resolves the built-in unknown and external
            // motors by value.
            return this.Get(value);
        }
        #region Motor Calculator

        /// <summary>
        /// Calculates the Kp-value for the current control.
        /// </summary>
        /// <param name="uzk">The DC link voltage.</param>
        /// <param name="nominalCurrent">The nomimal current [A].</param>
        /// <param name="overloadFactor">The overload factor.</param>
        /// <param name="motorInductance">The motor inductance [mH].</param>
        /// <returns>The Kp value.</returns>
        public static double CalculateKp(int uzk, double nominalCurrent, double overloadFactor, double motorInductance)
        {
            // Inductance is given in mH and converted to H by dividing by 1000. For example, 3 A
            // nominal current, factor 2, 10 mH and 560 V give 0.06 / 0.0462, roughly 1.30.
            double kp = (nominalCurrent * overloadFactor * (motorInductance / 1000)) / (0.0000825 * uzk);
            return kp;
        }

        public static CurrentSettings CalculateCurrentSettings(int uzk, bool is400VDevice, double deviceNominalCurrent, IMotor motor)
        {
            // Without a format map, no value is truncated and the raw calculated numbers are
            // returned.
            return new CurrentSettings(uzk, is400VDevice, deviceNominalCurrent, motor, null);
        }

        public static CurrentSettings CalculateCurrentSettings(int uzk, bool is400VDevice, double deviceNominalCurrent, IMotor motor, Dictionary<string, string> formatMap)
        {
            return new CurrentSettings(uzk, is400VDevice, deviceNominalCurrent, motor, formatMap);
        }
        #endregion
    }
}
