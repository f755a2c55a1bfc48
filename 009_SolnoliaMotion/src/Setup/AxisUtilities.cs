/*
 * Provides the shared logic behind the axis setup screens: copying catalogue motor data into drive
 * registers, computing current-controller settings, validating values the user types, reacting to
 * user edits, warning when the mechanism needs more motor speed than allowed, and reconciling the
 * axis definition and units between the project and the axis. Every read and write goes through an
 * ISetupDataSource keyed by jet ID strings, so the same routines work on an open setup view or on
 * the short-lived TempDataSource used by CheckAxisDefinition. The static constructor fills the
 * validation and change-handler tables before any public method runs, and ValidateUserInput and
 * OnChangedByUser dispatch through them. Several steps open modal dialogs or sleep, so callers
 * block until the user answers or the wait ends.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Solnolia.Common;
using Solnolia.Common.Hardware;
using Solnolia.Common.Jet32;
using Solnolia.Common.Workspace;
using Solnolia.Motion.Data;
using Solnolia.Common.DataTypes;
using Solnolia.Motion.McxProxy;
using Solnolia.Motion.Properties;
using Solnolia.Motion.Setup.Controls;
using Solnolia.Motion.Setup.Model;
using Solnolia.Motion.Setup.Model.DataItems;
using Solnolia.Motion.Setup.View.WinForms;

namespace Solnolia.Motion.Setup
{
    /// <summary>
    /// Stateless apart from the static dispatch tables, which are filled once and only read
    /// afterwards; every public member is static and takes the data source to work on.
    /// </summary>
    public class AxisUtilities
    {
        /// <summary>
        /// Signature of a per-item input validator; implementations reject a value by throwing
        /// ValidationFailedException and return normally to accept it.
        /// </summary>
        private delegate void ValidateUserInputDel<T>(string jetID, T value, ISetupDataSource setupContext);

        /// <summary>
        /// Gives CheckAxisDefinition a data source for one axis without an open setup view. The
        /// constructor configures an AxisSetupDataModel, creates a temporary group with cyclic
        /// updates and puts the model online; Dispose takes it offline again, so instances belong
        /// in a using block. Value reads and writes go straight through the model by item info,
        /// while GetDataItem and GetIndexedValue go through the temporary group.
        /// </summary>
        private class TempDataSource : ISetupDataSource, IJetDataItemInfoSource, IDisposable
        {
            public string ProjectName { get; private set; }
            /// <summary>
            /// Forwards to the model, so it reflects the live connection rather than a value
            /// captured at construction.
            /// </summary>
            public bool Connected { get { return axisModel.Connected; } }

            public TempDataSource(IController controller, IAxis axis, IProjectContext projectContext)
            {
                // The device is looked up by the axis module name; when none is found, -1 is
                // passed to Configure as the device ID.
                IDevice dev = projectContext.HardwareConfig.MainController.FindDeviceByName(((IJetModule)axis).Name);
                int devID = dev == null ? -1 : dev.DeviceID;
                IMotionControlContext mcContext = new MotionControlContext(projectContext.HardwareConfig);
                ProjectName = projectContext.ProjectName;
                axisModel = new AxisSetupDataModel();
                axisModel.Configure(controller, axis, devID, mcContext);
                // The group exists before the model goes online, so items fetched through
                // GetDataItem join cyclic updates from the start.
                tmpGroup = axisModel.CreateGroup("* Temp-Group *");
                tmpGroup.CyclicUpdateEnabled = true;
                // Going online is the last step, after the model and the group are fully set up.
                axisModel.SetOnline(true);
            }

            public void Dispose()
            {
                // Only the online state is undone; the temporary group is left as it is.
                axisModel.SetOnline(false);
            }

            public IEnumerable<IJetDataItemInfo> GetDataItemInfos()
            {
                return axisModel.GetDataItemInfos();
            }

            public IJetDataItemInfo GetDataItemInfo(string jetID)
            {
                return axisModel.GetDataItemInfo(jetID);
            }

            /// <summary>
            /// Items come from the temporary group, so they are the cyclically updated instances
            /// rather than bare item infos.
            /// </summary>
            public IJetDataItemBase GetDataItem(string jetID)
            {
                return tmpGroup.GetDataItem(jetID);
            }

            public bool IsCyclicUpdateActive { get { return tmpGroup.CyclicUpdateEnabled; } }

            /// <summary>
            /// Looks up the item info on every call and reads through the model; a second call with
            /// the same jet ID repeats the lookup.
            /// </summary>
            public T GetValue<T>(string jetID)
            {
                IJetDataItemInfo jdi = axisModel.GetDataItemInfo(jetID);
                return axisModel.Read<T>(jdi);
            }

            /// <summary>
            /// Writes through the model using the item info, bypassing the temporary group's item
            /// objects.
            /// </summary>
            public void SetValue<T>(string jetID, T value)
            {
                IJetDataItemInfo jdi = axisModel.GetDataItemInfo(jetID);
                axisModel.Write<T>(jdi, value);
            }

            public T[] GetIndexedValue<T>(string indexJetID, string dataJetID, int idxFrom, int idxTo)
            {
                // The cast requires the group object to implement ISetupDataSource; the indexed
                // read is handed to it unchanged.
                return ((ISetupDataSource)tmpGroup).GetIndexedValue<T>(indexJetID, dataJetID, idxFrom, idxTo);
            }

            private readonly AxisSetupDataModel axisModel;
            private readonly IJetDataItemGroup tmpGroup;
        }

        /// <summary>
        /// Snapshot of the motor parameters currently held in the drive registers, built for the
        /// self-parametrizing motor type so it can stand where a catalogue Motor is expected.
        /// Values are read once in the constructor and never change afterwards.
        /// </summary>
        private class MotorData : IMotorData
        {
            public MotorData(ISetupDataSource setupContext)
            {
                // The display name comes from the catalogue entry for the current DR610 value;
                // only the name is taken from it, every other figure is read from registers.
                var motor = Motor.Get(setupContext.GetValue<int>("DR610"));
                Name = motor.Name;
                RatedCurrent = setupContext.GetValue<double>("DR613");
                MaxCurrent = setupContext.GetValue<double>("DR614");
                RatedSpeed = setupContext.GetValue<double>("DR615");
                // Rated torque is fixed at zero here, and the alternative values below copy the
                // primary ones, so consumers that pick alternatives get the same numbers.
                RatedTorque = 0;
                Inductance = setupContext.GetValue<double>("DR611");
                Resistance = setupContext.GetValue<double>("DR612");
                // DR505 is read as an int and stored in a double property.
                VoltageConstant = setupContext.GetValue<int>("DR505");
                TorqueConstant = setupContext.GetValue<double>("DR616");
                PolePairs = setupContext.GetValue<int>("DR123");
                CommutationOffset = setupContext.GetValue<double>("DR116");
                DCLinkVoltage = setupContext.GetValue<int>("VIRT.Drive.NominalDCLinkVoltage");
                MomentOfInertia = setupContext.GetValue<double>("DR628");
                ThermalTimeConstant = setupContext.GetValue<double>("DR647");
                // With HasAlternativeSettings false, any rule that would choose the alternative
                // figures never selects them for this object.
                HasAlternativeSettings = false;
                RatedSpeedAlt = RatedSpeed;
                RatedTorqueAlt = RatedTorque;
                MaxCurrentAlt = MaxCurrent;
                RatedCurrentAlt = RatedCurrent;
            }
            public string Name { get; private set; }
            public double RatedCurrent { get; private set; }
            public double MaxCurrent { get; private set; }
            public double RatedSpeed { get; private set; }
            public double RatedTorque { get; private set; }
            public double Inductance { get; private set; }
            public double Resistance { get; private set; }
            public double VoltageConstant { get; private set; }
            public double TorqueConstant { get; private set; }
            public double CommutationOffset { get; private set; }
            public int PolePairs { get; private set; }
            public int DCLinkVoltage { get; private set; }
            public double MomentOfInertia { get; private set; }
            public double ThermalTimeConstant { get; private set; }
            public double RatedSpeedAlt { get; private set; }
            public double RatedTorqueAlt { get; private set; }
            public double RatedCurrentAlt { get; private set; }
            public double MaxCurrentAlt { get; private set; }
            public bool HasAlternativeSettings { get; private set; }
        }

        /// <summary>
        /// Signature of a handler run after the user changes one specific jet ID; owner parents any
        /// dialog it shows.
        /// </summary>
        private delegate void ValueChangedByUserDel(ISetupDataSource setupContext, IWin32Window owner);

        /// <summary>
        /// Motor type value that CalculateSettings, SetMotorParameter and the change handlers treat
        /// specially: its data comes from the drive registers (MotorData) instead of the catalogue,
        /// and parameter copying skips it.
        /// </summary>
        private const int SelfParametrizingMotorType = 500;

        /// <summary>
        /// Per-jet-ID validators for int input; no entries are added in this class, so int input
        /// falls back to MinMaxRangeCheck.
        /// </summary>
        private static readonly Dictionary<string, ValidateUserInputDel<int>> vuiIntMap = new Dictionary<string, ValidateUserInputDel<int>>();
        /// <summary>
        /// Per-jet-ID validators for double input, filled by InitValidateUserInputMap; jet IDs not
        /// listed use MinMaxRangeCheck.
        /// </summary>
        private static readonly Dictionary<string, ValidateUserInputDel<double>> vuiDoubleMap = new Dictionary<string, ValidateUserInputDel<double>>();
        /// <summary>
        /// Maps a jet ID to the handler OnChangedByUser runs after a user edit; filled once by
        /// InitChangeByUserMap.
        /// </summary>
        private static readonly Dictionary<string, ValueChangedByUserDel> onChangeMap = new Dictionary<string, ValueChangedByUserDel>();
        /// <summary>
        /// Gates the extra torque and speed dialogs in the change handlers; those blocks run only
        /// when this flag is true.
        /// </summary>
        private static readonly bool JM1000_DIALOGS = false;

        /// <summary>
        /// Runs once before first use of the class, so both tables are complete before any
        /// validation or change dispatch; Dictionary.Add throws on a repeated key, so each jet ID
        /// may appear only once.
        /// </summary>
        static AxisUtilities()
        {
            InitValidateUserInputMap();
            InitChangeByUserMap();
        }

        /// <summary>
        /// Returns the current register to use as nominal current. The choice depends on the drive
        /// type of the configured axis type and on the parsed axis OS version.
        /// </summary>
        private static double GetNominalCurrent(ISetupDataSource setupContext)
        {
            var axisTypeName = setupContext.GetValue<string>("VIRT.Config.Axis.AxisType");
            var axisVersion = NumberUtilities.ParseVersion(setupContext.GetValue<string>("VIRT.Config.Axis.OSVersion"));
            var driveType = AxisType.GetByName(axisTypeName).DriveType;
            // DR618 (AxisRatedCurrent) is not available on every axis version - use DR502 (DriveRatedCurrent) instead.
            var currentRegister = JM2xxRegisterInfo.IsAvailable("DR618", driveType, axisVersion) ? "DR618" : "DR502";
            return setupContext.GetValue<double>(currentRegister);
        }

        /// <summary>
        /// Recomputes the current-controller Kp from the nominal DC-link voltage (held in iPwm),
        /// the nominal current from GetNominalCurrent, the overload factor, motor inductance DR611
        /// and PWM frequency DR508. As a side effect the result is stored in
        /// VIRT.LastCalc.CurrentControllerKp; writing it to the controller register is left to the
        /// caller.
        /// </summary>
        public static double CalculateKp(ISetupDataSource setupContext)
        {
            var iPwm = setupContext.GetValue<int>("VIRT.Drive.NominalDCLinkVoltage");
            var iNominal = GetNominalCurrent(setupContext);
            var ovl = setupContext.GetValue<double>("VIRT.Drive.OverloadFactor");
            var motorL = setupContext.GetValue<double>("DR611");
            var pwmFreq = setupContext.GetValue<int>("DR508");

            var Kp = Motor.CalculateKp(iPwm, iNominal, ovl, motorL, pwmFreq);
            setupContext.SetValue<double>("VIRT.LastCalc.CurrentControllerKp", Kp);
            return Kp;
        }

        /// <summary>
        /// Resolves the configured axis type name to its AxisType descriptor on every call; nothing
        /// is cached.
        /// </summary>
        private static AxisType GetAxisType(ISetupDataSource setupContext)
        {
            return AxisType.GetByName(setupContext.GetValue<string>("VIRT.Config.Axis.AxisType"));
        }

        /// <summary>
        /// The later test wins: an axis with EtherCAT or CANopen compatibility becomes MC_JM1xxx
        /// even when it is also MC, an MC axis without it becomes MC_JM2xx, and every other axis
        /// stays JM2xx.
        /// </summary>
        public static AxisCategory GetAxisCategory(ISetupDataSource setupContext)
        {
            var axisType = AxisType.GetByName(setupContext.GetValue<string>("VIRT.Config.Axis.AxisType"));
            AxisCategory category = AxisCategory.JM2xx;
            if (axisType.IsMC) category = AxisCategory.MC_JM2xx;
            if (axisType.CompatibilityEtherCAT || axisType.CompatibilityCANopen) category = AxisCategory.MC_JM1xxx;
            return category;
        }

        /// <summary>
        /// Runs the speed check with the mechanism wording. Any exception is only traced, and
        /// because the message is appended at the very end of the check, a failure leaves sb
        /// without a message and the caller shows no warning.
        /// </summary>
        private static void CheckMechanism(ISetupDataSource setupContext, StringBuilder sb)
        {
            try
            {
                CheckMechanismAndMotorSpeed(setupContext, sb, true);
            }
            catch (Exception ex)
            {
                Trace.TraceError(ex.ToString());
            }
        }

        /// <summary>
        /// Same as CheckMechanism but selects the max-motor-speed wording; exceptions are traced
        /// and swallowed in the same way.
        /// </summary>
        private static void CheckMaxMotorSpeed(ISetupDataSource setupContext, StringBuilder sb)
        {
            try
            {
                CheckMechanismAndMotorSpeed(setupContext, sb, false);
            }
            catch (Exception ex)
            {
                Trace.TraceError(ex.ToString());
            }
        }

        /// <summary>
        /// Computes the motor speed that the configured feed constant, gear ratio and (for
        /// Mechanism 1) ballscrew pitch demand, and appends a localized warning to sb when the
        /// configured maximum motor speed is below it. mechanismChanged only selects which message
        /// text is used; nothing is written to the data source.
        /// </summary>
        private static void CheckMechanismAndMotorSpeed(ISetupDataSource setupContext, StringBuilder sb, bool mechanismChanged)
        {
            var at = GetAxisType(setupContext);
            // Virtual and externally controlled axes have no motor speed limit to check, so
            // nothing is appended.
            if (at.IsVirtualAxis || at.IsExternallyControlled) return;

            // With the JM300 evaluation option on, axes of the MC-JM3xx family are skipped as
            // well.
            if (SpecialOptions.Motion.Eval.TestJM300 && at.ModuleFamily.Equals("MC-JM3xx")) return;

            var isMC = at.IsMC;
            var isCompat = (at.CompatibilityEtherCAT || at.CompatibilityCANopen);
            // Mechanism value 1 selects the branch that divides by the ballscrew pitch; any other
            // value uses the branch without it.
            var isRotational = setupContext.GetValue<int>("VIRT.Config.Axis.Mechanism") == 1;
            
            // MC axes keep the mechanism data in MC0130xx items, all others in DR registers; the
            // max-speed key depends on the compatibility flags instead of IsMC.
            var keyTransRatioOut = isMC ? "MC013003" : "DR194";
            var keyTransRatioIn = isMC ? "MC013004" : "DR195";
            var keyBallscrewPitch = isMC ? "MC013002" : "DR196";
            var keyMotorSpeed = isMC ? "MC013007" : "DR184";
            var keyMaxMotorSpeed = isCompat ? "DM040502" : "DR118";

            var transRatioOut = (double)setupContext.GetValue<double>(keyTransRatioOut);
            var transRatioIn = (double)setupContext.GetValue<double>(keyTransRatioIn);
            var ballscrewPitch = (double)setupContext.GetValue<double>(keyBallscrewPitch);
            var motorSpeed = (double)setupContext.GetValue<double>(keyMotorSpeed);
            // Compatibility axes hold the limit as a double that is truncated to int; the others
            // read it as int directly.
            var maxMotorSpeed = isCompat ? (int)setupContext.GetValue<double>(keyMaxMotorSpeed) : setupContext.GetValue<int>(keyMaxMotorSpeed);

            // Both ratio items are doubles, so a zero input ratio gives Infinity (always reported
            // below) or NaN for 0/0 (never reported, since comparisons with NaN are false) rather
            // than an exception.
            var transRatio = transRatioOut / transRatioIn;
            if (isRotational)
            {
                // Non-MC scale. Example: feed constant 100, ratio 2/1, pitch 10 gives 60 × 100 × 2
                // / 10 = 1200, so a maximum of 1000 produces a warning.
                var motorSpeedScale = 60.0; // Ist schon in /min !
                if (isMC)
                {
                    var unitSpeed = setupContext.GetValue<string>("VIRT.Config.Unit.Speed");
                    var unitPos = setupContext.GetValue<string>("VIRT.Config.Unit.Position");
                    var speedFactor = Units.GetScalingFactorToMMS(unitSpeed);
                    var posFactor = Units.GetScalingFactorToMM(unitPos);
                    // For MC axes the scale is derived from the configured speed and position
                    // units, converted through the mm/s and mm factors, and then multiplied by 60.
                    motorSpeedScale = (speedFactor / posFactor) * 60.0;
                }
                var reqMotorSpeed = (double)(motorSpeedScale * motorSpeed * transRatio / ballscrewPitch);

                // Strictly below: a maximum equal to the required speed passes without a message.
                if (maxMotorSpeed < reqMotorSpeed)
                {

                    if (mechanismChanged)
                    {
                        //Die eingestellte Begrenzung Drehzahl maximal (#1) ist kleiner als für die gewählte Vorschubkonstante (#2), Getriebe-Übersetzung (#3) und Kugelgewindesteigung (#4) notwendig (#5).Bitte prüfen.
                        string message = MotionResources.Strings.GetString(71100);
                        // Placeholders $1 to $5 in the resource text are replaced in turn; speeds
                        // get resource string 201 as their unit, the other values use the unit of
                        // their data item.
                        message = message.Replace("$1", string.Format("{0} {1}", maxMotorSpeed, MotionResources.Strings.GetString(201)));
                        message = message.Replace("$2", string.Format("{0} {1}", motorSpeed, setupContext.GetDataItem(keyMotorSpeed).Unit));
                        message = message.Replace("$3", transRatio.ToString());
                        message = message.Replace("$4", string.Format("{0} {1}", ballscrewPitch, setupContext.GetDataItem(keyBallscrewPitch).Unit));
                        message = message.Replace("$5", string.Format("{0} {1}", reqMotorSpeed, MotionResources.Strings.GetString(201)));
                        sb.AppendLine(message);
                        sb.AppendLine("");
                    }
                    else
                    {
                        //Die eingestellte Vorschubkonstante (#1) mit Getriebe-Übersetzung (#2) und Kugelgewindesteigung (#3) benötigt eine Motordrehzahl von (#4) (entsprechend 0.1 µm/1 µm)
                        //und ist somit deutlich kleiner als die eingestellte Begrenzung Drehzahl maximal (#5). Bitte prüfen.
                        string message = MotionResources.Strings.GetString(71600);
                        message = message.Replace("$1", string.Format("{0} {1}", motorSpeed, setupContext.GetDataItem(keyMotorSpeed).Unit));
                        message = message.Replace("$2", transRatio.ToString());
                        // Here the pitch unit comes from resource string 901 rather than from the
                        // pitch data item.
                        message = message.Replace("$3", string.Format("{0} {1}", ballscrewPitch, MotionResources.Strings.GetString(901)));
                        message = message.Replace("$4", string.Format("{0} {1}", reqMotorSpeed, MotionResources.Strings.GetString(201)));
                        message = message.Replace("$5", string.Format("{0} {1}", maxMotorSpeed, MotionResources.Strings.GetString(201)));
                        sb.AppendLine(message);
                        sb.AppendLine("");
                    }
                }
            }
            else
            {
                // Non-MC scale without a pitch. Example: feed constant 600 with ratio 1 gives 600
                // / 6 = 100.
                var motorSpeedScale = 1.0 / 6.0;
                if (isMC)
                {
                    // MC axes replace the fixed scale with the factor that converts the configured
                    // speed unit to RPM.
                    motorSpeedScale = Units.GetScalingFactorToRPM(setupContext.GetValue<string>("VIRT.Config.Unit.Speed"));
                }
                // Same comparison as the other branch but without the ballscrew pitch in the
                // formula.
                var reqMotorSpeed = motorSpeedScale * motorSpeed * transRatio;

                if (maxMotorSpeed < reqMotorSpeed)
                {
                    if (mechanismChanged)
                    {
                        //Die eingestellte Begrenzung Drehzahl maximal (#1) ist kleiner als für den gewählten Übersetzungsfaktor (#2), Getriebe-Übersetzung (#3) notwendig (#4).
                        string message = MotionResources.Strings.GetString(71101);
                        message = message.Replace("$1", string.Format("{0} {1}", maxMotorSpeed, MotionResources.Strings.GetString(201)));
                        message = message.Replace("$2", string.Format("{0} {1}", motorSpeed, setupContext.GetDataItem(keyMotorSpeed).Unit));
                        message = message.Replace("$3", transRatio.ToString());
                        message = message.Replace("$4", string.Format("{0} {1}", reqMotorSpeed, MotionResources.Strings.GetString(201)));
                        sb.AppendLine(message);
                        sb.AppendLine("");
                    }
                    else
                    {
                        //Der eingestellte Übersetzungsfaktor (#1) mit Getriebe-Übersetzung (#2) benötigt eine Motordrehzahl von (#3)
                        //und ist somit deutlich kleiner als die eingestellte Begrenzung Drehzahl maximal (#4). Bitte prüfen.
                        string message = MotionResources.Strings.GetString(71601);
                        message = message.Replace("$1", string.Format("{0} {1}", motorSpeed, setupContext.GetDataItem(keyMotorSpeed).Unit));
                        message = message.Replace("$2", transRatio.ToString());
                        message = message.Replace("$3", string.Format("{0} {1}", reqMotorSpeed, MotionResources.Strings.GetString(201)));
                        message = message.Replace("$4", string.Format("{0} {1}", maxMotorSpeed, MotionResources.Strings.GetString(201)));
                        sb.AppendLine(message);
                        sb.AppendLine("");
                    }
                }
            }
        }

        /// <summary>
        /// Recalculates the current-controller settings for the motor selected in DR610 after
        /// asking the user. It records motor data under VIRT.LastCalc, may raise the PWM frequency
        /// to 16, computes nominal current, overload, limit, Kp and Tn with
        /// Motor.CalculateCurrentSettings, writes them through UpdateCurrentControlSettings, sets
        /// the speed Kp for catalogue motors and finally shows warnings from the speed check and
        /// the calculation.
        /// </summary>
        public static void CalculateSettings(ISetupDataSource setupContext, IWin32Window owner)
        {
            int motorType = setupContext.GetValue<int>("DR610");
            
            // A negative motor type returns before anything is written or shown.
            if (motorType < 0) return;

            IMotorData motorItem = null;
            // The self-parametrizing type takes its data from the registers; every other value,
            // including 0, is looked up in the catalogue.
            if (motorType == SelfParametrizingMotorType)
            {
                motorItem = new MotorData(setupContext);
            }
            else
            {
                motorItem = Motor.Get(motorType);
            }

            // These LastCalc values are written before the confirmation dialog, so they change
            // even when the user later answers No.
            setupContext.SetValue<string>("VIRT.LastCalc.MotorType", motorItem.Name);
            setupContext.SetValue<int>("VIRT.LastCalc.MaximumMotorSpeed", setupContext.GetValue<int>("DR118"));
            setupContext.SetValue<double>("VIRT.LastCalc.MomentOfInertia", setupContext.GetValue<double>("DR628"));
            setupContext.SetValue<double>("VIRT.LastCalc.ThermalTimeConstant", motorItem.ThermalTimeConstant);

            var ratedCurrent = setupContext.GetValue<double>("DR501");

            var driveType = DriveType.Get(setupContext.GetValue<string>("VIRT.Config.Axis.DriveType"));
            var is400VDevice = MotionUtilities.Is400VDevice(driveType);

            // Asks only when the drive type recommends 16 kHz for this motor and DR508 is not
            // already 16; Yes writes 16 before DR508 is read again for the calculation below.
            if (DriveTypeX.Is16kHzRecommended(driveType, motorItem) &&
                setupContext.GetValue<int>("DR508") != 16)
            {
                var caption = MotionResources.Strings.GetString(7222);
                var message = MotionResources.Strings.GetString(8563);
                var result = CustomDialog.Instance.Show(owner, message, caption, MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button1, CustomDialog.MessageType.None);
                if (result == DialogResult.Yes)
                {
                    setupContext.SetValue<int>("DR508", 16);
                }
            }

            // Types 0 and 500 get dialog text 71300, catalogue motors 71301; line breaks are
            // flattened to spaces.
            var dialogTextKey = (motorType == 0 || motorType == SelfParametrizingMotorType) ? 71300 : 71301;
            var dialogText = MotionResources.Strings.GetString(dialogTextKey).Replace('\n', ' ');
            
            var dialogTitle = string.Format(Solnolia.Motion.Properties.Resources.Title_Motor, motorItem.Name);
            // Answering No returns before any controller register is written; only the LastCalc
            // motor values and a possible DR508 change remain.
            if (CustomDialog.Instance.Show(owner, dialogText, dialogTitle, 
                MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button1, CustomDialog.MessageType.None) == DialogResult.No)
            {
                return;
            }

            var ePwm = setupContext.GetValue<int>("VIRT.Drive.NominalDCLinkVoltage");
            Dictionary<string, string> formatMap = null;
            // With the registry value TruncationJS set to yes, the display formats of the current,
            // overload and DR503/DR504 items are passed on; otherwise formatMap stays null.
            if (RegistryHelper.GetValue("Motion", "TruncationJS", "no").Equals("yes"))
            {
                formatMap = new Dictionary<string, string>();
                formatMap["VIRT.Config.Format.Current"] = setupContext.GetValue<string>("VIRT.Config.Format.Current");
                formatMap["VIRT.Drive.OverloadFactor"] = setupContext.GetDataItem("VIRT.Drive.OverloadFactor").ItemInfo.ValueInfo.Format;
                formatMap["DR503"] = setupContext.GetDataItem("DR503").ItemInfo.ValueInfo.Format;
                formatMap["DR504"] = setupContext.GetDataItem("DR504").ItemInfo.ValueInfo.Format;
            }

            // Read here rather than earlier so a 16 kHz choice made in the dialog above is used.
            var devicePwmFreq = setupContext.GetValue<int>("DR508");
            var settings = Motor.CalculateCurrentSettings(ePwm, devicePwmFreq, is400VDevice,
                ratedCurrent, motorItem, formatMap);

            setupContext.SetValue<double>("VIRT.LastCalc.NominalCurrent", settings.MotorNominalCurrent);
            setupContext.SetValue<double>("VIRT.LastCalc.OverloadFactor", settings.OverloadFactor);
            setupContext.SetValue<double>("VIRT.LastCalc.CurrentLimitation", settings.CurrentLimitation);
            setupContext.SetValue<double>("VIRT.LastCalc.CurrentControllerKp", settings.Kp);
            setupContext.SetValue<double>("VIRT.LastCalc.CurrentControllerTn", settings.Tn);

            // Only catalogue motors carry a speed-controller Kp; types 0 and 500 leave the
            // previous value.
            if (motorType > 0 && motorType != SelfParametrizingMotorType)
            {
                var motor = Motor.Get(motorType);
                setupContext.SetValue<double>("VIRT.LastCalc.SpeedControllerKp", motor.KpSpeed);
            }

            // DR501 is passed as the device nominal current that bounds the DR618/DR619 update.
            UpdateCurrentControlSettings(setupContext, ratedCurrent, settings);

            // DR124 receives the catalogue speed Kp only after the current settings are written.
            if (motorType > 0 && motorType != SelfParametrizingMotorType)
            {
                Motor motor = Motor.Get(motorType);
                setupContext.SetValue<double>("DR124", motor.KpSpeed);
            }
            var sb = new StringBuilder();
            // The speed check runs on the values as they are now, with the max-speed wording.
            CheckMaxMotorSpeed(setupContext, sb);
            if (!string.IsNullOrEmpty(sb.ToString()))
            {
                CustomDialog.Instance.ShowWarning(owner, sb.ToString());
            }
            // The calculation's own message is shown as a second, separate warning after the speed
            // warning.
            if (!string.IsNullOrEmpty(settings.Message))
            {
                CustomDialog.Instance.ShowWarning(owner, settings.Message);
            }
        }

        /// <summary>
        /// Writes computed current settings to the drive. Where DR618 exists for this drive type
        /// and OS version, nominal current and overload go through Update_R618_R619; otherwise into
        /// the VIRT items and DR502. DR127 then mirrors the current limit and DR503/DR504 receive
        /// Kp and Tn.
        /// </summary>
        private static void UpdateCurrentControlSettings(ISetupDataSource setupContext, double deviceNominalCurrent, Motor.CurrentSettings settings)
        {
            // Where available, ratedCurrent is split into 2 "Axis" data items:
            // DR618 - AxisRatedCurrent (expected > MotorRatedCurrent)
            // DR619 - AxisMaxRatedOverloadFactor (expected > 1)
            var axisTypeName = setupContext.GetValue<string>("VIRT.Config.Axis.AxisType");
            var axisVersion = NumberUtilities.ParseVersion(setupContext.GetValue<string>("VIRT.Config.Axis.OSVersion"));
            var driveType = AxisType.GetByName(axisTypeName).DriveType;
            // Same availability test as GetNominalCurrent, so reading and writing agree on which
            // registers hold the current.
            if (JM2xxRegisterInfo.IsAvailable("DR618", driveType, axisVersion))
            {
                Update_R618_R619(setupContext, deviceNominalCurrent, settings.MotorNominalCurrent, settings.OverloadFactor);
            }
            else
            {
                // On this path the calculated current limitation goes straight into DR502.
                setupContext.SetValue<double>("VIRT.Drive.NominalCurrent", settings.MotorNominalCurrent);
                setupContext.SetValue<double>("VIRT.Drive.OverloadFactor", settings.OverloadFactor);
                setupContext.SetValue<double>("DR502", settings.CurrentLimitation);
            }
            
            // When online, DR502 is refreshed before it is read so DR127 receives the re-fetched
            // value; offline, the calculated limit is used instead.
            if (setupContext.GetDataItem("DR502").ConnectionState == JetConnectionState.Online)
            {
                setupContext.GetDataItem("DR502").Refresh();
                setupContext.SetValue<double>("DR127", setupContext.GetValue<double>("DR502"));
            }
            else
            {
                setupContext.SetValue<double>("DR127", settings.CurrentLimitation);
            }

            // Kp and Tn are written last, after the current values are in place.
            setupContext.SetValue<double>("DR503", settings.Kp);
            setupContext.SetValue<double>("DR504", settings.Tn);
        }

        /// <summary>
        /// Moves DR618 and DR619 from their present values to the new targets in alternating
        /// clamped steps so that their product never leaves [device nominal / 4, device nominal ×
        /// 2] after any single write. Example with device 10 (range 2.5 to 20): from 10 × 2 toward
        /// 15 × 1.2, nominal first stays at min(15, 20/2) = 10, overload drops to 1.2, and the next
        /// pass raises nominal to 15 (product 18).
        /// </summary>
        private static void Update_R618_R619(ISetupDataSource setupContext, double deviceNomCurrent, double newNomCurrent, double newOverload)
        {
            var minCurrent = deviceNomCurrent / 4;
            var maxCurrent = deviceNomCurrent * 2;
            // An out-of-range target throws ApplicationException before anything is written.
            Check(minCurrent, newNomCurrent * newOverload, maxCurrent);

            var nominalCurrent = setupContext.GetValue<double>("DR618");
            var overload = setupContext.GetValue<double>("DR619");

            // Stored project values may already be out of range; in that case both registers are
            // reset to the device nominal current and overload 1, which is always inside the
            // range.
            try
            {
                // Current project data may violate Check.
                Check(minCurrent, nominalCurrent * overload, maxCurrent);
            }
            catch
            {
                // Reset to device nominal current on dodgy project data.
                setupContext.SetValue<double>("DR618", deviceNomCurrent);
                setupContext.SetValue<double>("DR619", 1);
                setupContext.SetValue<double>("DR618", deviceNomCurrent);
                setupContext.SetValue<double>("DR619", 1);
                // Re-read so the loop starts from what the data source actually holds after the
                // reset.
                nominalCurrent = setupContext.GetValue<double>("DR618");
                overload = setupContext.GetValue<double>("DR619");
            }

            // Runs until both values are within 0.0001 of their targets.
            while (Math.Abs(nominalCurrent - newNomCurrent) > 0.0001 || Math.Abs(overload - newOverload) > 0.0001)
            {
                if (newNomCurrent > nominalCurrent)
                {
                    // Raising nominal is capped at maxCurrent / overload so the product cannot
                    // exceed the upper bound with the current overload.
                    nominalCurrent = Math.Min(newNomCurrent, maxCurrent / overload);
                }
                else if (newNomCurrent < nominalCurrent)
                {
                    // Lowering nominal is floored at minCurrent / overload for the lower bound.
                    nominalCurrent = Math.Max(newNomCurrent, minCurrent / overload);
                }
                setupContext.SetValue<double>("DR618", nominalCurrent);
                // The value is read back after the write so the next clamp uses the stored value,
                // not the requested one.
                nominalCurrent = setupContext.GetValue<double>("DR618");
                // Each write is checked at once; an out-of-range product throws and ends the
                // update, leaving the last written values.
                Check(minCurrent, nominalCurrent * overload, maxCurrent);

                if (newOverload > overload)
                {
                    // Overload steps are clamped against the nominal current just read back, in
                    // the same way as above.
                    overload = Math.Min(newOverload, maxCurrent / nominalCurrent);
                }
                else if (newOverload < overload)
                {
                    overload = Math.Max(newOverload, minCurrent / nominalCurrent);
                }
                setupContext.SetValue<double>("DR619", overload);
                overload = setupContext.GetValue<double>("DR619");
                Check(minCurrent, nominalCurrent * overload, maxCurrent);
            }
            
            // DR502 is refreshed once after both registers reach their targets.
            setupContext.GetDataItem("DR502").Refresh();
        }

        /// <summary>
        /// Inclusive bounds: a product equal to either limit passes; outside them
        /// ApplicationException is thrown.
        /// </summary>
        private static void Check(double deviceMinCurrent, double maxMotorCurrent, double deviceMaxCurrent)
        {
            if (maxMotorCurrent < deviceMinCurrent || maxMotorCurrent > deviceMaxCurrent)
            {
                throw new ApplicationException("'NominalCurrent * Overload' out of range");
            }
        }

        /// <summary>
        /// Copies a catalogue motor's parameters into the DR registers when DR610 holds a catalogue
        /// type; 0 and the self-parametrizing type change nothing. Alternative figures are used
        /// when the motor has them and its DC-link voltage mismatches the device: 320 on a 400 V
        /// device or 560 on any other.
        /// </summary>
        public static void SetMotorParameter(ISetupDataSource setupContext)
        {
            int motorType = setupContext.GetValue<int>("DR610");
            switch (motorType)
            {
                case 0:
                    // Do not change the motor parameters
                    break;
                case SelfParametrizingMotorType:
                    break;
                default:
                    {
                        Motor motor = Motor.Get(motorType);
                        bool is400vDevice = MotionUtilities.Is400VDevice(
                            DriveType.Get(setupContext.GetValue<string>("VIRT.Config.Axis.DriveType")));
                        bool isAltMotor = (motor.HasAlternativeSettings && ((is400vDevice && (motor.DCLinkVoltage == 320)) || ((!is400vDevice && (motor.DCLinkVoltage == 560)))));

                        // DR118 gets the rated speed cast to int, which truncates any fraction.
                        setupContext.SetValue<int>("DR118", (int)(isAltMotor ? motor.RatedSpeedAlt : motor.RatedSpeed));
                        setupContext.SetValue<double>("DR628", motor.MomentOfInertia);

                        setupContext.SetValue<double>("DR116", motor.CommutationOffset);
                        // Pole pairs are written as Int32; the voltage constant is rounded to the
                        // nearest integer for DR505.
                        setupContext.SetValue<Int32>("DR123", motor.PolePairs);
                        setupContext.SetValue<Int32>("DR505", (Int32)Math.Round(motor.VoltageConstant));
                        setupContext.SetValue<double>("DR611", motor.Inductance);
                        setupContext.SetValue<double>("DR612", motor.Resistance);
                        setupContext.SetValue<double>("DR613", isAltMotor ? motor.RatedCurrentAlt : motor.RatedCurrent);
                        setupContext.SetValue<double>("DR614", isAltMotor ? motor.MaxCurrentAlt : motor.MaxCurrent);
                        setupContext.SetValue<double>("DR615", isAltMotor ? motor.RatedSpeedAlt : motor.RatedSpeed);
                        setupContext.SetValue<double>("DR616", motor.TorqueConstant);

                        setupContext.SetValue<double>("DR647", motor.ThermalTimeConstant);
                        // Rated torque goes only to a VIRT item.
                        setupContext.SetValue<double>("VIRT.JMAxis.MotorRatedTorque", motor.RatedTorque);
                    }
                    break;
            }
        }

        /// <summary>
        /// Same copy as SetMotorParameter for DM registers, with the motor type in DM041116 and the
        /// same 0 / self-parametrizing skip and alternative rule. Unlike the DR version, the
        /// voltage constant is written as a double without rounding and the rated torque also has
        /// an alternative value.
        /// </summary>
        public static void SetMotorParameterJM1000(ISetupDataSource setupContext)
        {
            int motorType = setupContext.GetValue<int>("DM041116");
            switch (motorType)
            {
                case 0:
                    // Do not change the motor parameters
                    break;
                case SelfParametrizingMotorType:
                    break;
                default:
                    {
                        Motor motor = Motor.Get(motorType);
                        bool is400vDevice = MotionUtilities.Is400VDevice(DriveType.Get(setupContext.GetValue<string>("VIRT.Config.Axis.DriveType")));
                        bool isAltMotor = (motor.HasAlternativeSettings && ((is400vDevice && (motor.DCLinkVoltage == 320)) || ((!is400vDevice && (motor.DCLinkVoltage == 560)))));

                        setupContext.SetValue<double>("DM040301", motor.CommutationOffset);
                        setupContext.SetValue<double>("DM041110", motor.MomentOfInertia);
                        setupContext.SetValue<double>("DM041101", motor.Inductance);
                        setupContext.SetValue<double>("DM041102", motor.Resistance);
                        setupContext.SetValue<double>("DM041103", motor.VoltageConstant);
                        setupContext.SetValue<double>("DM041104", motor.TorqueConstant);
                        setupContext.SetValue<Int32>("DM041105", motor.PolePairs);
                        setupContext.SetValue<double>("DM041106", isAltMotor ? motor.MaxCurrentAlt : motor.MaxCurrent);
                        setupContext.SetValue<double>("DM041107", isAltMotor ? motor.RatedCurrentAlt : motor.RatedCurrent);
                        setupContext.SetValue<double>("DM041108", isAltMotor ? motor.RatedSpeedAlt : motor.RatedSpeed);
                        setupContext.SetValue<double>("DM041109", isAltMotor ? motor.RatedTorqueAlt : motor.RatedTorque);
                        setupContext.SetValue<double>("DM041118", motor.ThermalTimeConstant);
                    }
                    break;
            }
        }

        /// <summary>
        /// Only the nominal current and overload factor get dedicated double validators; both check
        /// the product against DR501.
        /// </summary>
        private static void InitValidateUserInputMap()
        {
            vuiDoubleMap.Add("VIRT.Drive.NominalCurrent", ValidateMotorNominalCurrent);
            vuiDoubleMap.Add("VIRT.Drive.OverloadFactor", ValidateOverloadFactor);
        }

        /// <summary>
        /// Dispatches on T at run time: int and double values go to a table validator or to
        /// MinMaxRangeCheck, and any other type returns without checks. Convert.ChangeType turns
        /// the generic value into the concrete type the delegate needs. A rejected value surfaces
        /// as the validator's ValidationFailedException.
        /// </summary>
        public static void ValidateUserInput<T>(string jetID, T value, ISetupDataSource setupContext)
        {
            if (typeof(T) == typeof(int))
            {
                var intVal = (int)Convert.ChangeType(value, typeof(int));
                // MinMaxRangeCheck becomes the int version by delegate conversion; it is the
                // default for every int jet ID.
                var validationDel = vuiIntMap.ContainsKey(jetID) ? vuiIntMap[jetID] : MinMaxRangeCheck;
                validationDel(jetID, intVal, setupContext);

            }
            else if (typeof(T) == typeof(double))
            {
                var doubleVal = (double)Convert.ChangeType(value, typeof(double));
                var validationDel = vuiDoubleMap.ContainsKey(jetID) ? vuiDoubleMap[jetID] : MinMaxRangeCheck;
                validationDel(jetID, doubleVal, setupContext);
            }
        }

        /// <summary>
        /// Range check against a numeric data item's bounds. The cast to IJetDataItem&lt;T&gt;
        /// throws if the item has another value type; items that are not numeric are accepted
        /// without a check. Bounds are tested only after IsValidValue has already rejected the
        /// value, and the violation is raised as a warning.
        /// </summary>
        private static void MinMaxRangeCheck<T>(string jetID, T value, ISetupDataSource setupContext) where T : IComparable<T>
        {
            var dataItem = (IJetDataItem<T>)setupContext.GetDataItem(jetID);
            var numDataItem = dataItem as IJetNumericDataItem<T>;

            if (numDataItem != null && !numDataItem.IsValidValue(value))
            {
                var minValue = numDataItem.MinValue;
                var maxValue = numDataItem.MaxValue;

                string minValueStr = minValue.ToString();
                string maxValueStr = maxValue.ToString();

                // For doubles the bounds are rounded with NumberUtilities.Round4 before comparing,
                // so a value rejected by IsValidValue but inside the rounded bounds passes without
                // an exception.
                if (typeof(T) == typeof(double))
                {
                    // DataItem's Min and Max values are rounded, so round here also for valid comparison.
                    var round4MinValue = NumberUtilities.Round4((double)Convert.ChangeType(minValue, typeof(double)));
                    minValue = (T)Convert.ChangeType(round4MinValue, typeof(T));
                    minValueStr = NumberUtilities.DoubleToString(round4MinValue);
                    var round4MaxValue = NumberUtilities.Round4((double)Convert.ChangeType(maxValue, typeof(double)));
                    maxValue = (T)Convert.ChangeType(round4MaxValue, typeof(T));
                    maxValueStr = NumberUtilities.DoubleToString(round4MaxValue);
                }
                
                // Below the minimum uses message 71801 with the minimum, above the maximum 71800
                // with the maximum.
                if (value.CompareTo(minValue) < 0)
                {
                    var message = string.Format("{0} {1}", MotionResources.Strings.GetString(71801), minValueStr);
                    throw new ValidationFailedException(ValidationFailedSeverity.Warning, message);
                }
                if (value.CompareTo(maxValue) > 0)
                {
                    var message = string.Format("{0} {1}", MotionResources.Strings.GetString(71800), maxValueStr);
                    throw new ValidationFailedException(ValidationFailedSeverity.Warning, message);
                }
            }
        }

        /// <summary>
        /// Checks a new nominal current against the stored overload factor and the device nominal
        /// current DR501.
        /// </summary>
        private static void ValidateMotorNominalCurrent(string jetID, double motorNominalCurrent, ISetupDataSource setupContext)
        {
            double deviceNominalCurrent = setupContext.GetValue<double>("DR501");
            double overloadFactor = setupContext.GetValue<double>("VIRT.Drive.OverloadFactor");
            Check_618_619_501(setupContext, motorNominalCurrent, overloadFactor, deviceNominalCurrent);
        }

        /// <summary>
        /// Checks a new overload factor against the stored nominal current and DR501.
        /// </summary>
        private static void ValidateOverloadFactor(string jetID, double overloadFactor, ISetupDataSource setupContext)
        {
            double deviceNominalCurrent = setupContext.GetValue<double>("DR501");
            double motorNominalCurrent = setupContext.GetValue<double>("VIRT.Drive.NominalCurrent");
            Check_618_619_501(setupContext, motorNominalCurrent, overloadFactor, deviceNominalCurrent);
        }

        /// <summary>
        /// Returns 0 for items that are not double numeric items; otherwise the decimals of the
        /// item's display format.
        /// </summary>
        private static int GetItemDecimals(ISetupDataSource setupContext, string jetID)
        {
            var decimals = 0;
            var numItem = setupContext.GetDataItem(jetID) as IJetNumericDataItem<double>;
            if (numItem != null)
            {
                decimals = MotionUtilities.GetItemFormatDecimals(numItem.ItemInfo.ValueInfo, setupContext);
            }
            return decimals;
        }

        /// <summary>
        /// Rounds to at least 5 decimals, more if the item's format shows more; a failing lookup
        /// leaves 5. AwayFromZero makes 2.000005 become 2.00001.
        /// </summary>
        private static double RoundValue(double value, ISetupDataSource setupContext, string jetID)
        {
            var decimals = 5;
            try { decimals = Math.Max(5, GetItemDecimals(setupContext, jetID)); } catch (Exception) { }
            return Math.Round(value, decimals, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Rejects a nominal current and overload pair whose product falls outside 0.25 to 2 times
        /// the device nominal current, with Error severity. All three values are rounded first.
        /// Example: 6 A × 3.5 = 21 against a 10 A device exceeds 20 and raises message 71700 with
        /// the figures appended.
        /// </summary>
        private static void Check_618_619_501(ISetupDataSource setupContext,
            double motorNominalCurrent, double overloadFactor, double deviceNominalCurrent)
        {
            // Values are entered/displayed with the decimals of the corresponding data item,
            // so round here to the desired decimals.
            var nominalCurrentRd = RoundValue(motorNominalCurrent, setupContext, "VIRT.Drive.NominalCurrent");
            var overloadFactorRd = RoundValue(overloadFactor, setupContext, "VIRT.Drive.OverloadFactor");
            var deviceNominalCurrentRd = RoundValue(deviceNominalCurrent, setupContext, "DR501");

            // Check for data validity.
            var requiredDeviceNominalCurrent = nominalCurrentRd * overloadFactorRd;
            // Equality with either bound passes; only strictly larger or smaller products fail.
            if (nominalCurrentRd * overloadFactorRd > (2.0 * deviceNominalCurrentRd))
            {
                var message = MotionResources.Strings.GetString(71700);
                message += string.Format("   {0:#.#####}A x {1:#.#####} > 2 x {2:#.#####}A",
                    nominalCurrentRd, overloadFactorRd, deviceNominalCurrentRd);
                throw new ValidationFailedException(ValidationFailedSeverity.Error, message);
            }
            if (requiredDeviceNominalCurrent < (0.25 * deviceNominalCurrentRd))
            {
                var message = MotionResources.Strings.GetString(71701);
                message += string.Format("   {0:#.#####}A x {1:#.#####} < 0.25 x {2:#.#####}A",
                    nominalCurrentRd, overloadFactorRd, deviceNominalCurrentRd);
                throw new ValidationFailedException(ValidationFailedSeverity.Error, message);
            }
        }

        /// <summary>
        /// Registers the handlers for DR items of JM axes, MC0130xx items of MC axes and DM items
        /// of compatibility axes. The torque-check entries depend on an option read during static
        /// initialisation, so changing that option later does not alter the table.
        /// </summary>
        private static void InitChangeByUserMap()
        {
            onChangeMap.Add("DR118", OnChangedByUser_MaxMotorSpeed);
            onChangeMap.Add("DR184", OnChangedByUser_Mechanism);
            onChangeMap.Add("DR194", OnChangedByUser_Mechanism);
            onChangeMap.Add("DR195", OnChangedByUser_Mechanism);
            onChangeMap.Add("DR196", OnChangedByUser_Mechanism);
            onChangeMap.Add("DR508", OnChangedByUser_PwmFrequency);
            onChangeMap.Add("DR610", OnChangedByUser_MotorTypeDR610);

            onChangeMap.Add("MC013002", OnChangedByUser_Mechanism);
            onChangeMap.Add("MC013003", OnChangedByUser_Mechanism);
            onChangeMap.Add("MC013004", OnChangedByUser_Mechanism);
            onChangeMap.Add("MC013007", OnChangedByUser_Mechanism);

            onChangeMap.Add("DM040502", OnChangedByUser_MaxMotorSpeed);
            onChangeMap.Add("DM041116", OnChangedByUser_MotorType);

            if (SpecialOptions.Motion.Eval.TorqueCheckEnabled)
            {
                onChangeMap.Add("MC013008", OnChangedByUser_Mechanism);

                onChangeMap.Add("DM040601", OnChangedByUser_Mechanism);
                onChangeMap.Add("DM040602", OnChangedByUser_Mechanism);
                onChangeMap.Add("DM041004", OnChangedByUser_Mechanism);
                onChangeMap.Add("DM041109", OnChangedByUser_Mechanism);
            }
        }

        /// <summary>
        /// Jet IDs without an entry are ignored.
        /// </summary>
        public static void OnChangedByUser(string jetID, ISetupDataSource setupContext, IWin32Window owner)
        {
            if (onChangeMap.ContainsKey(jetID))
            {
                onChangeMap[jetID](setupContext, owner);
            }
        }

        /// <summary>
        /// After a PWM frequency change the user is asked; on Yes Kp is recalculated (also updating
        /// its LastCalc item) and assigned to DR503 through the data item's Value property.
        /// </summary>
        private static void OnChangedByUser_PwmFrequency(ISetupDataSource setupContext, IWin32Window owner)
        {
            var dialogTitle = MotionResources.Strings.GetString(7222);
            var dialogText = MotionResources.Strings.GetString(71305);
            if (CustomDialog.Instance.Show(owner, dialogText, dialogTitle, 
                MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button1, CustomDialog.MessageType.Information) == DialogResult.Yes)
            {
                var kp = CalculateKp(setupContext);
                (setupContext.GetDataItem("DR503") as IJetDataItem<double>).Value = kp;
            }
        }

        /// <summary>
        /// Runs the speed check with the max-speed wording. With compatibility axes or the
        /// new-dialog option, the built message text is not shown; only non-compatibility axes get
        /// the dedicated dialog with text 71602. Otherwise the message appears as a warning.
        /// </summary>
        private static void OnChangedByUser_MaxMotorSpeed(ISetupDataSource setupContext, IWin32Window owner)
        {
            var sb = new StringBuilder();
            CheckMaxMotorSpeed(setupContext, sb);
            var message = sb.ToString();
            if (!string.IsNullOrEmpty(message))
            {
                var axisType = GetAxisType(setupContext);
                if (axisType.CompatibilityEtherCAT || axisType.CompatibilityCANopen || SpecialOptions.Motion.Eval.NewConsistencyCheckDialogs)
                {
                    // Damit die mit <*some-int> kodierte Message richtig angezeigt wird, wird CustomDialog nicht benutzt!!
                    var category = GetAxisCategory(setupContext);
                    // Compatibility axes fall into the branch above but are not shown any dialog.
                    if (!axisType.CompatibilityEtherCAT && !axisType.CompatibilityCANopen)
                        AxisMechanismMotorCheckSpeed.ShowDialog(owner, setupContext, category, MotionResources.Strings.GetString(71602));
                }
                else
                {
                    CustomDialog.Instance.ShowWarning(owner, message);
                }
            }
        }

        /// <summary>
        /// Same pattern for mechanism edits with text 71102. External, JX2-external and shadow axes
        /// return silently, and after a speed message the torque check is skipped.
        /// </summary>
        private static void OnChangedByUser_Mechanism(ISetupDataSource setupContext, IWin32Window owner)
        {
            var sb = new StringBuilder();
            CheckMechanism(setupContext, sb);
            var message = sb.ToString();
            if (!string.IsNullOrEmpty(message))
            {
                var axisType = GetAxisType(setupContext);
                if (axisType.IsExternalAxis || axisType.IsExternalAxisJX2 || axisType.IsShadowAxis) return;

                if (axisType.CompatibilityEtherCAT || axisType.CompatibilityCANopen || SpecialOptions.Motion.Eval.NewConsistencyCheckDialogs)
                {
                    // Damit die mit <*some-int> kodierte Message richtig angezeigt wird, wird CustomDialog nicht benutzt!!
                    var category = GetAxisCategory(setupContext);
                    if (!axisType.CompatibilityEtherCAT && !axisType.CompatibilityCANopen)
                        AxisMechanismMotorCheckSpeed.ShowDialog(owner, setupContext, category, MotionResources.Strings.GetString(71102));
                }
                else
                {
                    CustomDialog.Instance.ShowWarning(owner, message);
                }
                return;
            }

            // The torque comparison runs only when both the flag and the torque option are on and
            // the speed check produced no message.
            if (JM1000_DIALOGS && SpecialOptions.Motion.Eval.TorqueCheckEnabled)
            {
                var maxTorqueValue = setupContext.GetValue<double>("DM040602");
                var requiredTorqueValue = setupContext.GetValue<double>("VIRT.Axis.RequiredMotorTorque");
                if (maxTorqueValue < requiredTorqueValue)
                {
                    // Damit die mit <*some-int> kodierte Message richtig angezeigt wird, wird CustomDialog nicht benutzt!!
                    var category = GetAxisCategory(setupContext);
                    ControlSettingsUpdate.ShowDialogTorque(owner, setupContext, category);
                }
            }
        }

        /// <summary>
        /// A catalogue motor type in DR610 triggers copying its parameters, then either the new
        /// speed dialog or CalculateSettings, which asks before changing controller settings. Types
        /// 0 and 500 do nothing.
        /// </summary>
        private static void OnChangedByUser_MotorTypeDR610(ISetupDataSource setupContext, IWin32Window owner)
        {
            int motorType = setupContext.GetValue<int>("DR610");
            switch (motorType)
            {
                case 0:
                    break;
                case SelfParametrizingMotorType:
                    break;
                default:
                    SetMotorParameter(setupContext);

                    if (SpecialOptions.Motion.Eval.NewConsistencyCheckDialogs)
                    {
                        var category = GetAxisCategory(setupContext);
                        ControlSettingsUpdate.ShowDialogSpeed(owner, setupContext, category);
                    }
                    else
                    {
                        CalculateSettings(setupContext, owner);
                    }
                    if (JM1000_DIALOGS && SpecialOptions.Motion.Eval.TorqueCheckEnabled)
                    {
                        var maxTorqueValue = setupContext.GetValue<double>("VIRT.JMAxis.MotorMaxTorque");
                        var requiredTorqueValue = setupContext.GetValue<double>("VIRT.JMAxis.RequiredMotorTorque");
                        if (maxTorqueValue < requiredTorqueValue)
                        {
                            // Damit die mit <*some-int> kodierte Message richtig angezeigt wird, wird CustomDialog nicht benutzt!!
                            var category = GetAxisCategory(setupContext);
                            ControlSettingsUpdate.ShowDialogTorque(owner, setupContext, category);
                        }
                    }
                    break;
            }
        }


        /// <summary>
        /// For DM041116 the parameters are copied first; afterwards an unparented MessageBox shows
        /// text 71113 when the item is online and 71112 otherwise.
        /// </summary>
        private static void OnChangedByUser_MotorType(ISetupDataSource setupContext, IWin32Window owner)
        {
            var motorType = setupContext.GetValue<int>("DM041116");
            switch (motorType)
            {
                case 0:
                    break;
                case SelfParametrizingMotorType:
                    break;
                default:
                    SetMotorParameterJM1000(setupContext);
                    if (JM1000_DIALOGS)
                    {
                        var maxSpeedValue = setupContext.GetValue<double>("DM040502");
                        var requiredSpeedValue = setupContext.GetValue<double>("VIRT.MCAxis.RequiredMotorSpeed");
                        if (maxSpeedValue < requiredSpeedValue)
                        {
                            // Damit die mit <*some-int> kodierte Message richtig angezeigt wird, wird CustomDialog nicht benutzt!!
                            var category = GetAxisCategory(setupContext);
                            ControlSettingsUpdate.ShowDialogSpeed(owner, setupContext, category);
                        }
                        if (SpecialOptions.Motion.Eval.TorqueCheckEnabled)
                        {
                            var maxTorqueValue = setupContext.GetValue<double>("DM040602");
                            var requiredTorqueValue = setupContext.GetValue<double>("VIRT.Axis.RequiredMotorTorque");
                            if (maxTorqueValue < requiredTorqueValue)
                            {
                                // Damit die mit <*some-int> kodierte Message richtig angezeigt wird, wird CustomDialog nicht benutzt!!
                                var category = GetAxisCategory(setupContext);
                                ControlSettingsUpdate.ShowDialogTorque(owner, setupContext, category);
                            }
                        }
                    }
                    if (setupContext.GetDataItem("DM041116").ConnectionState == JetConnectionState.Online)
                    {
                        MessageBox.Show(MotionResources.Strings.GetString(71113));
                    }
                    else
                    {
                        MessageBox.Show(MotionResources.Strings.GetString(71112));
                    }
                    break;
            }
        }

        /// <summary>
        /// Modulo text for an MC axis code: codes 1 and 2 share 2012, and for the two-digit codes
        /// only the last digit selects the text; unknown codes give an empty string.
        /// </summary>
        private static string GetModuloType(int mcAxisType)
        {
            switch (mcAxisType)
            {
                case 1: return MotionResources.Strings.GetString(2012);
                case 2: return MotionResources.Strings.GetString(2012);
                case 11: return MotionResources.Strings.GetString(2013);
                case 12: return MotionResources.Strings.GetString(2014);
                case 13: return MotionResources.Strings.GetString(2015);
                case 21: return MotionResources.Strings.GetString(2013);
                case 22: return MotionResources.Strings.GetString(2014);
                case 23: return MotionResources.Strings.GetString(2015);
            }
            return string.Empty;
        }

        /// <summary>
        /// True for code 1 and codes 11 to 13; every other value, including unknown ones, is false.
        /// </summary>
        private static bool IsLinearType(int mcAxisType)
        {
            switch (mcAxisType)
            {
                case 1: return true; 
                case 11: return true;
                case 12: return true;
                case 13: return true;
                case 2: return false;
                case 21: return false;
                case 22: return false;
                case 23: return false;
            }
            return false;
        }

        /// <summary>
        /// True only for 12, 13, 22 and 23; all other codes are treated as bidirectional.
        /// </summary>
        private static bool IsUnidirectional(int mcAxisType)
        {
            switch (mcAxisType)
            {
                case 1: return false; 
                case 2: return false;
                case 11: return false;
                case 21: return false;
                case 12: return true;
                case 13: return true;
                case 22: return true;
                case 23: return true;
                case 3: return false;
                case 31: return false;
                default: return false; // Keine Annahme möglich.
            }
        }

        /// <summary>
        /// Compares the axis's DR191/DR192 with the project's mechanism and modulo type and, on a
        /// difference, offers to overwrite the axis values. Stored values outside 1..2 and 0..1 are
        /// reported as an error without a prompt; with the DR100.11 bit set the write is refused
        /// with message 72008.
        /// </summary>
        public static void CheckAxisDefinitionJM(IWin32Window owner, ISetupDataSource setupContext)
        {
            var inModuloAxisType = setupContext.GetValue<int>("DR191");
            var inModuloMode     = setupContext.GetValue<int>("DR192");
            // The as casts make a missing or differently typed item fail with
            // NullReferenceException on Value.
            var newModuloAxisType = (setupContext.GetDataItem("VIRT.Config.Axis.Mechanism") as IJetDataItem<int>).Value;
            var newModuloMode     = (setupContext.GetDataItem("VIRT.Config.Axis.ModuloType") as IJetDataItem<int>).Value;
            if (inModuloAxisType == newModuloAxisType && inModuloMode == newModuloMode) return;

            if (inModuloAxisType < 1 || inModuloAxisType > 2 ||
                inModuloMode < 0 || inModuloMode > 1)
            {
                var message = MotionResources.Strings.GetString(69998);
                CustomDialog.Instance.ShowError(owner, message);
                return;
            }

            var dlgMessage = MotionResources.Strings.GetString(70000);
            // Mechanism 1 maps to text 2010 and any other value to 2011; modulo 0 maps to 2012 and
            // any other to 2013.
            dlgMessage = dlgMessage.Replace("$1", MotionResources.Strings.GetString(newModuloAxisType == 1 ? 2010 : 2011));
            dlgMessage = dlgMessage.Replace("$2", MotionResources.Strings.GetString(newModuloMode == 0 ? 2012 : 2013));
            dlgMessage = dlgMessage.Replace("$3", MotionResources.Strings.GetString(inModuloAxisType == 1 ? 2010 : 2011));
            dlgMessage = dlgMessage.Replace("$4", MotionResources.Strings.GetString(inModuloMode == 0 ? 2012 : 2013));
            dlgMessage = dlgMessage.Replace("$5", "axis");

            var result = CustomDialog.Instance.Show(owner, dlgMessage, "Motion Setup", MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button1, CustomDialog.MessageType.None);
            if (result == DialogResult.Yes)
            {
                if (setupContext.GetValue<bool>("DR100.11"))
                {
                    var message = MotionResources.Strings.GetString(72008);
                    CustomDialog.Instance.ShowError(owner, message);
                }
                else
                {
                    setupContext.SetValue<int>("DR191", newModuloAxisType);
                    setupContext.SetValue<int>("DR192", newModuloMode);
                }
            }
        }

        /// <summary>
        /// Polls MC010002 every 250 ms until it lies in 1..31, blocking the calling thread. After
        /// more than 8 seconds it gives up and returns the last value read, which may still be out
        /// of range.
        /// </summary>
        private static int GetAxisTypeMC(ISetupDataSource setupContext)
        { 
            var mcAxisType = 0;
            var start = DateTime.Now;
            // Starting at 0 forces at least one read.
            while ((mcAxisType < 1) || (mcAxisType > 31))
            {
                mcAxisType = setupContext.GetValue<int>("MC010002");
                System.Threading.Thread.Sleep(250);
                if (DateTime.Now.Subtract(start).TotalSeconds > 8) break;
            }
            return mcAxisType;
        }

        /// <summary>
        /// Refuses MC configuration unless the axis runs in an MC axis mode matching the project's
        /// axis mode and drive type. MotionAPI mode always fails, with a message chosen by
        /// operating state; a mode or drive type mismatch shows 69991 with both option names.
        /// Returns true only when all checks pass.
        /// </summary>
        private static bool IsMCConfigOK(IWin32Window owner, ISetupDataSource setupContext)
        {
            var roOpState = setupContext.GetDataItem("MCX.OperatingState") as IJetDataItem<int>;
            var roAxisName = setupContext.GetDataItem("VIRT.Config.Axis.AxisName") as IJetDataItem<string>;
            var rwAxisMode = setupContext.GetDataItem("VIRT.Config.Axis.AxisMode") as IJetDataItem<int>;
            var rwDriveType = setupContext.GetDataItem("VIRT.MCAxis.Config.MCDriveType") as IJetDataItem<int>;
            var rwMCAxisMode = setupContext.GetDataItem("VIRT.MCAxis.MCAxisMode") as IJetDataItem<int>;
            var rwMCDriveType = setupContext.GetDataItem("MC010003") as IJetDataItem<int>;
            // The three device-side items are refreshed before use so the comparisons see
            // re-fetched values.
            roOpState.Refresh();
            rwMCAxisMode.Refresh();
            rwMCDriveType.Refresh();

            var opState = (ModuleOpState)roOpState.Value;
            // An undefined mode value is treated as MotionAPI and therefore rejected.
            var mcAxisMode = Enum.IsDefined(typeof(MCAxisConfigData.MCAxisMode), rwMCAxisMode.Value) ? 
                (MCAxisConfigData.MCAxisMode)rwMCAxisMode.Value : MCAxisConfigData.MCAxisMode.MotionAPI;

            if (mcAxisMode == MCAxisConfigData.MCAxisMode.MotionAPI)
            {
                if (opState == ModuleOpState.Operational)
                {
                    var message = MotionResources.Strings.GetString(69994);
                    CustomDialog.Instance.ShowError(owner, message);
                    return false;
                }
                if (opState == ModuleOpState.Error)
                {
                    var message = MotionResources.Strings.GetString(69993);
                    CustomDialog.Instance.ShowError(owner, message);
                    return false;
                }
                var msg = MotionResources.Strings.GetString(69992);
                CustomDialog.Instance.ShowError(owner, msg);
                return false;
            }

            if ((int)mcAxisMode != rwAxisMode.Value)
            {
                var enum1 = ZenriLixEnums.Get().GetEnumItem("AxisModes");
                var message = MotionResources.Strings.GetString(69991);
                message = message.Replace("$1", roAxisName.Value);
                // A missing enum option yields null, and string.Replace with null removes the
                // placeholder.
                message = message.Replace("$2", enum1.GetOption(rwAxisMode.Value)?.Name);
                message = message.Replace("$3", enum1.GetOption((int)mcAxisMode)?.Name);
                CustomDialog.Instance.ShowError(owner, message);
                return false;
            }
            if (rwMCDriveType.Value != rwDriveType.Value)
            {
                var enum1 = ZenriLixEnums.Get().GetEnumItem("MCDriveTypes");
                var message = MotionResources.Strings.GetString(69991);
                message = message.Replace("$1", roAxisName.Value);
                message = message.Replace("$2", enum1.GetOption(rwDriveType.Value)?.Name);
                message = message.Replace("$3", enum1.GetOption(rwMCDriveType.Value)?.Name);
                CustomDialog.Instance.ShowError(owner, message);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Builds the MC axis code from the project's mechanism and modulo mode and compares it
        /// with the code on the axis. When equal only the units are checked; for a known code the
        /// user is asked and, if access allows (MC019003 below 2), the new code is written,
        /// confirmed with MC010000, and the units are checked after a one-second wait.
        /// </summary>
        public static void CheckAxisDefinitionMC(IWin32Window owner, ISetupDataSource setupContext)
        { 
            var axisType      = (setupContext.GetDataItem("VIRT.Config.Axis.AxisType") as IJetDataItem<string>).Value;
            var newModuloAxisType = (setupContext.GetDataItem("VIRT.Config.Axis.Mechanism") as IJetDataItem<int>).Value;
            var newModuloMode     = (setupContext.GetDataItem("VIRT.Config.Axis.ModuloType") as IJetDataItem<int>).Value;
            var axisName          = (setupContext.GetDataItem("VIRT.Config.Axis.AxisName") as IJetDataItem<string>);

            // The configuration check runs before the polling wait and can stop the whole
            // definition check.
            if (!IsMCConfigOK(owner, setupContext)) return;

            var newMCAxisType = newModuloAxisType;
            // Mode 0 keeps the mechanism alone; otherwise mechanism 2 with mode 3 gives 23.
            if (newModuloMode > 0) newMCAxisType = newModuloAxisType*10 + newModuloMode;

            // A timed-out poll returns an out-of-range code that never matches, so the switch
            // below decides by the new code.
            int mcAxisType = GetAxisTypeMC(setupContext);
            if (newMCAxisType == mcAxisType)
            {
                CheckAxisUnitsMC(owner, setupContext);
                return;
            }

            switch (newMCAxisType)
            {
                case 1:
                case 2:
                case 11:
                case 12:
                case 13:
                case 21:
                case 22:
                case 23:
                    var message = MotionResources.Strings.GetString(69999);
                    message = message.Replace("$1", MotionResources.Strings.GetString(IsLinearType(newMCAxisType) ? 2010 : 2011));
                    message = message.Replace("$2", GetModuloType(newMCAxisType));
                    message = message.Replace("$3", MotionResources.Strings.GetString(IsLinearType(mcAxisType) ? 2010 : 2011));
                    message = message.Replace("$4", GetModuloType(mcAxisType));
                    message = message.Replace("$5", axisName.Value);

                    var result = CustomDialog.Instance.Show(owner, message, "Motion Setup", MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button1, CustomDialog.MessageType.None);
                    if (result == DialogResult.Yes)
                    {
                        if (setupContext.GetValue<int>("MC019003") < 2)
                        {
                            // For an MC-VirtualAxis with a unidirectional code, MC013401 and
                            // MC013402 are written before MC013400 is set to 1, all ahead of the
                            // axis code itself.
                            if (axisType.Equals("MC-VirtualAxis") && IsUnidirectional(newMCAxisType))
                            {
                                setupContext.SetValue<int>("MC013401", 4);
                                setupContext.SetValue<int>("MC013402", 0);
                                setupContext.SetValue<int>("MC013400", 1);
                            }

                            setupContext.SetValue<int>("MC010002", newMCAxisType); // mcAxisType
                            setupContext.SetValue<int>("MC010000", 1);             // Axis SET
                            // The wait gives the axis time after the SET before CheckAxisUnitsMC
                            // reads the unit registers.
                            System.Threading.Thread.Sleep(1000);
                            CheckAxisUnitsMC(owner, setupContext);
                        }
                        else
                        {
                            var msg = MotionResources.Strings.GetString(72008);
                            CustomDialog.Instance.ShowError(owner, msg);
                        }
                    }
                    break;
                // Codes 3 and 31 are accepted without a prompt or write.
                case 3: break;
                case 31:
                    break;
                default:
                    Trace.TraceWarning("Unexpected axis type '{0}' for MC-Axis {1}", mcAxisType, axisName.Value);
                    break;
            }
        }

        /// <summary>
        /// Picks the Linear or Rotatory enum by formatting the template, for example
        /// MC{0}SpeedUnits to MCLinearSpeedUnits, and returns the value of the first option whose
        /// name equals the unit exactly, or -1 when none does.
        /// </summary>
        private static int GetEnumValue(string enumnameTemplate, bool isLinear, string unit)
        {
            string name = string.Format(enumnameTemplate, isLinear ? "Linear" : "Rotatory");
            var unitVal = ZenriLixEnums.Get().GetEnumItem(name).Options.Where(o => o.Name.Equals(unit)).ToList();
            if (!unitVal.Any()) return -1;
            return unitVal.ElementAt(0).Value;
        }

        /// <summary>
        /// Derives the unit modes the project's units require and compares them with the axis's
        /// unit registers (one bank for Mechanism 1, another otherwise) and the two source items.
        /// Any difference prompts the user; on Yes and with MC019003 below 2 the unit modes are
        /// written and set with MC018500, then the sources with MC014000, followed by a one-second
        /// wait.
        /// </summary>
        private static void CheckAxisUnitsMC(IWin32Window owner, ISetupDataSource setupContext)
        {
            var linearMechanism = ((setupContext.GetDataItem("VIRT.Config.Axis.Mechanism") as IJetDataItem<int>).Value == 1);
            var wUnitPos = ((setupContext.GetDataItem("VIRT.Config.Unit.Position") as IJetDataItem<string>).Value);
            var wUnitSpeed = ((setupContext.GetDataItem("VIRT.Config.Unit.Speed") as IJetDataItem<string>).Value);
            var wUnitAcceleration = ((setupContext.GetDataItem("VIRT.Config.Unit.Acceleration") as IJetDataItem<string>).Value);
            var wUnitJerk = ((setupContext.GetDataItem("VIRT.Config.Unit.Jerk") as IJetDataItem<string>).Value);
            var wDimensionSpeed = ((setupContext.GetDataItem("VIRT.Config.Dimension.Speed") as IJetDataItem<string>).Value);
            var wDimensionAcceleration = ((setupContext.GetDataItem("VIRT.Config.Dimension.Acceleration") as IJetDataItem<string>).Value);
            // A unit not found in its enum gives -1, which then takes part in the comparison and
            // in the writes.
            var wUnitModesPosition = GetEnumValue("MC{0}PositionUnits", linearMechanism, wUnitPos);
            var wUnitModesSpeed = GetEnumValue("MC{0}SpeedUnits", linearMechanism, wUnitSpeed);
            var wUnitModesAcceleration = GetEnumValue("MC{0}AccelerationUnits", linearMechanism, wUnitAcceleration);
            var wUnitModesJerk = GetEnumValue("MC{0}JerkUnits", linearMechanism, wUnitJerk);
            // Speed source is 1 when the dimension equals the unit, else 2; acceleration source is
            // 1 when equal, 2 when the dimension is "%", else 3.
            var wUnitModesSpeedSource = wDimensionSpeed.Equals(wUnitSpeed) ? 1 : 2;
            var wUnitModesAccelerationSource = wDimensionAcceleration.Equals(wUnitAcceleration) ? 1 : wDimensionAcceleration.Equals("%") ? 2 : 3;

            var rUnitModesPosition = setupContext.GetValue<int>(linearMechanism ? "MC018501" : "MC018505");
            var rUnitModesSpeed = setupContext.GetValue<int>(linearMechanism ? "MC018502" : "MC018506");
            var rUnitModesAcceleration = setupContext.GetValue<int>(linearMechanism ? "MC018503" : "MC018507");
            var rUnitModesJerk = setupContext.GetValue<int>(linearMechanism ? "MC018504" : "MC018508");
            var rUnitModesSpeedSource = setupContext.GetValue<int>("MC014002");
            var rUnitModesAccelerationSource = setupContext.GetValue<int>("MC014004");

            if ((wUnitModesPosition == rUnitModesPosition) &&
                (wUnitModesSpeed == rUnitModesSpeed) &&
                (wUnitModesAcceleration == rUnitModesAcceleration) &&
                (wUnitModesJerk == rUnitModesJerk) &&
                (wUnitModesSpeedSource == rUnitModesSpeedSource) &&
                (wUnitModesAccelerationSource == rUnitModesAccelerationSource)) return;

            /* Motorische Einheiten von Solnolia Achse (#1) unterscheiden sich von MC-Achse. Diese anpassen? */
            var message = MotionResources.Strings.GetString(69995);
            message = message.Replace("$1", "axis");
            var result = CustomDialog.Instance.Show(owner, message, "Motion Setup", MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button1, CustomDialog.MessageType.None);
            if (result == DialogResult.Yes)
            {
                if (setupContext.GetValue<int>("MC019003") < 2)
                {
                    // Unit modes are written before their SET and the sources before theirs, so
                    // each SET applies the values just written.
                    setupContext.SetValue<int>(linearMechanism ? "MC018501" : "MC018505", wUnitModesPosition);
                    setupContext.SetValue<int>(linearMechanism ? "MC018502" : "MC018506", wUnitModesSpeed);
                    setupContext.SetValue<int>(linearMechanism ? "MC018503" : "MC018507", wUnitModesAcceleration);
                    setupContext.SetValue<int>(linearMechanism ? "MC018504" : "MC018508", wUnitModesJerk);

                    setupContext.SetValue<int>("MC018500", 1);   // MC018500 SET

                    setupContext.SetValue<int>("MC014002", wUnitModesSpeedSource);
                    setupContext.SetValue<int>("MC014004", wUnitModesAccelerationSource);

                    setupContext.SetValue<int>("MC014000", 1);   // MC014000 SET

                    System.Threading.Thread.Sleep(1000);
                }
                else
                {
                    /* Der MC-Parameter 'Factory setting - inhibit access' is gesperrt.                           */
                    /* Die MC-Achs-Einheiten sind ggf. nicht konsistent zu den Solnolia-Achs-Einheiten. */
                    var msg = MotionResources.Strings.GetString(72008);
                    CustomDialog.Instance.ShowError(owner, msg);
                }
            }
        }

        /// <summary>
        /// Checks an axis outside an open setup by creating a TempDataSource; the using block takes
        /// it offline again even if a check throws. The axis Info decides between the MC and the JM
        /// check.
        /// </summary>
        public static void CheckAxisDefinition(IWin32Window owner, IController controller, IAxis axis, IProjectContext projectContext)
        {
            using (var dataSource = new TempDataSource(controller, axis, projectContext))
            {
                // The property is read only for its getter, which queries the model's connection;
                // the result is discarded.
                _ = dataSource.Connected;

                if (axis.Info.IsMC)
                    CheckAxisDefinitionMC(owner, dataSource);
                else
                    CheckAxisDefinitionJM(owner, dataSource);
            }
        }
    }

}
