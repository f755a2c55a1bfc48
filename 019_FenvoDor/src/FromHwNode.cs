/*
 * Maps a hardware configuration node to bus and extension addressing data. BusType classifies a
 * node by checking its flags and numbers in a fixed priority order. ExtensionInfo first branches
 * on whether the node is an axis, and for an axis it takes the addressing from the axis data.
 * Otherwise it walks up the configuration with FindParentFromChild and counts sibling positions to
 * build board, module and extension numbers for the matching interface type. When no branch fits,
 * it returns null.
 */
using System;
using Solnolia.Common.Hardware;

namespace FenvoDor {
	public class FromHwNode {
        public static BusType BusType(HardwareNode n) {
            // The checks run in priority order. A node that is BnEc or has a DeviceID of 1 or more
            // counts as Ethernet even if IOModuleNr or SlaveModuleIndex is also set. For example,
            // DeviceID 0 with IOModuleNr 3 falls through to IOModule.
            if (n.Is.BnEc || n.DeviceID >= 1) {
                return Solnolia.Common.Hardware.BusType.Ethernet;
            }
            if (n.IOModuleNr != -1) {
                return Solnolia.Common.Hardware.BusType.IOModule;
            }
            if (n.SlaveModuleIndex != -1) {
                return Solnolia.Common.Hardware.BusType.Slave;
            }
            // Reached only when IOModuleNr and SlaveModuleIndex are both -1.
            return Solnolia.Common.Hardware.BusType.Undefined;
        }

	    public static IExtensionInfo ExtensionInfo(HardwareConfiguration hwConfig, HardwareNode n, IAxis axisData)
	    {
	        IExtensionInfo info = null;

            // A null node gives null before any lookup is made.
            if (n == null) return null;
	        
            // Axis nodes take every number from axisData, and a null axisData leaves info null.
            if (n.Is.Axis)
	        {
                // Axis
	            if (axisData != null)
	            {
                    // Jx2IpAxis
                    if (axisData.IsEthernetAxis || axisData.IsCpuExtension) 
                    {
                        // Ethernet and CPU extension axes use the fixed numbers 2, 1, 1 and carry
                        // only the parent GNN.
                        info = new ExtensionInfoImpl(2, 1, 1, ExtensionInterfaceType.unspecified, gnn: axisData.ParentGnn);
                    } 
                    // Jx2Ec
                    else if (axisData.Info.CompatibilityEtherCAT) 
                    {
                        // EtherCAT axes offset the slave number by 999, so SlaveNumber 5 becomes
                        // 1004.
                        info = new ExtensionInfoImpl(1, axisData.SlaveNumber + 999, 1,
                            ExtensionInterfaceType.Jx2Ec, enn: axisData.ParentEnn);
                    } 
                    // Jx2Cano
                    else if (axisData.Info.CompatibilityCANopen)
	                {
	                    throw new NotImplementedException("ExtensionInfo for CANopen not yet implemented");
	                }
                    // Jx2CompactOrModule
                    else 
                    {
                        // A ModuleNumber of -1 means there is no module level, so the slave number
                        // moves into the second slot and the third slot becomes -1.
                        if (axisData.ModuleNumber == -1) 
                        {
                            info = new ExtensionInfoImpl(axisData.BoardNumber, axisData.SlaveNumber, -1,
                                ExtensionInterfaceType.Jx2Module);
                        } 
                        else 
                        {
                            info = new ExtensionInfoImpl(axisData.BoardNumber, axisData.ModuleNumber,
                                axisData.SlaveNumber, ExtensionInterfaceType.Jx2ModuleSlave);
                        }
                    }
                    
	            }
            } else {
                var arrParents = new System.Collections.Generic.List<HardwareNode>();
                HardwareNode nParent = hwConfig.FindParentFromChild(n, arrParents);

                if (n.Is.BnEc) {
                    int ennValue;
                    ennValue = int.TryParse(n.Enn, out ennValue) ? ennValue : -1;

                    int enn;

                    // JX4 nodes get enn 0 and all other nodes get 1.
                    if (n.Is.JX4) {
                        enn = 0;
                    } else {
                        enn = 1;
                    }
                    // Uses the same 999 offset as for axes, so SlaveModuleNr 3 yields 1002.
                    info = new ExtensionInfoImpl(1,n.SlaveModuleNr+999, enn, ExtensionInterfaceType.Jx2Ec);
                } else if (nParent != null && nParent.Is.BnEc) {
                    int nBoardNumber;
                    nBoardNumber = int.TryParse(nParent.Enn, out nBoardNumber) ? nBoardNumber : -1;
                    
                    // Compute the ModuleNumber.
                    int nModuleNumber;
                    // The starting number depends on the parent kind, and each earlier sibling not
                    // named M308 then adds one. Under a non-JX4 parent with children A, B, n, the
                    // result is 2 + 2 = 4.
                    if (nParent.Is.JX4) {
                        // Default
                        nModuleNumber = 1;
                    } else {
                        // Default
                        nModuleNumber = 2;
                    }
                    // We need the "good old method".
                    foreach (var child in nParent.ArrChildNodes) {
                        // Break if we reached ourselves.
                        if (child.UID == n.UID) {
                            // If n is not among the children, every non-M308 child is counted.
                            break;          
                        } else {
                            // M308 (EL1502) occupies to SlaveNumbers in FMR.
                            if (child.ID != "M308") {
                                nModuleNumber++;
                            }
                        }
                    }
                    
                    // When the parent's Enn does not parse to a positive number, the second slot
                    // is -1 instead of the offset slave number. The parsed value, or -1, is passed
                    // as the ENN.
                    info = new ExtensionInfoImpl(1, nBoardNumber > 0 ? nParent.SlaveModuleNr + 999 : -1, nModuleNumber, ExtensionInterfaceType.Jx2Ec, enn: nBoardNumber);
                } else if (n.Is.BnEth) {
                    // Ethernet slaves are entirely different. (Use axisData).
                    info = null;
                } else if (n.Is.SbI) {
                    var parent = hwConfig.FindParentFromChild(n, arrParents);

                    int carrierBoardNo;
                    // Only a parent that reports a carrier board number yields info; otherwise
                    // this SBI gets null.
                    if (parent != null && parent.Is.CarrierBoardNo(out carrierBoardNo)) {
                        // SBIs per CarrierBoard: 2
                        int nExtensionNo = -1;
                        // The SBI's position among the carrier board's children becomes the
                        // extension number: the first child gets 1, the second gets 2 and any
                        // later one gets -1.
                        if (parent.ArrChildNodes.Count > 0 && n == parent.ArrChildNodes[0]) {
                            nExtensionNo = 1;
                        }
                        if (parent.ArrChildNodes.Count > 1 && n == parent.ArrChildNodes[1]) {
                            nExtensionNo = 2;
                        }
                        info = new ExtensionInfoImpl(carrierBoardNo, nExtensionNo, 0, ExtensionInterfaceType.Jx2ModuleSlave);
                    }
                    
                } else if (n.Is.Jx3Module || n.Is.BnCan) {

                    // BnCan and JX2 / JX3
                    if (n.Is.BnCan) {
                        if (nParent.Is.SbI) {
                            var child = nParent;
                            var parent = hwConfig.FindParentFromChild(nParent, arrParents);

                            int nCarrierBoardNo;
                            if (parent != null && parent.Is.CarrierBoardNo(out nCarrierBoardNo)) {
                                int moduleNumber = -1;
                                // SBIs per CarrierBoard: 2
                                if (parent.ArrChildNodes.Count > 0 && nParent == parent.ArrChildNodes[0]) {
                                    moduleNumber = 1;
                                }
                                if (parent.ArrChildNodes.Count > 1 && nParent == parent.ArrChildNodes[1]) {
                                    moduleNumber = 2;
                                }

                                // Extension numbers start at 33 and count only the BnCan siblings
                                // before n, so the second BnCan under the SBI gets 34. Other
                                // module kinds in between don't shift the number.
                                int nExtensionNumber = 33;
                                foreach (var extModule in child.ArrChildNodes) {
                                    if (extModule.Is.BnCan) {
                                        if (extModule == n) break;
                                        nExtensionNumber++;
                                    }
                                }
                                info = new ExtensionInfoImpl(nCarrierBoardNo, moduleNumber, nExtensionNumber, ExtensionInterfaceType.Jx2ModuleSlave);
                            }
                        } else if (nParent.Is.Jx2Bus(nParent)) {
                            // A BnCan on a JX2 bus parent gets the fixed address 1, 33, 0.
                            info = new ExtensionInfoImpl(1, 33, 0, ExtensionInterfaceType.Jx2Module);
                        }
                        
                    } else if (nParent != null && nParent.Is.BnCan) {
                        
                        // Here n sits under a BnCan, so the SBI and the carrier board are looked
                        // up two and three levels above n.
                        var nGrandParent = hwConfig.FindParentFromChild(nParent,arrParents);
                        if (nGrandParent.Is.SbI) {
                            var parent = hwConfig.FindParentFromChild(nGrandParent, arrParents);

                            int nCarrierBoardNo;
                            if (parent != null && parent.Is.CarrierBoardNo(out nCarrierBoardNo)) {
                                int moduleNumber = -1;
                                // SBIs per CarrierBoard: 2
                                if (parent.ArrChildNodes.Count > 0 && nGrandParent == parent.ArrChildNodes[0]) {
                                    moduleNumber = 1;
                                }
                                if (parent.ArrChildNodes.Count > 1 && nGrandParent == parent.ArrChildNodes[1]) {
                                    moduleNumber = 2;
                                }

                                // Unlike the BnCan case, numbering starts at 2 and counts every
                                // earlier sibling, so the third child of the BnCan gets 4.
                                int nExtensionNumber = 2;
                                foreach (var extModule in nParent.ArrChildNodes) {
                                    if (extModule == n) break;
                                    nExtensionNumber++;
                                }
                                info = new ExtensionInfoImpl(nCarrierBoardNo, moduleNumber, nExtensionNumber, ExtensionInterfaceType.Jx2ModuleSlave);
                            }
                        }
                    } else {
                        // Not EtherCAT or CANopen.
                        int nBoardNumber = 1;
                        // boardNumber becomes the parent's BusNodeID when the parent is BnEth and
                        // the ID parses; otherwise it is -1. It is passed as the GNN while the
                        // board slot stays at 1.
                        int boardNumber = -1;

                        if (nParent != null && nParent.Is.BnEth) {
                            boardNumber = int.TryParse(nParent.BusNodeID, out boardNumber) ? boardNumber : -1;    
                        }
                        
                        info = new ExtensionInfoImpl(nBoardNumber, n.IOModuleNr, -1, ExtensionInterfaceType.Jx2Compact,
                            gnn: boardNumber);
                    }
                }
	        }
	        // Null here means no branch matched, for example for a BnEth node or an SBI whose
	        // parent has no carrier board number.
	        return info;
	    }
	}
}
