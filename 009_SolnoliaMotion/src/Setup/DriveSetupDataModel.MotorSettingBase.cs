/*
 * Base for drive settings taken from a motor's datasheet. Each UpdateState reads the drive type
 * and the motor ID in DM041116, uses the selector supplied by the subclass to derive a recommended
 * value, and then rebuilds the value details. When the DriveSpecificLimits option is set, the
 * device limits are kept; otherwise min and max are pinned to that recommendation. Editing is
 * allowed only while motor ID 500 is selected, which is tracked through IsExternalMotor.
 */
using System;
using DriveType = Solnolia.Common.Hardware.DriveType;
using Solnolia.Common;
using Solnolia.Common.DataTypes;
using Solnolia.Common.Setup;
using Solnolia.Common.Setup.JetDataItemManager;

namespace Solnolia.Motion.Setup
{
    public partial class DriveSetupDataModel
    {
        protected abstract class MotorSettingBase<T> : JetNumericDataItem<T> where T : IComparable<T>
        {
            protected const string VALUEDETAILS_TMPL = "Default value for {0}: {1} {2}";
            protected const string VALUEDETAILS_TMPL_ALT = "Default value for {0}: {1} {2} ({3}V)";

            /// <summary>
            /// Selector that picks the datasheet field from a motor; its bool argument requests the
            /// alternative-voltage values.
            /// </summary>
            private readonly Func<Data.Motor, bool, T> setting;

            protected T RecommendedValue { get; private set; }

            protected int MotorID { get; private set; }

            protected Data.Motor Motor
            {
                get
                {
                    return Data.Motor.Get(MotorID);
                }
            }

            protected MotorSettingBase(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo, Func<Data.Motor, bool, T> setting)
                : base(itemMgr, dataItemInfo)
            {
                this.setting = setting;
                // Runs after the selector has been stored. Any earlier UpdateState call finds
                // setting still null and returns without changes.
                UpdateState();
            }

            protected override void UpdateState()
            {
                if (setting == null)
                {
                    return;
                }

                var itemDriveType = GetItem<string>("VIRT.Config.Axis.DriveType");
                var driveTypeFromIni = DriveType.Get(itemDriveType.Value);

                var itemMotorType = GetItem<int>("DM041116");
                MotorID = itemMotorType.Value;

                // With drive-specific limits, min and max come from UpdateMinMax, and a
                // recommendation is computed only for a known motor whose Value is non-zero.
                if (SpecialOptions.Motion.Eval.DriveSpecificLimits)
                {
                    this.UpdateMinMax();

                    if (MotorID == 500)
                    {
                        IsExternalMotor = true;
                    }
                    else
                    {
                        var is400VDevice = MotionUtilities.Is400VDevice(driveTypeFromIni);
                        var motor = Motor;

                        if ((motor != null) && (motor.Value != 0))
                        {
                            // Alternate values are used when the motor has them and its main DC
                            // link voltage does not fit the drive. Examples: a 400V drive with a
                            // 320V motor, or any other drive with a 560V motor.
                            var useAltSettings = motor.HasAlternativeSettings &&
                                ((is400VDevice && (motor.DCLinkVoltage == 320)) ||
                                (!is400VDevice && (motor.DCLinkVoltage == 560))
                                );

                            var recommendedValue = setting(motor, useAltSettings);
                            RecommendedValue = recommendedValue;
                        }

                        IsExternalMotor = false;
                    }
                }
                else
                {
                    if (MotorID == 500)
                    {
                        IsExternalMotor = true;

                        this.UpdateMinMax();
                        RecommendedValue = default(T);
                    }
                    else
                    {
                        var is400VDevice = MotionUtilities.Is400VDevice(driveTypeFromIni);
                        var motor = Motor;

                        // Pins the range to the datasheet value, so a non-external motor's setting
                        // can hold only that value. An unknown motor ID pins the range to the
                        // current Value instead.
                        if (AdjustMinMaxValues)
                        {
                            if (motor == null)
                            {
                                MinValue = Value;
                                MaxValue = Value;
                                RecommendedValue = Value;
                            }
                            else
                            {
                                var useAltSettings = motor.HasAlternativeSettings &&
                                    ((is400VDevice && (motor.DCLinkVoltage == 320)) ||
                                    (!is400VDevice && (motor.DCLinkVoltage == 560))
                                    );

                                var recommendedValue = setting(motor, useAltSettings);

                                MinValue = recommendedValue;
                                MaxValue = recommendedValue;
                                RecommendedValue = recommendedValue;
                            }
                        }
                        else
                        {
                            UpdateMinMax();
                            RecommendedValue = default(T);
                        }

                        IsExternalMotor = false;
                    }
                }

                UpdateValueDetails();
            }

            protected virtual bool AdjustMinMaxValues
            {
                get { return true; }
            }

            protected override void UpdateValueDetails()
            {
                var motor = Motor;
                // Motor IDs 500 and 0, and IDs with no motor record, show only the min/max/default
                // text.
                if ((motor != null) && (MotorID != 500) && (MotorID != 0))
                {
                    if (SpecialOptions.Motion.Eval.DriveSpecificLimits)
                    {
                        var recommendationInfo = string.Format(VALUEDETAILS_TMPL, 
                            (motor != null) ? motor.ID : string.Empty,
                            RecommendedValue, Unit);

                        ValueDetails = string.Format("{0}\n{1}",
                            GetMinMaxDefaultInfo(),
                            recommendationInfo).Trim();
                    }
                    else
                    {
                        ValueDetails = string.Format(VALUEDETAILS_TMPL,
                            (motor != null) ? motor.ID : string.Empty,
                            RecommendedValue, Unit);
                    }
                }
                else
                {
                    ValueDetails = GetMinMaxDefaultInfo();
                }
            }

            bool _isExternal;

            bool IsExternalMotor
            {
                get
                {
                    return _isExternal;
                }
                set
                {
                    if (_isExternal != value)
                    {
                        _isExternal = value;

                        NotifyPropertyChanged("CanEdit");
                    }
                }
            }

            public override bool CanEdit
            {
                get
                {
                    // Editable only for motor 500. The setter still forwards to the base, but the
                    // getter applies this gate on top.
                    return IsExternalMotor && base.CanEdit;
                }
                set
                {
                    base.CanEdit = value;
                }
            }
        }
    }
}
