/*
 * Translates a read-parameter wizard command into a single motion API expression that reads one
 * axis setting. A static two-level table, keyed first by parameter group and then by parameter id,
 * holds format strings in which {0} stands for the axis name. ToMotionAPI takes the group and id
 * from the command parameters, looks up the pair and substitutes this.Name. Most entries are plain
 * property paths; some compare a setting with an enum member, so the read yields a boolean. The
 * table is filled once in the static constructor and only read afterwards.
 */
using System.Collections.Generic;
using System.Text;
using Solnolia.Common.Hardware;



namespace Solnolia.Motion.Programming.Commands
{
    internal abstract class MotionReadParameterBase : MotionCommandBase
    {
        #region Initializers

        /// <summary>
        /// The outer key is the parameter group code and the inner key is the parameter id within
        /// that group. Every value is a composite format string whose only placeholder is {0}.
        /// </summary>
        private static readonly Dictionary<int, Dictionary<int, string>> ReadParameterMap;

        /// <summary>
        /// A static constructor runs once before the type is first used, so the table is complete
        /// before any instance formats a read.
        /// </summary>
        static MotionReadParameterBase()
        {
            ReadParameterMap = new Dictionary<int, Dictionary<int, string>>();

            // Entries containing "==" make the generated read evaluate to true or false instead of
            // returning the enum value itself. An example is the three polarity entries, compared
            // with Active_24V.
            var paramSet = new Dictionary<int, string>
            {
                {7001,  "{0}.Drive.Control.Position.InvertDirection"      },
                {7002,  "{0}.Drive.Feedback[1].GearRatioMotor"            },
                {7003,  "{0}.Drive.Feedback[1].GearRatioLoad"             },
                {7004,  "{0}.Drive.Feedback[1].LinearRotationRatio"       },
                {7007,  "{0}.Drive.Feedback[1].TravelLimitMax"            },
                {7008,  "{0}.Drive.Feedback[1].TravelLimitMin"            },
                {7010,  "{0}.Mechanism.Limitations.MaxSpeed"             },
                {7011,  "{0}.Mechanism.Limitations.MaxAcceleration"      },
                {7012,  "{0}.Mechanism.Limitations.MaxJerk"              },
                {7013,  "{0}.Drive.IO.PolarityLimitSwitchMax == PolarityModes.Active_24V"},
                {7014,  "{0}.Drive.IO.PolarityLimitSwitchMin == PolarityModes.Active_24V"},
                {7015,  "{0}.Drive.IO.PolarityReferenceSwitch == PolarityModes.Active_24V"},
                {7218,  "{0}.Drive.Amplifier.FanMode == FanModes.Automatic"},
                {82300, "{0}.Info.ObjectID"}
                
            };

            // The same paramSet variable is reassigned for each group, but each Add stores the
            // dictionary instance current at that moment. Adding an existing group code a second
            // time would throw.
            ReadParameterMap.Add(2531, paramSet);

            paramSet = new Dictionary<int, string>
            {
                {7200,  "{0}.Drive.Brake.Mode == BrakeModes.Automatic"    },
                {7201,  "{0}.Drive.Brake.Command == BrakeCommands.Apply"  },
                {7202,  "{0}.Drive.Brake.ApplyDelay"                      },
                {7203,  "{0}.Drive.Brake.ReleaseDelay"                    },
                {7206,  "{0}.Drive.Motor.VoltageConstant"                 },
                {7213,  "{0}.Drive.Motor.CommutationOffset"               },
                {7214,  "{0}.Drive.Motor.PolePairCount"                   },
                {81030, "{0}.Drive.Feedback[1].Resolution"               },
                {8557,  "{0}.Drive.Motor.TemperatureSensorType" }
            };

            ReadParameterMap.Add(2532, paramSet);

            paramSet = new Dictionary<int, string>
            {
                {7300,  "{0}.Drive.Amplifier.DCLinkVoltageMax"            },
                {7301,  "{0}.Drive.Amplifier.DCLinkVoltageMin"            },
                {7302,  "{0}.Drive.Control.Position.TrackingErrorLimit"   },
                {7303,  "{0}.Drive.Control.Position.TrackingErrorWindowTime"},
                {7304,  "{0}.Drive.IO.SWLimitSwitchMax"                   },
                {7305,  "{0}.Drive.IO.SWLimitSwitchMin"                   },
                {7306,  "{0}.Drive.IO.SWLimitSwitchEnabled"               },
                {7307,  "{0}.Drive.IO.HWLimitSwitchEnabled"               },
                {7308,  "{0}.Drive.Motor.MotorAndCableTestEnabled"        },
                {7309,  "{0}.Drive.Amplifier.MainPhaseMonitoringEnabled"  },
                {7310,  "{0}.Drive.Amplifier.BlockingTrippingTime"        },
                {7311,  "{0}.Mechanism.Limitations.StopRampTime"          }
            };

            ReadParameterMap.Add(2533, paramSet);

            paramSet = new Dictionary<int, string>
            {
                {7401,  "{0}.Drive.Control.Speed.CurrentFeedForward"      },
                {7501,  "{0}.Drive.Control.Speed.PresetIntegrativePart"   },
                {7600,  "{0}.Drive.Control.Current.SetpointLimit"         },
                {7602,  "{0}.Drive.Control.Current.NominalCurrent"        },
                {7603,  "{0}.Drive.Control.Current.OverloadFactor"        },
                {81023, "{0}.Drive.Control.Speed.MaxMotorSpeed"          },
                {81070, "{0}.Drive.Control.Position.KV"                  },
                {81071, "{0}.Drive.Control.Speed.KP"                     },
                {81072, "{0}.Drive.Control.Speed.TN"                     },
                {81073, "{0}.Drive.Control.Speed.TF"                     },
                {81074, "{0}.Drive.Control.Current.KP"                   },
                {81075, "{0}.Drive.Control.Current.TN"                   }
            };

            ReadParameterMap.Add(2534, paramSet);

            paramSet = new Dictionary<int, string>
            {
                {7800,  "{0}.MoveHome.Direction"                          },
                {7801,  "{0}.MoveHome.SwitchConfig"                       },
                {7802,  "{0}.MoveHome.SpeedSwitchSearch"                  },
                {7803,  "{0}.MoveHome.Acceleration"                       },
                {7804,  "{0}.MoveHome.MaxDistanceSwitchSearch"            },
                {7805,  "{0}.MoveHome.Mode"                               },
                {7806,  "{0}.MoveHome.SpeedReferenceSearch"               },
                {7807,  "{0}.MoveHome.MaxDistanceReferenceSearch"         },
                {7808,  "{0}.MoveHome.ReferenceOffset"                    },
                {7809,  "{0}.MoveHome.NormalPosition"                     }
            };

            ReadParameterMap.Add(2535, paramSet);

            paramSet = new Dictionary<int, string>
            {
                {7901,  "{0}.Mechanism.Slope.Speed"                       },
                {7902,  "{0}.Mechanism.Slope.Acceleration"                },
                {7903,  "{0}.Mechanism.Slope.Deceleration"                },
                {7904,  "{0}.MovePtp.TargetWindow"                        },
                {7905,  "{0}.Mechanism.Slope.SlopeType"                   },
                {7906,  "{0}.Drive.Control.Mode"                          }
            };

            ReadParameterMap.Add(2536, paramSet);

            // Resolution appears twice: as id 8556 in group 10060 and as id 81030 in group 2532.
            // Both ids produce the same expression.
            paramSet = new Dictionary<int, string>
            {
                {8555, "{0}.Drive.Feedback[1].FeedbackType"},
                {8556, "{0}.Drive.Feedback[1].Resolution"  }
            };

            ReadParameterMap.Add(10060, paramSet);
        }

        #endregion



        #region Constructors

        protected MotionReadParameterBase(IHardwareConfiguration hardwareConfig, WizardCommand wizardCommand)
            : base(hardwareConfig, wizardCommand)
        {
        }

        #endregion



        #region Methods

        public override string ToMotionAPI()
        {
            var param = this.WizardCommand.Parameters;
            // No table key is -1. If either value comes back as the -1 fallback, the lookup below
            // fails.
            int paramGroup = GetIntParameter(param, "ParameterGroupLabelNumber", -1);
            int paramId    = GetIntParameter(param, "ParameterLabelNumber",      -1);


            var sb = new StringBuilder();
            // Both indexers throw KeyNotFoundException when the group or the id is not in the
            // table. Example: group 2535 with id 7808 and Name "X" returns
            // "X.MoveHome.ReferenceOffset". No newline is appended, unlike the command generators
            // that end their line with "\n".
            sb.Append(string.Format(ReadParameterMap[paramGroup][paramId], this.Name));

            return sb.ToString();
        }

        #endregion
    }
}
