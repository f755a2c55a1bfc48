/*
 * Turns a value-read selection from the programming dialog into the text of an expression on the
 * command's Name, such as "Axis1.Motor.Temperature". A static constructor fills ReadValueMap once
 * with label numbers and their format templates. ToMotionAPI reads "LabelNumber" from the wizard
 * parameters, looks up its template and puts the name in place of {0}.
 */
using Solnolia.Common.Hardware;
using Solnolia.Motion.Programming.Commands;
using System;
using System.Collections.Generic;
using System.Text;

namespace Solnolia.Motion.Programming.Commands43.MC
{
    /// <summary>
    /// Base class for MotionReadValue classes.
    /// </summary>
    internal abstract class MotionReadValueBase : MotionCommandBase
    {
        #region Fields

        /// <summary>
        /// Maps label number to api code.
        /// </summary>
        private static readonly Dictionary<int, string> ReadValueMap;

        #endregion

        #region Construction

        /// <summary>
        /// Initializes static members of the <see cref="MotionReadValueBase"/> class.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Reliability", "CA1810:Statische Konstruktoren initialisieren", Justification = "<Ausstehend>")]
        static MotionReadValueBase()
        {
            // Keys must be unique, as Dictionary.Add requires. A repeated label added here would
            // throw inside the static constructor and make every later use of the type fail.
            ReadValueMap = new Dictionary<int, string>();
            ReadValueMap.Add(82010, "{0}.ActualTargetPosition");
            ReadValueMap.Add(82009, "{0}.Position");
            ReadValueMap.Add(8507, "{0}.ActualPosition");
            ReadValueMap.Add(8506, "{0}.Control.Position.ActualTrackingError");
            ReadValueMap.Add(8524, "{0}.Techno.SyncPosition");
            ReadValueMap.Add(7101, "{0}.Amplifier.RatedVoltage");
            ReadValueMap.Add(7102, "{0}.Amplifier.RatedCurrent");
            ReadValueMap.Add(8505, "{0}.Amplifier.ActualDCLinkVoltage");
            ReadValueMap.Add(7103, "{0}.Amplifier.ActualBallastLoad");
            ReadValueMap.Add(7104, "{0}.Amplifier.ActualHeatSinkTemperature");
            // An entry may hold a whole call rather than a property path; the text is copied
            // verbatim once {0} is replaced.
            ReadValueMap.Add(82002, "{0}.GetOSVersionInfo(SoftwareVersionInfos.Revision)");
            ReadValueMap.Add(8500, "{0}.Motor.Temperature");
            ReadValueMap.Add(8541, "{0}.Motor.ShaftPosition");
            ReadValueMap.Add(8542, "{0}.Control.Speed.ActualMotorSpeed");
            ReadValueMap.Add(8543, "{0}.Control.Current.ActualCurrent");
            ReadValueMap.Add(8544, "{0}.Control.Current.ActualTorque");
            ReadValueMap.Add(81030, "{0}.Feedback[1].Resolution");
            // Several labels share one expression, for example 82009 and 81029 both yield
            // Position, so the mapping cannot be inverted.
            ReadValueMap.Add(81029, "{0}.Position");
            ReadValueMap.Add(81028, "{0}.Control.Speed.Setpoint");
            ReadValueMap.Add(81027, "{0}.Control.Current.Setpoint");
            ReadValueMap.Add(82007, "{0}.Slope.ActualMaxSpeed");
            ReadValueMap.Add(82005, "{0}.Slope.ActualMaxAcceleration");
            ReadValueMap.Add(82006, "{0}.Slope.ActualMaxDeceleration");
            ReadValueMap.Add(82004, "{0}.Slope.SpeedSetpoint");
            ReadValueMap.Add(82008, "{0}.Slope.AccelerationSetpoint");
            // The parentheses in these method-call templates need no escaping; only braces are
            // special to string.Format.
            ReadValueMap.Add(82011, "{0}.DiagnosticsMC.GetErrorCode()");
            ReadValueMap.Add(82014, "{0}.DiagnosticsMC.GetMessageCode()");
            ReadValueMap.Add(81990, "{0}.Diagnostics.ErrorFlags1");
            ReadValueMap.Add(82003, "{0}.Diagnostics.WarningFlags");
            ReadValueMap.Add(81991, "{0}.Diagnostics.ErrorFlags2");
            ReadValueMap.Add(82600, "{0}.Techno.TechnoID");
            ReadValueMap.Add(82601, "{0}.Techno.CamID");
            ReadValueMap.Add(82602, "{0}.Techno.CamSegmentID");
            ReadValueMap.Add(82411, "{0}.Techno.CamMasterOffset");
            ReadValueMap.Add(82412, "{0}.Techno.CamFollowerOffset");
            ReadValueMap.Add(82603, "{0}.Techno.CamMasterFactor");
            ReadValueMap.Add(82604, "{0}.Techno.CamFollowerFactor");
            // 7111 to 8554 repeat the expressions of 7101, 7102 and 8541 to 8544 under different
            // label numbers.
            ReadValueMap.Add(7111, "{0}.Amplifier.RatedVoltage");
            ReadValueMap.Add(7112, "{0}.Amplifier.RatedCurrent");
            ReadValueMap.Add(8551, "{0}.Motor.ShaftPosition");
            ReadValueMap.Add(8552, "{0}.Control.Speed.ActualMotorSpeed");
            ReadValueMap.Add(8553, "{0}.Control.Current.ActualCurrent");
            ReadValueMap.Add(8554, "{0}.Control.Current.ActualTorque");
        }

        /// <summary>
        /// Creates a new instance of the <see cref="MotionReadValueBase"/> class.
        /// </summary>
        /// <param name="hardwareConfig">Gives access to the configured hardware on the current configuration page.</param>
        /// <param name="wizardCommand">The command object populated with our programming dialog's settings.</param>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Design", "CA1062:Überprüfen Sie Argumente bei öffentlichen Methoden.", Justification = "<Ausstehend>")]
        protected MotionReadValueBase(IHardwareConfiguration hardwareConfig, WizardCommand wizardCommand)
          : base(hardwareConfig, wizardCommand)
        {
        }

        #endregion

        #region Methods

        /// <summary>
        /// Returns this command as an API call.
        /// </summary>
        /// <returns>String containing the API call.</returns>
        public override string ToMotionAPI()
        {
            // Only the "LabelNumber" entry of the wizard parameters is read.
            Dictionary<string, string> wizardParams = this.WizardCommand.Parameters;

            StringBuilder apiCallBuilder = new StringBuilder();

            // -1 is passed as the fallback and is not a key in ReadValueMap. If it comes back, the
            // lookup below throws KeyNotFoundException, as it does for any label not listed in the
            // static constructor.
            int labelNumber = GetIntParameter(wizardParams, "LabelNumber", -1);
            // For example, label 8542 gives "{0}.Control.Speed.ActualMotorSpeed", which is
            // formatted to "Axis1.Control.Speed.ActualMotorSpeed" for an axis named Axis1.
            apiCallBuilder.Append(string.Format(ReadValueMap[labelNumber], this.Name));

            // The expression is returned without a semicolon or newline.
            return apiCallBuilder.ToString();
        }

        #endregion
    }
}
