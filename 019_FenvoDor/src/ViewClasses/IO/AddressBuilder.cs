/*
 * Works out the register and I/O addresses for one hardware node from the controller's address
 * masks and the node's position under its parent. Refresh recomputes five numbers: bus node,
 * EtherCAT node, module, carrier and carrier module. It raises ConfigurationChanged only when at
 * least one of them differs from its value before the refresh. The Get methods read whatever
 * Refresh last stored, so callers see new addresses only after SetHwNode or Refresh has run.
 */
using System;
using Solnolia.Common.Hardware;
using Solnolia.Common.Services;
using Solnolia.Common.Services.Interfaces;

namespace FenvoDor.ViewClasses.IO
{
    public class AddressBuilder
    {
        /// <summary>
        /// Raised by Refresh only when one of the five numbers changed. The constructor's own
        /// Refresh runs before anyone can subscribe, so that first refresh never raises it.
        /// </summary>
        public EventHandler<EventArgs> ConfigurationChanged;
        private readonly string _strContId;
        private readonly HardwareConfiguration _hwConfig;
        private HardwareNode _hardwareNode;
        private int _busNodeNumber;
        private int _etherCatNodeNumber;
        private int _moduleNumber;
        private int _carrierNumber;
        private int _carrierModuleNumber;
        private RegisterIOMask _registerNumberMask;
        private RegisterIOMask _ioNumberMask;

        public AddressBuilder(HardwareNode hwNode, string strContId, HardwareConfiguration hwConfig)
        {
            _hardwareNode = hwNode;
            _strContId = strContId;
            _hwConfig = hwConfig;

            // These starting values are the same defaults that Refresh resets to, so the first
            // Refresh compares against them.
            _busNodeNumber = -1;
            _etherCatNodeNumber = -1;
            _moduleNumber = 0;
            _carrierNumber = -1;
            _carrierModuleNumber = -1;
            
            Refresh();
        }

        /// <summary>
        /// Swapping the node recalculates everything at once and may raise ConfigurationChanged.
        /// </summary>
        public void SetHwNode(HardwareNode hwNode)
        {
            _hardwareNode = hwNode;
            Refresh();
        }

        public void Refresh()
        {
            // The old values are kept so that the end of the method can tell whether anything
            // changed.
            var oldBusNodeNumber = _busNodeNumber;
            var oldEtherCatNodeNumber = _etherCatNodeNumber;
            var oldModuleNumber = _moduleNumber;
            var oldCarrierNumber = _carrierNumber;
            var oldCarrierModuleNumber = _carrierModuleNumber;

            _busNodeNumber = -1;
            _etherCatNodeNumber = -1;
            _moduleNumber = 0;
            _carrierNumber = -1;
            _carrierModuleNumber = -1;

            // A non-empty controller id is looked up directly; otherwise the controller is found
            // by the PCOM id of the configuration's controller type.
            var ctrlData = !string.IsNullOrEmpty(_strContId) 
                ? ServiceProvider.Get<IHardwareService>().HardwareData.GetHardwareDataByID(_strContId) 
                : ServiceProvider.Get<IHardwareService>().HardwareData.GetControllerByPcomID(_hwConfig.Controller.ControllerType.ID, false);

            // If no controller data is found, the masks keep their earlier values and every number
            // stays at its default.
            if (ctrlData != null)
            {
                _registerNumberMask = ctrlData.RegisterNumberMask;
                _ioNumberMask = ctrlData.IONumberMask;

                System.Collections.Generic.List<HardwareNode> listParentNodes = new System.Collections.Generic.List<HardwareNode>();

                if (_hwConfig != null)
                {
                    HardwareNode nodeParent = _hwConfig.FindParentFromChild(_hardwareNode, listParentNodes);
                    if (nodeParent != null)
                    {
                        // TryParse sets its out value to 0 when parsing fails, so a missing or
                        // non-numeric id gives 0, not -1.
                        int.TryParse(nodeParent.BusNodeID, out _busNodeNumber);
                        int.TryParse(nodeParent.Enn, out _etherCatNodeNumber);
                        var parentHwData = ServiceProvider.Get<IHardwareService>().HardwareData.GetHardwareDataByID(nodeParent.ID);
                        // Only under a parent whose hardware data has ID "M701" and a non-empty
                        // register mask do the parent's masks replace the controller's.
                        if (Equals(parentHwData?.ID, "M701"))
                        {
                            if (parentHwData.RegisterNumberMask != null &&
                                !string.IsNullOrEmpty(parentHwData.RegisterNumberMask.Mask))
                            {
                                _registerNumberMask = parentHwData.RegisterNumberMask;
                                _ioNumberMask = parentHwData.IONumberMask;
                            }
                        }

                        // IndexOf returns -1 when the node is not a child of this parent. The loop
                        // then does not run, and the module number becomes -1 for a BnCan parent
                        // or 1 otherwise.
                        int index = nodeParent.ArrChildNodes.IndexOf(_hardwareNode);
                        // Counting starts at the node's index, shifted by 2 unless the parent is
                        // BnCan. For example, the third child (index 2) of a non-BnCan parent
                        // starts at 4.
                        int j = index + (nodeParent.Is.BnCan ? 0 : 2);
                        // The loop runs over every sibling before the node and the node itself (i
                        // <= index).
                        for (int i = 0; i <= index; i++)
                        {
                            HardwareNode nodeChild = nodeParent.ArrChildNodes[i];
                            if (null != nodeChild)
                            {
                                var carrier = _hwConfig.GetConnectiveModuleByUid(nodeChild.UID, false);
                                if (carrier?.ExtensionInfo != null)
                                {
                                    // Carrier numbers are taken from the last sibling up to this
                                    // node that has extension info. They are reset to -1 at the
                                    // start of Refresh.
                                    _carrierNumber = carrier.ExtensionInfo.BoardNumber;
                                    _carrierModuleNumber = carrier.ExtensionInfo.ModuleNumber;
                                } 

                                // Each sibling that the parent marks as fixed, or whose own data
                                // sets NoModuleCount, lowers the count by one. Index 2 under a
                                // non-BnCan parent with one fixed sibling gives module 3.
                                if (parentHwData != null && parentHwData.IsChildNodeFixed(nodeChild.ID))
                                {
                                    j--;
                                }
                                else
                                {
                                    var childXmlData = ServiceProvider.Get<IHardwareService>().HardwareData.GetHardwareDataByID(nodeChild.ID);
                                    if (childXmlData != null && childXmlData.NoModuleCount)
                                    {
                                        j--;
                                    }
                                }
                            }
                        }

                        _moduleNumber = j;
                    }
                }
            }

            // The delegate is copied to a local before it is checked and called.
            var handler = ConfigurationChanged;
            if (handler != null)
            {
                if (oldBusNodeNumber != _busNodeNumber 
                    || oldEtherCatNodeNumber != _etherCatNodeNumber 
                    || oldModuleNumber != _moduleNumber
                    || oldCarrierNumber != _carrierNumber
                    || oldCarrierModuleNumber != _carrierModuleNumber)
                {
                    handler(this, new EventArgs());
                }
            }
        }

        /// <summary>
        /// The bus node and the last mask argument are passed as -1; the filled register mask is
        /// converted to an unsigned number.
        /// </summary>
        public uint GetRegister(int register)
        {
            return Convert.ToUInt32(_registerNumberMask.FillIOMask(-1, _etherCatNodeNumber, _moduleNumber, register, _carrierNumber, _carrierModuleNumber, -1));
        }

        /// <summary>
        /// Unlike GetRegister, this passes the bus node number into the I/O mask.
        /// </summary>
        public uint GetIoAddress(int ioNumber)
        {
            return Convert.ToUInt32(_ioNumberMask.FillIOMask(_busNodeNumber, _etherCatNodeNumber, _moduleNumber, ioNumber, _carrierNumber, _carrierModuleNumber, -1));
        }

        /// <summary>
        /// With a bus node above 0, the address is built as decimal digits: 1, the bus node in
        /// three digits, the module in two and the register in four. Bus 5, module 3 and register
        /// 1000 give 1005031000. A bus node of 0 or -1 falls back to GetRegister.
        /// </summary>
        public uint GetMappedRegister(int register)
        {
            return _busNodeNumber <= 0
                ? GetRegister(register)
                : Convert.ToUInt32($"1{_busNodeNumber:D3}{_moduleNumber:D2}{register:D4}");
        }

        /// <summary>
        /// The digit layout is 1, the bus node in three digits, a fixed 01, the module in two
        /// digits and the I/O number in two. Bus 5, module 3 and I/O 7 give 1005010307. A bus node
        /// of 0 or less falls back to GetIoAddress.
        /// </summary>
        public uint GetMappedIoAddress(int ioNumber)
        {
            return _busNodeNumber <= 0
                ? GetIoAddress(ioNumber)
                : Convert.ToUInt32($"1{_busNodeNumber:D3}01{_moduleNumber:D2}{ioNumber:D2}");
        }
    }
}
