/*
 * Collects, for one MC axis, the values a parameter-file entry needs: identifiers, axis mode in
 * two mappings, axis type, drive type, slot, address and data source. The constructor computes
 * each value once from the axis and the hardware configuration through the static Get* helpers and
 * stores it in a readonly field. An instance therefore stays fixed, and later changes to the axis
 * do not show up in it. The slot is the most involved value: a base slot comes from the axis kind
 * and the controller type ID, and for EtherCAT or CANopen axes a device ID found by name replaces
 * it. MCExternalAxisDataSource is a separate immutable pair of object number and name.
 */
using System;
using System.Linq;
using System.Text;
using System.Net;

namespace Solnolia.Common.Hardware
{
    /// <summary>
    /// Stellt die für die XML-Parameterdateien benötigten Eigenschaften von MC-achsen zur Verfügung.
    /// </summary>
    public class MCAxisConfigData
    {
        #region Enums

        public enum MCAxisMode
        {
            InactiveMode = 0,
            InternalMode = 1,
            ExternalMode = 2,
            SimulationMode = 3,
            VirtualMode = 4,
            ShadowMode = 5,
            TimingDrumMode = 6,
            SenderMode = 7,
            ReceiverMode = 8,
            // An axis the Motion API drives (009 AxisUtilities: a mode the controller reports outside the MC modes).
            MotionAPI = 9,
            // The names 009's McxConfig reads the hardware file's axis mode with
            Normal = InternalMode,
            /// <summary>
            /// Normal, External, Virtual and Shadow reuse the values of InternalMode, ExternalMode,
            /// VirtualMode and ShadowMode, so they compare equal to them, and turning such a value
            /// back into text may yield either name.
            /// </summary>
            External = ExternalMode,
            Virtual = VirtualMode,
            Shadow = ShadowMode
        }

        public enum MCAxisType
        {
            Unknown = 0,
            Linear = 1,
            LinearModulo = 11,
            LinearModuloUniPos = 12,
            LinearModuloUniNeg = 13,
            Rotatory = 2,
            RotatoryModulo = 21,
            RotatoryModuloUniPos = 22,
            RotatoryModuloUniNeg = 23,
            Crank = 3,
            Piston = 31,
            // The names 009's McxConfig uses (modulo types on a linear mechanism, modulo types on a rotatory one)
            BiDirectionalModuloRotatory = LinearModulo,
            /// <summary>
            /// These aliases share the numbers of the modulo types above, e.g.
            /// BiDirectionalModuloRotatory is stored as 11 just like LinearModulo, so the two
            /// cannot be told apart once assigned.
            /// </summary>
            UniDirectionalModuloPositivRotatory = LinearModuloUniPos,
            UniDirectionalModuloNegativRotatory = LinearModuloUniNeg,
            BiDirectionalRotatory = RotatoryModulo,
            UniDirectionalRotatoryPositiv = RotatoryModuloUniPos,
            UniDirectionalRotatoryNegativ = RotatoryModuloUniNeg,
            // Named by McxConfig only; no value above stands for it
            UniDirectionalLinear = 10
        }

        public enum MCDriveType
        {
            Unknown = -1, // *:  8 bit 
            None = 0,
            JM2xxCAN = 2, // *:  4 bit
            JM6xxCAN = 3, // *:  4 bit
            Managed = 4, // *: 28 bit
            JM2xxETH = 21, // 2+48 bit
        };

        #endregion Enums

        private readonly int _mcObjNo;
        private readonly MCAxisMode _mcAxisMode;
        /// <summary>
        /// Differs from _mcAxisMode only for virtual MC axes (SimulationMode instead of
        /// VirtualMode) and shadow MC axes (ExternalMode instead of ShadowMode); see
        /// GetMCAxisModeOld.
        /// </summary>
        private readonly MCAxisMode _mcAxisModeOld;
        private readonly MCAxisType _mcAxisType;
        private readonly MCDriveType _mcDriveType;
        private readonly int _slot;
        private readonly IPAddress _ip;
        private readonly int _gnn;
        /// <summary>
        /// Referenced object number for shadow and external axes, otherwise -1.
        /// </summary>
        private readonly int _dataSource;
        private readonly bool _requiresOldAxisModeEncoding;

        #region Constructor

        /// <summary>
        /// Both arguments are dereferenced directly, so neither may be null; every value is derived
        /// here once and never recomputed.
        /// </summary>
        public MCAxisConfigData(IHardwareConfiguration hardwareConfig, IAxis mcAxis)
        {
            _mcObjNo = mcAxis.ObjectNumber;
            _mcAxisMode = GetMCAxisMode(mcAxis);
            _mcAxisModeOld = GetMCAxisModeOld(mcAxis);
            _mcAxisType = GetMCAxisType(mcAxis);
            _mcDriveType = GetMCDriveType(mcAxis);
            _slot = GetMCSlot(hardwareConfig, mcAxis);
            _ip = IPAddress.Parse(!mcAxis.IsEthernetAxis || string.IsNullOrEmpty(mcAxis.IPAddress) ? "0.0.0.0" : mcAxis.IPAddress);
            _gnn = hardwareConfig.GetGlobalNodeNumber(mcAxis); // CT-15862
            _requiresOldAxisModeEncoding = GetRequiresOldAxisModeEncoding(hardwareConfig.MainController);

            _dataSource = (mcAxis.Info.IsShadowAxis || mcAxis.Info.IsExternalAxis) ? mcAxis.ReferencedObjectNumber : -1;

            // For sender axes the first receiving controller address, if the list has one,
            // replaces the address set above; an empty list keeps it. Readonly fields may still be
            // reassigned inside the constructor.
            if (mcAxis.Info.IsSenderAxis)
            {
                // CT-33459 Spezialfall Transmitter: ReceivingControllerIPs-Property liefert IP-Adresse - deshalb hier übernehmen.
                var ip = mcAxis.ReceivingControllerIPs.FirstOrDefault(); 
                if (ip != null)
                {
                    _ip = ip;
                }
            }
        }

        /// <summary>
        /// Returns true for the seven controller type IDs listed, in either group; both groups give
        /// the same answer, and any other ID gives false.
        /// </summary>
        private static bool GetRequiresOldAxisModeEncoding(IMainController controller)
        {
            switch (controller.ControllerType.ID)
            {
                // JX2 controllers: ax-mode stored as 2-byte DWord
                case 27: // JM-C
                case 35: // JVx
                case 67: // JR3
                case 71: // JR1-8xx
                    return true;

                // JX2 controllers: ax-mode stored as Byte
                case 28: // JCx
                case 54: // JCBP38x
                case 55: // JCEDS38x
                    return true;

                // Controllers that do not support the old axis mode encoding
                default:
                    return false;
            }

        }
        #endregion // Constructor

        #region Properties

        public bool RequiresOldAxisModeEncoding { get { return _requiresOldAxisModeEncoding; } }
        public int MCObjectNo { get { return _mcObjNo; } }
        public MCAxisMode Mode { get { return _mcAxisMode; } }
        public MCAxisMode ModeOld { get { return _mcAxisModeOld; } }
        public MCAxisType AxisType { get { return _mcAxisType; } }
        public MCDriveType DriveType { get { return _mcDriveType; } }
        public int Slot { get { return _slot; } }
        public IPAddress IPAddress { get { return _ip; } }
        public int GNN { get { return _gnn; } }
        public int DataSource { get { return _dataSource; } }

        #endregion Properties

        #region Private Methods

        /// <summary>
        /// The base slot comes from the static overload; afterwards an external axis may be swapped
        /// for its host axis, and an EtherCAT or CANopen axis gets a device ID instead.
        /// </summary>
        private int GetMCSlot(IHardwareConfiguration hardwareConfig, IAxis mcAxis)
        {
            var slot = GetMCSlot(hardwareConfig.Controller, mcAxis);

            // CT-22784 Specialcase external MC-Encoder
            if (mcAxis.Info.IsExternalAxis)
            {
                var encHostObjNo = mcAxis.ReferencedObjectNumber;
                // Only a positive referenced object number switches to the host axis.
                // SingleOrDefault returns null when no axis has that number and throws if several
                // do. A null host skips the device lookup and keeps the base slot.
                if (encHostObjNo > 0)
                {
                    mcAxis = hardwareConfig.GetAxisList().SingleOrDefault(ax => ax.ObjectNumber == encHostObjNo);
                }
            }
            
            // CT-23886 EtherCAT, CANopen: Specialcase for GVC 
            if (mcAxis != null)
            {
                AxisType ax = mcAxis.Info;

                if (ax.CompatibilityEtherCAT  ||  ax.CompatibilityCANopen)
                {
                    // The device ID found by axis name on the main controller, or -1, replaces the
                    // base slot. This includes the -999 of an external axis whose host is an
                    // EtherCAT or CANopen axis.
                    slot = GetDeviceID(hardwareConfig, mcAxis);
                }
            }
            
            return slot;
        }

        /// <summary>
        /// Checks run in a fixed order: virtual, shadow, external, then physical axes, so an axis
        /// with several flags takes the first match. For physical axes, Ethernet comes before
        /// EtherCAT and CANopen, which come before the controller type ID. Type IDs not listed
        /// leave -1.
        /// </summary>
        internal static int GetMCSlot(IController mainController, IAxis axis)
        {
            int slot = -1;

            if (axis.Info.IsVirtualAxis)
            {
                slot = 0;
            }
            else if (axis.Info.IsShadowAxis)
            {
                // Here the slot holds the referenced object number, not a hardware position.
                slot = axis.ReferencedObjectNumber;
            }
            else if (axis.Info.IsExternalAxis)
            {
                slot = -999;
            }
            else
            {
                if (axis.IsEthernetAxis)
                {
                    slot = 12;
                }
                else
                {
                    if (axis.Info.CompatibilityEtherCAT)
                    {
                        slot = -777; // Siehe: CT-22487
                    }

                    else if (axis.Info.CompatibilityCANopen)
                    {
                        slot = -888; // Siehe: CT-24167
                    }

                    else
                    {
                        switch (mainController.ControllerType.ID)
                        {
                            case 18: // JC220x-CAN
                                // Module 2, slave 5 gives 25.
                                slot = (axis.ModuleNumber * 10) + axis.SlaveNumber;
                                break;

                            case 27: // JM-C
                            case 35: // JVx    
                            case 67: // JR3    
                            case 71: // JR1-8xx
                                // Board 2, module 1, slave 3 on type 27: index (2-1)*2+1 = 3, so
                                // slot 33.
                                slot = (GetMCJX2Index(mainController, axis) * 10) + axis.SlaveNumber;
                                break;

                            case 28: // JCx                    
                            case 54: // JCBP38x
                            case 55: // JCEDS38x
                                // Same result as index 1 from GetMCJX2Index times 10 plus slave,
                                // e.g. slave 4 gives 14.
                                slot = 10 + axis.SlaveNumber;
                                break;

                            case 49: // JCP20xx and JCP220x
                            case 52: // JCP-Cx       
                            case 57: // JCP38x       
                            case 58: // JCP-CBP38x   
                            case 59: // JCP-CEDS38x  
                            case 60: // JCP-CEETH38x 
                            case 61: // JCP-CELG38x  
                            case 68: // JCPRx        
                            case 72: // JCP1-8xx     
                            case 75: // JCP1-2xx     
                                // Axes without JX2 compatibility on these types keep slot -1.
                                if (axis.Info.CompatibilityJX2)
                                {
                                    // Verhalten wie bei MultiJet2 - JX2-Achsen übergehen...
                                    slot = -999;
                                }
                                break;
                        }
                    }
                }
            }
            return slot;
        }

        /// <summary>
        /// Der Index für JX2-Achsen auf dem MC, der im Slot-Feld verwendet wird. 
        /// In den XML-Parameterdateien wird Slot benutzt, um die Achse einem JX2-Board
        /// und Modul zuzuordnen.
        /// </summary>
        /// <param name="mainController"></param>
        /// <param name="axis"></param>
        /// <returns></returns>
        public static int GetMCJX2Index(IController mainController, IAxis axis)
        {
            // BoardNumber is made zero-based and both numbers are clamped at 0, so board 0 and
            // module -1 give index 0.
            int mcIndex;

            // NOTE: BSP geht von Jx2/MC-Konfiguration aus, z.B. 2x8W16-JX2U und immer ein Board angeschlossen.
            //       "Normale Hardware" startet mit BoardNum == 1, aber AxesGroups haben keine BoardNum, d.h. könnten negativ sein. 
            int boardNumber = Math.Max(0, axis.BoardNumber - 1);
            int moduleNumber = Math.Max(0, axis.ModuleNumber);

            switch (mainController.ControllerType.ID)
            {
                case 27: // JM-C
                case 35: // JVx    
                case 52: // JCP-Cx
                case 57: // JCP38x
                case 67: // JR3
                case 68: // JCPRx
                case 71: // JR1-8xx
                case 72: // JCP1-8xx
                    // Two modules per board: board 3, module 1 gives (2*2)+1 = 5.
                    mcIndex = (boardNumber * 2) + moduleNumber;
                    break;

                case 18: // JC220x-CAN

                case 28: // JCx  
                case 54: // JCBP38x
                case 55: // JCEDS38x
                    // Type 18 falls through to this case and also gets 1.
                    mcIndex = 1;
                    break;

                case 49: // JCP2xxx    
                case 58: // JCP-CBP38x 
                case 59: // JCP-CEDS38x
                case 60: // JCP-CEETH38x 
                case 61: // JCP-CELG38x
                case 75: // JCP1-2xx
                    mcIndex = 0;
                    break;
                // Any unlisted type ID gives 0, the same as the group above.
                default:
                    mcIndex = 0;
                    break;
            }
            return mcIndex;
        }

        private int GetDeviceID(IHardwareConfiguration hardwareConfig, IAxis mcAxis)
        {
            // Looks up a device on the main controller whose name matches the axis name; -1 means
            // no device has that name.
            IDevice device = hardwareConfig.MainController.FindDeviceByName(mcAxis.Name);
            return device == null ? -1 : device.DeviceID;
        }

        private static MCAxisType GetMCAxisType(IAxis axis)
        {
            // A systembus dummy is Unknown before its linear or modulo flags are even read.
            if (axis.Info.IsSystembusDummy)
            {
                return MCAxisType.Unknown;
            }

            MCAxisType type = axis.IsLinear ? MCAxisType.Linear : MCAxisType.Rotatory;

            if (axis.IsModulo)
            {
                type = axis.IsLinear ? MCAxisType.LinearModulo : MCAxisType.RotatoryModulo;

                // Direction only matters for modulo axes and is compared case-sensitively.
                // 'bidirectional' or any other text keeps the type set above. For example, a
                // rotatory modulo axis with 'negative' becomes RotatoryModuloUniNeg (23).
                if (!string.IsNullOrEmpty(axis.Direction))
                {
                    switch (axis.Direction)
                    {
                        case "bidirectional":
                            {
                                type = axis.IsLinear ? MCAxisType.LinearModulo : MCAxisType.RotatoryModulo;
                            }
                            break;

                        case "positive":
                            type = axis.IsLinear ? MCAxisType.LinearModuloUniPos : MCAxisType.RotatoryModuloUniPos;
                            break;

                        case "negative":
                            type = axis.IsLinear ? MCAxisType.LinearModuloUniNeg : MCAxisType.RotatoryModuloUniNeg;
                            break;
                    }
                }
            }

            return type;
        }

        /// <summary>
        /// A null axis or a systembus dummy gives InactiveMode, and a non-MC axis gives
        /// InternalMode. For MC axes the flags are tested in order: receiver, sender, virtual,
        /// simulation, shadow, external. An axis with several flags gets the first, e.g. a
        /// simulated virtual axis becomes VirtualMode.
        /// </summary>
        public static MCAxisMode GetMCAxisMode(IAxis axis)
        {
            MCAxisMode mode = MCAxisMode.InactiveMode;

            if (axis != null)
            {
                if (axis.Info.IsSystembusDummy)
                {
                    mode = MCAxisMode.InactiveMode;
                }
                else if (axis.Info.IsMC)
                {
                    if (axis.Info.IsReceiverAxis)
                    {
                        mode = MCAxisMode.ReceiverMode;
                    }
                    else if (axis.Info.IsSenderAxis)
                    {
                        mode = MCAxisMode.SenderMode;
                    }
                    else if (axis.Info.IsVirtualAxis)
                    {
                        mode = MCAxisMode.VirtualMode;
                    }
                    else if (axis.IsSimulationAxis)
                    {
                        mode = MCAxisMode.SimulationMode;
                    }
                    else if (axis.Info.IsShadowAxis) // CT-24045: MC-Shadow-Achse ist eine besondere JX2-Achse
                    {
                        mode = MCAxisMode.ShadowMode;
                    }
                    else if (axis.Info.IsExternalAxis || axis.Info.IsExternalAxisJX2)
                    {
                        mode = MCAxisMode.ExternalMode;
                    }
                    else
                    {
                        mode = MCAxisMode.InternalMode;
                    }
                }
                else
                {
                    mode = MCAxisMode.InternalMode;
                }
            }
            return mode;
        }

        /// <summary>
        /// Same order and results as GetMCAxisMode, except that virtual MC axes map to
        /// SimulationMode and shadow MC axes to ExternalMode.
        /// </summary>
        public static MCAxisMode GetMCAxisModeOld(IAxis axis)
        {
            MCAxisMode mode = MCAxisMode.InactiveMode;

            if (axis != null)
            {
                if (axis.Info.IsSystembusDummy)
                {
                    mode = MCAxisMode.InactiveMode;
                }
                else if (axis.Info.IsMC)
                {
                    if (axis.Info.IsReceiverAxis)
                    {
                        mode = MCAxisMode.ReceiverMode;
                    }
                    else if (axis.Info.IsSenderAxis)
                    {
                        mode = MCAxisMode.SenderMode;
                    }
                    else if (axis.Info.IsVirtualAxis)
                    {
                        mode = MCAxisMode.SimulationMode; // CT-BUG: old ParamFiles code, veronly
                    }
                    else if (axis.IsSimulationAxis)
                    {
                        mode = MCAxisMode.SimulationMode;
                    }
                    else if (axis.Info.IsShadowAxis)
                    {
                        mode = MCAxisMode.ExternalMode; // CT-BUG: old ParamFiles code, veronly
                    }
                    else if (axis.Info.IsExternalAxis || axis.Info.IsExternalAxisJX2)
                    {
                        mode = MCAxisMode.ExternalMode;
                    }
                    else
                    {
                        mode = MCAxisMode.InternalMode;
                    }
                }
                else
                {
                    mode = MCAxisMode.InternalMode;
                }
            }
            return mode;
        }

        /// <summary>
        /// MC driver determination from axis data.
        /// </summary>
        /// <param name="axis"></param>
        /// <returns></returns>
        public static MCDriveType GetMCDriveType(IAxis axis)
        {
            // Order decides. Dummy, virtual or shadow axes get None even if they are EtherCAT or
            // CANopen. EtherCAT or CANopen axes get Managed whether or not they are MC. Non-MC
            // axes and MC axes matching none of the drive checks stay Unknown.
            MCDriveType drive = MCDriveType.Unknown;

            if (axis.Info.IsSystembusDummy || axis.Info.IsVirtualAxis || axis.Info.IsShadowAxis)
            {
                drive = MCDriveType.None;
            }
            // CT-19823: Requested from Plug&Drive-Team: Use the new driver in ALL cases if the axis is managed by the programmable controller
            else if (axis.Info.CompatibilityEtherCAT || axis.Info.CompatibilityCANopen)
            {
                drive = MCDriveType.Managed;
            }
            else if (axis.Info.IsMC)
            {
                if (axis.Info.DriveType.IsJetMove1xx)
                {
                    drive = MCDriveType.JM2xxCAN;
                }
                else if (axis.Info.DriveType.IsJetMove2xx || axis.Info.IsExternalAxisJX2)
                {
                    // Ethernet axes get the Ethernet variant of this drive type, all others the
                    // CAN one.
                    drive = axis.IsEthernetAxis ? MCDriveType.JM2xxETH : MCDriveType.JM2xxCAN;
                }
                else if (axis.Info.DriveType.IsJetMove600)
                {
                    drive = MCDriveType.JM6xxCAN;
                }
                else if (axis.ModuleFamily.Equals("MC-JM3xx"))
                {
                    // Exact, case-sensitive match on the module family text.
                    drive = MCDriveType.JM2xxCAN;
                }
            }
            return drive;
        }




        #endregion Private Methods
    }

    /// <summary>
    /// Immutable pair of MC object number and name; the internal constructor means only code in
    /// this assembly can create one.
    /// </summary>
    public class MCExternalAxisDataSource
    {
        internal MCExternalAxisDataSource(int mcObjNo, string name)
        {
            ObjectNo = mcObjNo;
            Name = name;
        }

        public int ObjectNo { get; private set; }
        public string Name { get; private set; }
    }
}
