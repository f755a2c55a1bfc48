/*
 * Turns an EcEniBuilderConfig into a configured EcEniDevice inside EniFile and can write it out as
 * an ENI file. GenerateEniDevice first applies main-device settings through CreateDevice. It then
 * creates one slave per configured node from the ESI cache, links the slaves into a topology, and
 * calls ConfigureSlave for each; ConfigureSlave runs a fixed chain of Parse steps over the node's
 * remove, add and edit lists. After that it adds groups, sync unit pairs, trace variables and copy
 * links, then verifies the topology. Changes are followed by VerifyUpdateDependencies calls so
 * later steps see recomputed state. Logging goes through a LogManager that InitLogger sets up.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using EcEniEngine;
using EcEniEngine.Xml.Ebi;
using static EcResources.Logger;

namespace Solnolia.CommonX.ConfigBuilderENI
{
    /// <summary>
    /// The members here expect this order: EniFile is assigned and InitLogger is called, then ESI
    /// files are added or the cache is loaded, then GenerateEni or GenerateEniDevice runs, and
    /// UnregisterLogger detaches the two loggers at the end. Only code in this class or a derived
    /// class can assign EniFile and Logger, and nothing in this class assigns EniFile.
    /// </summary>
    class ValvoviaEniBuilderBase
    {
        #region Properties

        /// <summary>
        /// The ENI file whose Device and EsiManager every public method reads and changes.
        /// GenerateEniDevice turns its HideErrors flag on while slaves are configured.
        /// GenerateEniDevice returns EniFile.Device itself, so a partly built device stays here
        /// even when a build fails.
        /// </summary>
        public EcEniFile EniFile { get; protected set; }
        /// <summary>
        /// Created by InitLogger and null until then, so SetLogLevel and UnregisterLogger need
        /// InitLogger to have reached the point where it creates the manager.
        /// </summary>
        public LogManager Logger { get; protected set; }
        /// <summary>
        /// Read only by ReportErrorOrWarning. When it is true, a PDO, PDO entry or init command
        /// that the configuration names but the slave lacks is logged as a warning and skipped.
        /// When it is false, the same case is logged as an error and fails that slave's
        /// configuration.
        /// </summary>
        public bool IgnoreMissingObjects { get; set; }

        #endregion

        #region Private members

        /// <summary>
        /// Kept so UnregisterLogger can remove the same instance that InitLogger registered. It
        /// writes to the file named by the global IO manager.
        /// </summary>
        private FileLogger _fileLogger;
        /// <summary>
        /// Forwards entries to the message handler given to InitLogger. It is registered at EInfo,
        /// while the file logger is registered at EDebug.
        /// </summary>
        private JetSymLogger _jetSymLogger;

        #endregion

        #region Public Methods

        public void LoadEsiCache()
        {
            // Slave creation in GenerateEniDevice looks devices up in this cache, so the cache
            // must be loaded here, or filled through AddEsi, before a build. The "1033" argument
            // matches the one AddEsi passes to BuildCache.
            EniFile.EsiManager.LoadCache("1033", false);
        }

        public void SetLogLevel(string logLevel)
        {
            // The level text goes through LogLevelHelper.Parse, which also receives
            // LogLevel.EDebug, and the result is applied on the manager. This throws a
            // NullReferenceException if InitLogger has not created Logger yet.
            Logger.SetLogLevel(LogLevelHelper.Parse(LogLevel.EDebug, logLevel));
        }

        /// <summary>
        /// Adds an ESI file to valvovia ENI cache
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public bool AddEsi(string path)
        {
            // A rejected file returns false without rebuilding the cache, so entries cached
            // earlier stay as they were.
            if (!EniFile.EsiManager.AddEsi(path))
            {
                return false;
            }

            // The cache is rebuilt after every successful add so GetDevices and CreateSlave in
            // GenerateEniDevice can find the new file's devices. Adding many files therefore
            // rebuilds the cache once per file.
            EniFile.EsiManager.BuildCache("1033");

            return true;
        }

        /// <summary>
        /// Generated ENI file and returns it as device.
        /// </summary>
        /// <param name="cfg"></param>
        /// <param name="ignoreRevision"></param>
        /// <returns></returns>
        public EcEniDevice GenerateEniDevice(EcEniBuilderConfig cfg, bool ignoreRevision)
        {
            // Builds in phases and returns null at the first fatal failure. It reports through
            // EcEniBuilderConfig.LogError or the engine's Notify. Problems with groups, sync unit
            // pairs and copy links only log and skip that item. masterNode and cfg.Device are the
            // same object and are used interchangeably below.
            var masterNode = cfg.Device;
            // CreateDevice applies the main-device name, cycle time, DC mode, cyclic tasks and
            // master sync units. It returns eniFile.Device itself, unchanged when cfg.Device is
            // null.
            var device = this.CreateDevice(this.EniFile, cfg.Device);
            if (device == null)
            {
                return null;
            }

            // Maps each configuration node to the slave created for it. Later phases look slaves
            // up here, and once the topology is built the values are replaced by the matching
            // instances from device.Slaves.
            var slaveNodeMap = new Dictionary<EcEbiSlave, EcEniSlave>();

            foreach (var slaveNode in cfg.Slaves)
            {
                // With ignoreRevision, an exact miss on vendor, product and revision falls back to
                // the other cached revisions, newest first. A candidate is taken when the trial
                // slave's CheckRevisionNo accepts it: NoCheck accepts any, EHwEq needs equal upper
                // 16 bits, ELwEq needs equal lower 16 bits. Example: configured 0x00120005 and
                // cached 0x0012000A under EHwEq both have 0x0012 on top, so RevisionNo becomes
                // 0x0012000A. If nothing matches, the configured revision stays unchanged. The
                // node's RevisionNo is overwritten in place.
                if (ignoreRevision)
                {
                    if (EniFile.EsiManager.GetDevices(slaveNode.VendorId, slaveNode.ProductCode, slaveNode.RevisionNo).Length == 0)
                    {
                        var deviceMatch = EniFile.EsiManager.GetDevices(slaveNode.VendorId, slaveNode.ProductCode, null).OrderByDescending(d => d.RevisionNo).ToList();
                        if (deviceMatch.Count > 0)
                        {
                            foreach (var d in deviceMatch)
                            {
                                // A trial slave is built for candidate revision d only to read the
                                // CheckRevisionNo setting that came with it. A null result moves
                                // on to the next, older candidate.
                                var tmpslave = device.CreateSlave(slaveNode.VendorId, slaveNode.ProductCode, d.RevisionNo, true, null);
                                if(tmpslave != null)
                                {
                                    if(tmpslave.SettingsData.Settings.CheckRevisionNo == EcEniSlaveSettings.CheckType.NoCheck) //No check of revision no.
                                    {
                                        slaveNode.RevisionNo = d.RevisionNo;
                                        break;
                                    }else if ((tmpslave.SettingsData.Settings.CheckRevisionNo == EcEniSlaveSettings.CheckType.EHwEq)
                                        && (UInt16)(slaveNode.RevisionNo >> 16) == (UInt16)(d.RevisionNo >> 16)) //Check revision no for major
                                    {
                                        slaveNode.RevisionNo = d.RevisionNo;
                                        break;
                                    }
                                    else if ((tmpslave.SettingsData.Settings.CheckRevisionNo == EcEniSlaveSettings.CheckType.ELwEq)
                                        && (UInt16)slaveNode.RevisionNo == (UInt16)d.RevisionNo) //Check revision no for minor
                                    {
                                        slaveNode.RevisionNo = d.RevisionNo;
                                        break;
                                    }

                                }
                            }
                        }
                    }
                }

                EcEniSlave slave;

                // A non-empty SciName requires an SCI entry of that name. If the slave has no
                // valid ESI info, the engine is notified with the SCI name and the build stops;
                // there is no fallback to a plain ESI lookup in this branch.
                if (!string.IsNullOrEmpty(slaveNode.SciName))
                {
                    slave = device.CreateSlave(slaveNode.VendorId, slaveNode.ProductCode, slaveNode.RevisionNo, false, slaveNode.SciName);
                    if (!slave.IsEsiInfoValid)
                    {
                        device.AppInstance.EniEngine.Notify(EcEniEngineCode.EErrNoSciEntryFoundInCache, slaveNode.StationAddress, slaveNode.VendorId, slaveNode.ProductCode, slaveNode.RevisionNo, slaveNode.SciName);
                        return null;
                    }
                }
                else
                {
                    //New SCI handling. Reuse temporary variable "SciName"
                    slaveNode.SciName = "at-searchSciFirst";

                    // The node's SciName is overwritten with a fixed marker, which is then passed
                    // as the SCI name argument, so the configuration node is changed by the build.
                    // PreferSci true tries that SCI lookup first and the plain ESI lookup second.
                    // Otherwise the plain ESI lookup comes first and the SCI lookup is the
                    // fallback.
                    if (slaveNode.PreferSci == true)
                    {
                        slave = device.CreateSlave(slaveNode.VendorId, slaveNode.ProductCode, slaveNode.RevisionNo, false, slaveNode.SciName);
                        if (!slave.IsEsiInfoValid)
                        {
                            slave = device.CreateSlave(slaveNode.VendorId, slaveNode.ProductCode, slaveNode.RevisionNo);
                        }
                    }
                    else
                    {
                        slave = device.CreateSlave(slaveNode.VendorId, slaveNode.ProductCode, slaveNode.RevisionNo);
                        if (!slave.IsEsiInfoValid)
                        {
                            slave = device.CreateSlave(slaveNode.VendorId, slaveNode.ProductCode, slaveNode.RevisionNo, false, slaveNode.SciName);
                        }
                    }
                }

                // Reached when both lookups in the branch above gave invalid ESI info. The
                // notification carries the identity and station address but no SCI name.
                if (!slave.IsEsiInfoValid)
                {
                    device.AppInstance.EniEngine.Notify(EcEniEngineCode.EErrNoEsiEntryFoundInCache, slaveNode.StationAddress, slaveNode.VendorId, slaveNode.ProductCode, slaveNode.RevisionNo);
                    return null;
                }

                // The station address becomes the slave address. It is the key that later resolves
                // PreviousPort links, group members, sync unit pairs, copy link destinations and
                // the replacement by topology slaves.
                slave.Address = slaveNode.StationAddress;
                slave.Name = slaveNode.Name;
                slaveNodeMap.Add(slaveNode, slave);
            }

            // A snapshot of the created slaves, taken before any of them is placed in the
            // topology. It is used to resolve each node's PreviousPort by physical address.
            var slaves = slaveNodeMap.Select(s => s.Value).ToList();

            foreach (var slaveNode in cfg.Slaves)
            {
                var slave = slaveNodeMap[slaveNode];

                //Check if slave is the head of a hot connect group
                bool isHotConnectHead = false;
                // A slave counts as hot connect head when a group has both Members and
                // HcIdentificationValue and the first entry of its ';'-separated Members list
                // equals the slave's address. Example: Members "7;8;9" marks the slave at address
                // 7. members[0] must be decimal text, as uint.Parse reads it.
                foreach (var group in cfg.Device.Groups)
                {
                    if (group.ContainsKey("Members") && group.ContainsKey("HcIdentificationValue"))
                    {
                        var members = group["Members"].Split(';');
                        if (members.Length != 0 && slave.Address == uint.Parse(members[0]))
                        {
                            isHotConnectHead = true;
                            break;
                        }
                    }
                }

                // There are three placements. A node without PreviousPort that is not a head is
                // added to the device directly. A node without PreviousPort that is a head is
                // attached as a detached hot connect node. Any node with PreviousPort is linked
                // behind the named port of the slave with that address.
                if (slaveNode.PreviousPort == null && !isHotConnectHead)
                {
                    device.AddSlave(slave);
                }
                else if (slaveNode.PreviousPort == null)
                {
                    EcEniDeviceGroups.AddAsDetachedHcNode(slave);
                }
                else
                {
                    var previousSlave = slaves.FirstOrDefault(s => s.Address == slaveNode.PreviousPort.PhysAddr);
                    if (previousSlave == null)
                    {
                        EcEniBuilderConfig.LogError(slaveNode, "Previous SubDevice not found.");
                        return null;
                    }

                    // The configured port text is converted by ParseShortName and matched by name
                    // against the predecessor's ports. A missing predecessor or port is fatal for
                    // the whole build.
                    var previousPort = previousSlave.Ports.FirstOrDefault(p =>
                        p.Name ==
                        EcEniSlave.SlavePort.ParseShortName(slaveNode.PreviousPort.Port));
                    if (previousPort == null)
                    {
                        EcEniBuilderConfig.LogError(slaveNode, "Previous port not found.");
                        return null;
                    }
                    // Port A cannot be the predecessor port; only B, C or D are accepted, as the
                    // log message states.
                    if (previousPort.Name == EcEniSlave.SlavePort.PortName.EPortA)
                    {
                        EcEniBuilderConfig.LogError(slaveNode, "Previous port is invalid (possible entries are: B, C, D).");
                        return null;
                    }

                    device.AddSlave(previousSlave, previousPort, slave);
                }
            }

            // The update mode must go back to EDefault before VerifyUniqueVariableNames runs,
            // because UpdateDependencyMode is a device property: without the reset, every later
            // VerifyUpdateDependencies call would also run with verifications switched off.
            // Renaming covers all slaves at once.
            if (EcEniEngineDefaults.EnableAutoRenamingDuplicateVariables)
            {
                //Workaround to avoid auto renaming before complete bit offsets are available
                device.UpdateDependencyMode = EcEniDevice.EUpdateDependencyMode.ENoVerifications;
                device.VerifyUpdateDependencies();
                device.UpdateDependencyMode = EcEniDevice.EUpdateDependencyMode.EDefault;

                device.VerifyUniqueVariableNames(device.Slaves);
            }

            // Verification runs after every slave is linked and before any per-slave
            // configuration, so the Parse steps start from the linked device state.
            device.VerifyUpdateDependencies();

            //Replace slaves in list slaveNodeMap with slaves from topology
            foreach (var slaveNode in cfg.Slaves)
            {
                // Slaves are matched by address. A node whose address is not found in
                // device.Slaves keeps the object created for it earlier.
                var topologySlave = device.Slaves.FirstOrDefault(s => s.Address == slaveNodeMap[slaveNode].Address);
                if (topologySlave != null)
                {
                    slaveNodeMap[slaveNode] = topologySlave;
                }
            }

            // HideErrors is on only while ConfigureSlave runs, and it is cleared on both the
            // failure return and the normal exit. Configuration stops at the first slave that
            // fails, so the slaves after it stay unconfigured.
            this.EniFile.HideErrors = true;
            foreach (var slaveNode in cfg.Slaves)
            {
                if (!ConfigureSlave(slaveNode, slaveNodeMap[slaveNode]))
                {
                    this.EniFile.HideErrors = false;
                    return null;
                }
            }
            this.EniFile.HideErrors = false;


            // Re-verifies once all slaves are configured, before groups, sync unit pairs, trace
            // variables and copy links read the device.
            device.VerifyUpdateDependencies();


            //*****************************************************
            // Create MW Groups
            //*****************************************************
            if (cfg.Device.Groups.Count > 0)
            {
                // Each group is handled on its own. A missing or malformed key logs an error and
                // skips that group with continue, so the build can still succeed without it.
                foreach (var group in cfg.Device.Groups)
                {
                    if (!group.ContainsKey("Members"))
                    {
                        EcEniBuilderConfig.LogError(masterNode, "Members not found for Group[{0}]", cfg.Device.Groups.IndexOf(group));
                        continue;
                    }

                    //Search for head slave and check if slave list is coherent
                    EcEniSlave headSlave = null;
                    uint groupMemberCnt = 0;
                    string[] slaveMemberNames = group["Members"].Split(';');
                    // Members must form one contiguous run in device.Slaves order, starting at the
                    // first slave that matches. Example: slaves at addresses 1 to 6 with Members
                    // "3;4;5" give head 3 and a count of 3. Members "3;5" gives head 3, then slave
                    // 4 breaks the scan with a count of 1. Matching compares address text, so "03"
                    // never matches slave 3.
                    foreach (var s in device.Slaves)
                    {
                        if (slaveMemberNames.Any(m => m.Equals(s.Address.ToString())))
                        {
                            if (headSlave == null)
                            {
                                headSlave = s;
                                groupMemberCnt++;
                            }
                            else
                            {
                                groupMemberCnt++;
                            }
                        }
                        else if (headSlave != null)
                        {
                            break;
                        }
                    }

                    // Lists with unknown, repeated or non-contiguous addresses all make the count
                    // differ from the number of Members and are rejected. Example: "3;3" has two
                    // entries but counts one.
                    if(slaveMemberNames.Length != groupMemberCnt)
                    {
                        EcEniBuilderConfig.LogError(masterNode, "Members is invalid for Group[{0}]", cfg.Device.Groups.IndexOf(group));
                        continue;
                    }

                    var deviceGroup = new EcEniDeviceGroups.Group();
                    deviceGroup.HeadSlave = headSlave;
                    deviceGroup.GroupMemberCnt = groupMemberCnt;

                    if (group.ContainsKey("Name"))
                    {
                        deviceGroup.Name = group["Name"];
                    }

                    if (group.ContainsKey("TaskId"))
                    {
                        // ParseHexInt returning UInt32.MaxValue is treated as a failed parse here,
                        // for both offsets and for HcIdentificationValue. TaskId is then narrowed
                        // to ushort.
                        var taskValue = EcXmlUtility.ParseHexInt(group["TaskId"]);
                        if (taskValue == UInt32.MaxValue)
                        {
                            EcEniBuilderConfig.LogError(masterNode, "TaskId not found for Groups[{0}]", cfg.Device.Groups.IndexOf(group));
                            continue;
                        }
                        deviceGroup.TaskId = (ushort)taskValue;
                    }

                    // Both offsets are needed to make a pin group; with only one of them the group
                    // is created without pin settings. Equal offsets collapse into one PdiOffset,
                    // for example 0x100 and 0x100. Offsets 0x100 and 0x200 set separate input and
                    // output offsets.
                    if (group.ContainsKey("PinInputOffset") && group.ContainsKey("PinOutputOffset"))
                    {
                        var pdiInOffSet = EcXmlUtility.ParseHexInt(group["PinInputOffset"]);
                        if (pdiInOffSet == UInt32.MaxValue)
                        {
                            EcEniBuilderConfig.LogError(masterNode, "PinInputOffset not found for Groups[{0}]", cfg.Device.Groups.IndexOf(group));
                            continue;
                        }

                        var pdiOutOffSet = EcXmlUtility.ParseHexInt(group["PinOutputOffset"]);
                        if (pdiOutOffSet == UInt32.MaxValue)
                        {
                            EcEniBuilderConfig.LogError(masterNode, "PinOutputOffset not found for Groups[{0}]", cfg.Device.Groups.IndexOf(group));
                            continue;
                        }

                        deviceGroup.PinGroup = true;

                        if (pdiInOffSet == pdiOutOffSet)
                        {
                            deviceGroup.UseSeparateInOutOffset = false;
                            deviceGroup.PdiOffset = pdiInOffSet;
                        }
                        else
                        {
                            deviceGroup.UseSeparateInOutOffset = true;
                            deviceGroup.PdiInOffset = pdiInOffSet;
                            deviceGroup.PdiOutOffset = pdiOutOffSet;
                        }
                    }

                    if(group.ContainsKey("HcIdentificationValue") )
                    {
                        var hcid = EcXmlUtility.ParseHexInt(group["HcIdentificationValue"]);
                        if (hcid == UInt32.MaxValue)
                        {
                            EcEniBuilderConfig.LogError(masterNode, "HcIdentificationValue not found for Groups[{0}]", cfg.Device.Groups.IndexOf(group));
                            continue;
                        }
                        deviceGroup.HcIdentificationValue = (UInt16)hcid;
                    }

                    // Each accepted group is added and verified before the next group is
                    // processed. A group that was skipped leaves no trace on the device.
                    device.GroupsData.Add(deviceGroup, true);
                    device.VerifyUpdateDependencies();
                }
            }

            //*****************************************************
            // Create SyncUnitPairs
            //*****************************************************
            if (cfg.Device.SyncUnitPairs.Count > 0)
            {
                // A pair needs MsuId and PhysAddr. MsuId values below 1000 pass without a lookup;
                // 1000 and above must equal an existing master sync unit's SyncUnitId. Example: 5
                // passes as is, and 1200 passes only if unit 1200 exists. PhysAddr must equal the
                // address of a slave in device.Slaves. Failures skip the pair.
                foreach (var syncUnitPair in cfg.Device.SyncUnitPairs)
                {
                    //Check if MsuId exists
                    if (!syncUnitPair.ContainsKey("MsuId") || (EcXmlUtility.ParseUint(syncUnitPair["MsuId"]) >= 1000 && device.CyclicTasksData.MasterSyncUnits.All(m => m.SyncUnitId != EcXmlUtility.ParseUint(syncUnitPair["MsuId"]))))
                    {
                        EcEniBuilderConfig.LogError(masterNode, "MsuId not found for SyncUnitPair[{0}]", cfg.Device.SyncUnitPairs.IndexOf(syncUnitPair));
                        continue;
                    }
                    //Check if PhysAddr exits
                    if (!syncUnitPair.ContainsKey("PhysAddr") || device.Slaves.All(s => s.Address != EcXmlUtility.ParseUint(syncUnitPair["PhysAddr"])))
                    {
                        EcEniBuilderConfig.LogError(masterNode, "PhysAddr not found for SyncUnitPair[{0}]", cfg.Device.SyncUnitPairs.IndexOf(syncUnitPair));
                        continue;
                    }

                    //Check if SlaveSu exits if parsed.
                    if(syncUnitPair.ContainsKey("SlaveSu"))
                    {
                        // SlaveSu fails only when it is larger than the slave's sync unit count.
                        // Example: with two sync units, SlaveSu 2 passes and 3 is rejected.
                        var slaveToSlaveDataExisting = device.Slaves.FirstOrDefault(s => s.Address == EcXmlUtility.ParseUint(syncUnitPair["PhysAddr"]));
                        if(slaveToSlaveDataExisting == null || slaveToSlaveDataExisting.PdosData.SyncUnits.Count < EcXmlUtility.ParseUint(syncUnitPair["SlaveSu"]))
                        {
                            EcEniBuilderConfig.LogError(masterNode, "SlaveSu not found for SyncUnitPair[{0}]", cfg.Device.SyncUnitPairs.IndexOf(syncUnitPair));
                            continue;
                        }
                    }

                    // SlaveSu keeps the pair's default when the key is absent. Together with
                    // SlaveAddress it forms the identity that decides which existing pair is
                    // replaced.
                    var newSyncUnitPair = new EcEniDeviceCyclicTasks.SyncUnitPair()
                    {
                        SyncUnit = EcXmlUtility.ParseUint(syncUnitPair["MsuId"]),
                        SlaveAddress = EcXmlUtility.ParseUint(syncUnitPair["PhysAddr"])
                    };

                    //Pase SlaveSu if exists
                    if(syncUnitPair.ContainsKey("SlaveSu"))
                    {
                        newSyncUnitPair.SlaveSu = (int)EcXmlUtility.ParseUint(syncUnitPair["SlaveSu"]);
                    }
                    
                    //Search if pair already exists and remove it
                    foreach(var pair in device.CyclicTasksData.SyncUnitPairs.Where(s => s.SlaveAddress == newSyncUnitPair.SlaveAddress && s.SlaveSu == newSyncUnitPair.SlaveSu).ToList())
                    {
                        // The matches were copied with ToList first, because removing from
                        // SyncUnitPairs while its Where query is enumerated would invalidate the
                        // enumeration. Any earlier pair with the same slave and SlaveSu is
                        // replaced, so the last configured pair wins.
                        device.CyclicTasksData.SyncUnitPairs.Remove(pair);
                    }

                    //Add or update pair with same values
                    device.CyclicTasksData.SyncUnitPairs.Add(newSyncUnitPair);
                }


                // Written back once after all pairs are processed, together with the master sync
                // units that CreateDevice set up.
                device.CyclicTasksData.Write(device.CyclicTasksData.MasterSyncUnits, device.CyclicTasksData.SyncUnitPairs);
            }


            //*****************************************************
            // Create TraceVariables
            //*****************************************************
            if (cfg.Device.TraceVariables.Count > 0)
            {
                // Existing trace variables are cleared, so the configuration replaces them rather
                // than adding to them. Nothing is cleared when the configured list is empty.
                device.TraceData.Variables.Clear();
                foreach (var traceVariable in cfg.Device.TraceVariables)
                {
                    var v = new EcEniDeviceTraceData.Variable();
                    v.Name = traceVariable["Name"];
                    // BitOffset is one past the largest offset so far, not the previous offset
                    // plus its size. Example: three variables of any BitSize get offsets 0, 1 and
                    // 2 in order.
                    v.BitOffset = device.TraceData.Variables.Count > 0 ? device.TraceData.Variables.Max(s => s.BitOffset) + 1 : 0;
                    // Name, BitSize and DataType are read through the indexer, so every trace
                    // variable entry must contain all three keys or a KeyNotFoundException is
                    // thrown.
                    v.BitSize = EcXmlUtility.ParseHexInt(traceVariable["BitSize"]);
                    v.DataType = traceVariable["DataType"];
                    device.TraceData.AddVariable(v);
                }
                device.VerifyUpdateDependencies();
            }

            //*****************************************************
            // Create CopyLinks
            //*****************************************************
            if (cfg.Device.CopyLinks.Count > 0)
            {
                // Each link copies a trace variable into a destination slave. Unreadable or
                // invalid keys skip only that link. ReadValueAsHexInt reports its own problems
                // before continue.
                foreach (var copyLink in masterNode.CopyLinks)
                {
                    uint traceVarIdx;
                    if (!EcEniBuilderConfig.ReadValueAsHexInt(masterNode, copyLink, "CopyLinks", "TraceVariableIdx", false, out traceVarIdx))
                    {
                        continue;
                    }

                    // TraceVariableIdx is a zero-based position in the trace list built above;
                    // with three variables only 0 to 2 pass. Links are processed only when at
                    // least one CopyLinks entry exists.
                    if (traceVarIdx >= device.TraceData.Variables.Count)
                    {
                        EcEniBuilderConfig.LogError(masterNode, "TraceVariable is invalid for CopyLink[{0}]", masterNode.CopyLinks.IndexOf(copyLink));
                        continue;
                    }

                    var srcTraceVar = device.TraceData.Variables[(int)traceVarIdx];

                    uint physAddr;
                    if (!EcEniBuilderConfig.ReadValueAsHexInt(masterNode, copyLink, "CopyLinks", "DstPhysAddr", false, out physAddr))
                    {
                        continue;
                    }

                    var dstSlave = device.Slaves.FirstOrDefault(s => s.Address == physAddr);
                    if (dstSlave == null)
                    {
                        EcEniBuilderConfig.LogError(masterNode, "DstPhysAddr is invalid for CopyLink[{0}]", masterNode.CopyLinks.IndexOf(copyLink));
                        continue;
                    }

                    // The source PdoInfo carries the trace variable index as its PdoIndex. The
                    // destination comes from the Dst-prefixed keys read by ParseCopyLinkAsPdoInfo,
                    // where DstPdoIndex is required.
                    var srcPdo = new EcEniDeviceSlaveToSlave.PdoInfo
                                 {
                                     PdoIndex = traceVarIdx
                                 };

                    var dstPdo = ParseCopyLinkAsPdoInfo(masterNode, copyLink, "Dst");
                    if (dstPdo == null)
                    {
                        EcEniBuilderConfig.LogError(masterNode, "PdoInfo is invalid for CopyLink[{0}]", masterNode.CopyLinks.IndexOf(copyLink));
                        continue;
                    }

                    // The source slave is device.RootSlave. The link uses the trace variable's
                    // BitSize and an in-cycle flag of true.
                    device.SlaveToSlaveData.ApplyLinkWithPdoInfo2(device.RootSlave, dstSlave, srcPdo, dstPdo, srcTraceVar.BitSize, true);
                }
            }


            device.VerifyUpdateDependencies();
            EcEniSlave invalidSlave;
            string errorMessage;
            // The final check over the whole topology. The failing slave's address and the
            // engine's message are logged and null is returned, even though all earlier changes
            // are already on EniFile.Device.
            if (!device.VerifyValidTopology(out invalidSlave, out errorMessage))
            {

                EcEniBuilderConfig.LogError($"Invalid topology from SubDevice '{invalidSlave.Address}' ({errorMessage}).");
                return null;
            }

            return device;
        }

        /// <summary>
        /// Generate ENI file
        /// </summary>
        /// <param name="cfg"></param>
        /// <param name="ignoreRevision"></param>
        /// <returns></returns>
        public bool GenerateEni(EcEniBuilderConfig cfg, bool ignoreRevision)
        {
            // The ENI is written only when the device build fully succeeded. The target name comes
            // from cfg.EniFileName, and the device's GenerateEni result is returned as is.
            var device = this.GenerateEniDevice(cfg, ignoreRevision);
            if(device == null)
            {
                return false;
            }

            return device.GenerateEni(cfg.EniFileName);
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Needs the handler that receives forwarded log text. The handler is stored by
        /// JetSymLogger and called on every entry that passes that logger's level.
        /// </summary>
        protected void InitLogger(Action<TraceLevel, string> msgHandler)
        {

            // Any exception in this block is only written to Trace, so Logger can stay unset. The
            // start message below is logged through LogManager.GlobalLogger in every case.
            try
            {
                //init logger
                var logFileName = EcEniFile.GlobalIoManager.GetLogFileName();

                var logDir = Path.GetDirectoryName(logFileName);

                // An existing log file is deleted so each run writes a new file. The directory is
                // checked only when no file exists, because an existing file implies the directory
                // exists.
                if (File.Exists(logFileName))
                {
                    File.Delete(logFileName);
                }
                else if (!Directory.Exists(logDir))
                {
                    Directory.CreateDirectory(logDir);
                }

                //Log manager
                this.Logger = new LogManager();
                // The file logger and the handler logger each get their own level, EDebug and
                // EInfo, and both are registered on the same manager.
                _fileLogger = new FileLogger(logFileName, false);
                _fileLogger.SetLogLevel(LogLevel.EDebug);
                this.Logger.RegisterLogger(_fileLogger);
                _jetSymLogger = new JetSymLogger(msgHandler);
                _jetSymLogger.SetLogLevel(LogLevel.EInfo);
                this.Logger.RegisterLogger(_jetSymLogger);


            }
            catch (Exception ex)
            {

                Trace.WriteLine(ex);

            }
            var jetSymVersion = Version.Parse("6.1.1.11993");
            // Goes through the global logger rather than this.Logger. ToString(3) keeps three
            // parts of the parsed tool version, which is logged next to the engine's assembly
            // version.
            LogManager.GlobalLogger.LogMsg(LogLevel.EInfo , string.Format("JetSym v{0} - ENIEngine v{1} - generating ENI file", jetSymVersion.ToString(3), EcEniEngineDefaults.AssemblyVersionString));
        }

        public void UnregisterLogger()
        {
            // Removes exactly the two instances that InitLogger registered; Logger must already
            // exist.
            this.Logger.UnregisterLogger(_fileLogger);
            this.Logger.UnregisterLogger(_jetSymLogger);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Applies one node's configuration in a fixed order and stops at the first step that
        /// returns false. DC comes first, then MDP modules, which come before the PDO, entry and
        /// init-command steps that relocate SlotNr-based indices through the slot and module pairs.
        /// Within each step, removals run before additions, and edits run last.
        /// </summary>
        private bool ConfigureSlave(EcEbiSlave slaveNode, EcEniSlave slave)
        {
            //Distributed clocks
            if (slaveNode.DcInfo != null)
            {
                // DC settings need the EDc feature; a node with DcInfo on a slave without it
                // fails.
                if (!slave.IsSupported(EcEniSlave.EFeature.EDc))
                {
                    EcEniBuilderConfig.LogError(slaveNode, "No DC or DC operation modes available.");
                    return false;
                }

                // OverwriteMode always targets the op mode named "UserDefined". Otherwise the mode
                // named by OperationMode is used as it is, and a missing mode fails the slave.
                var operationModeId = slaveNode.DcInfo.OverwriteMode ? "UserDefined" : slaveNode.DcInfo.OperationMode;
                var opMode = slave.DcData.OpModes.FirstOrDefault(mode => mode.Name == operationModeId);
                if (opMode == null)
                {
                    EcEniBuilderConfig.LogError(slaveNode, "No DC operation mode with ID '" + operationModeId + "' found. Using default operation mode!");
                    return false;
                }

                // Before the configured times are applied, the UserDefined entry takes the
                // description, latch flags and SM list from the mode named in OperationMode. All
                // four Factor fields are set to null.
                if (slaveNode.DcInfo.OverwriteMode)
                {
                    var oldOpMode = slave.DcData.OpModes.FirstOrDefault(o => o.Name.Equals(slaveNode.DcInfo.OperationMode));
                    if (oldOpMode != null)
                    {
                        UpdateUserDefinedOpMode(oldOpMode, opMode);
                    }

                    opMode.IsUserDefined = true;

                    opMode.Name = "UserDefined";

                    opMode.CycleTimeSync0 = slaveNode.DcInfo.CycleTimeSync0;
                    opMode.FactorCycleTimeSync0 = null;

                    opMode.ShiftTimeSync0 = slaveNode.DcInfo.ShiftTimeSync0;
                    opMode.FactorShiftTimeSync0 = null;

                    opMode.CycleTimeSync1 = slaveNode.DcInfo.CycleTimeSync1;
                    opMode.FactorCycleTimeSync1 = null;

                    opMode.ShiftTimeSync1 = slaveNode.DcInfo.ShiftTimeSync1;
                    opMode.FactorShiftTimeSync1 = null;
                    

                    // Each sync signal is enabled by a non-zero cycle time, and SyncOut is enabled
                    // when either one is. Example: Sync0 at 1000 and Sync1 at 0 enable Sync0 and
                    // SyncOut only.
                    opMode.RegHelper.Sync0Enabled = slaveNode.DcInfo.CycleTimeSync0 != 0;
                    opMode.RegHelper.Sync1Enabled = slaveNode.DcInfo.CycleTimeSync1 != 0;
                    opMode.RegHelper.SyncOutEnabled = opMode.RegHelper.Sync0Enabled || opMode.RegHelper.Sync1Enabled;
                }

                // The chosen mode becomes the slave's DC op mode and is written back before
                // dependencies are verified, so the MDP and PDO steps start from the updated DC
                // state.
                slave.DcData.Settings.OpMode = opMode;
                slave.DcData.Write(slave.DcData.Settings);

                slave.Device.VerifyUpdateDependencies();
            }

            //Mdp List
            if (!ParseMdpList(slave, slaveNode))
            {
                return false;
            }

            //Device specific parameters
            if (!ParseTypeSpecificParameters(slave, slaveNode))
            {
                return false;
            }

            if (!ParsePdoList(slave, slaveNode))
            {
                return false;
            }

            //Pdo Entry list
            if (!ParsePdoEntryList(slave, slaveNode))
            {
                return false;
            }            
            //Alias variable list
            if (!ParseAliasVariablesList(slave, slaveNode))
            {
                return false;
            }

            //Exclude Pdo list
            if (!ParseExcludePdoList(slave, slaveNode))
            {
                return false;
            }

            if (!ParseInitCmdList(slave, slaveNode))
            {
                return false;
            }

            if (!ParseSoeInitCmdList(slave, slaveNode))
            {
                return false;
            }

            if (!ParseCopyLinkList(slave, slaveNode))
            {
                return false;
            }

            if (!ParseEoeParameters(slave, slaveNode))
            {
                return false;
            }

            if (!ParseSettingsParameters(slave, slaveNode))
            {
                return false;
            }

            return true;

        }

        /// <summary>
        /// Update user defined values in destination object
        /// </summary>
        private static void UpdateUserDefinedOpMode(EcEniSlaveDc.OpModeEntry src, EcEniSlaveDc.OpModeEntry dst)
        {
            // Only the description, the two latch flags and the SM list are carried over; the
            // caller sets the sync times afterwards. A null source SM list leaves dst's list as it
            // was. Otherwise dst gets a new list object holding src's elements, so adding to or
            // removing from either list does not change the other.
            dst.Description = src.Description;
            dst.RegHelper.Latch0Enabled = src.RegHelper.Latch0Enabled;
            dst.RegHelper.Latch1Enabled = src.RegHelper.Latch1Enabled;

            
            if(src.SmList != null)
            {
                dst.SmList = new List<EcEniSlaveDc.Sm>();
                foreach (var sr in src.SmList)
                {
                    dst.SmList.Add(sr);
                }
            }

        }

        /// <summary>
        /// Despite the list names, DataToAdd entries unassign a PDO and DataToRemove entries assign
        /// it again. Indices are relocated through GeneratePdoIndex for MDP slots.
        /// </summary>
        private bool ParseExcludePdoList(EcEniSlave slave, EcEbiSlave slaveNode)
        {
            //Add exlude Pdos first
            int i = 0;
            // The entry index passed to GeneratePdoIndex is 0, so only the PDO index is relocated
            // and the dummy stays 0.
            foreach (var excludePdo in slaveNode.ExcludePdos.DataToAdd)
            {
                uint excludePdoIndex;
                if (!EcEniBuilderConfig.ReadValueAsHexInt(slaveNode, excludePdo, "ExcludePdo/Add", "Index", false, out excludePdoIndex))
                {
                    return false;
                }

                uint ignoreSubindex = 0;
                if (!GeneratePdoIndex(excludePdo, "ExcludePdo/Add", i, slave, slaveNode, ref excludePdoIndex, ref ignoreSubindex))
                {
                    return false;
                }

                var pdo = slave.PdosData.Pdos.FirstOrDefault(p => p.Index == excludePdoIndex);
                if (pdo == null)
                {
                    if (ReportErrorOrWarning(slaveNode, "Pdo not found for ExcludePdo/Add/Entry[{0}]", i))
                    {
                        return false;
                    }
                    // Skipped entries still advance i, which indexes error messages by list
                    // position and makes the verification below run whenever the loop got through
                    // any entry.
                    i++;
                    continue;
                }

                slave.PdosData.ChangeAssignment(pdo, false);
                i++;
            }
            if (i > 0)
            {
                slave.Device.VerifyUpdateDependencies();
            }

            //Remove exlude Pdos
            i = 0;
            // Reassigns each PDO to a sync manager. The SyncManager key is optional and gives the
            // target's position in SyncManagers directly.
            foreach (var excludePdo in slaveNode.ExcludePdos.DataToRemove)
            {
                uint excludePdoIndex;
                if (!EcEniBuilderConfig.ReadValueAsHexInt(slaveNode, excludePdo, "ExcludePdo/Remove", "Index", false, out excludePdoIndex))
                {
                    return false;
                }

                uint ignoreSubindex = 0;
                if (!GeneratePdoIndex(excludePdo, "ExcludePdo/Remove", i, slave, slaveNode, ref excludePdoIndex, ref ignoreSubindex))
                {
                    return false;
                }

                uint? syncManager = null;
                uint syncManagerTmp;
                if (EcEniBuilderConfig.ReadValueAsHexInt(slaveNode, excludePdo,"ExcludePdo/Remove","SyncManager",true, out syncManagerTmp))
                {
                    syncManager = syncManagerTmp;
                }

                var pdo = slave.PdosData.Pdos.FirstOrDefault(p => p.Index == excludePdoIndex);
                if (pdo == null)
                {
                    if (ReportErrorOrWarning(slaveNode, "Pdo not found for ExcludePdo/Remove/Entry[{0}]", i))
                    {
                        return false;
                    }

                    i++;
                    continue;
                }

                // Without SyncManager, the first manager whose type matches the PDO's direction is
                // used: Output for output PDOs, Input for the rest. Example: an output PDO with
                // the first Output-type manager at position 2 is assigned to 2.
                if (!syncManager.HasValue)
                {
                    // A slave with no SyncManagers list fails the step without a log entry.
                    if (slave.PdosData.SyncManagers == null)
                    {
                        return false;
                    }

                    var sm = slave.PdosData.SyncManagers.FirstOrDefault(s => s.Type == (pdo.IsOutput ? EcEniSlavePdo.SyncManager.ManagerType.Output : EcEniSlavePdo.SyncManager.ManagerType.Input));
                    if (sm == null)
                    {
                        EcEniBuilderConfig.LogError(slaveNode, "SyncManager not found for ExcludePdo/Remove/Entry[{0}]", i);
                        return false;
                    }
                    syncManager = (uint)slave.PdosData.SyncManagers.IndexOf(sm);
                }
                

                if (!slave.PdosData.ChangeAssignment(pdo, syncManager))
                {
                    EcEniBuilderConfig.LogError(slaveNode, "Change PDO assignment failed for ExcludePdo/Remove/Entry[{0}]", i);
                    return false;
                }
                i++;
            }

            if (i > 0)
            {
                slave.Device.VerifyUpdateDependencies();
            }

            return true;
        }

        /// <summary>
        /// The order is remove, add, edit, then the optional sort. Verification follows each list
        /// that processed entries. Remove and Add use Index as given; only Edit relocates it
        /// through GeneratePdoIndex.
        /// </summary>
        private bool ParsePdoList(EcEniSlave slave, EcEbiSlave slaveNode)
        {
            var mdpActive = slave.IsSupported(EcEniSlave.EFeature.EMdp);

            //Remove Pdos first
            int i = 0;
            foreach (var pdo in slaveNode.Pdos.DataToRemove)
            {
                uint pdoIndex;
                if (!EcEniBuilderConfig.ReadValueAsHexInt(slaveNode, pdo, "Pdo/Remove", "Index", false, out pdoIndex))
                {
                    return false;
                }

                var slavePdo = slave.PdosData.Pdos.FirstOrDefault(p => p.Index == pdoIndex);

                // With MDP active, PDOs generated from modules cannot be removed here and fail the
                // slave. The MDP check comes before the not-found check.
                if (slavePdo != null && slavePdo.MdpGenerated && mdpActive)
                {
                    EcEniBuilderConfig.LogError(slaveNode, "Pdo is generated from MDP for Pdo/Remove[{0}]", i);
                    return false;
                }

                if (slavePdo == null)
                {
                    if (ReportErrorOrWarning(slaveNode, "Pdo not found for Pdo/Remove[{0}]", i))
                    {
                        return false;
                    }
                    i++;
                    continue;
                }

                slave.PdosData.Delete(slavePdo);
                i++;
            }
            if (i > 0)
            {
                slave.Device.VerifyUpdateDependencies();
            }

            //Add Pdos
            i = 0;
            foreach (var pdo in slaveNode.Pdos.DataToAdd)
            {
                uint pdoIndex;
                if (!EcEniBuilderConfig.ReadValueAsHexInt(slaveNode, pdo, "Pdo/Add", "Index", false, out pdoIndex))
                {
                    return false;
                }

                string pdoName;
                if (!EcEniBuilderConfig.ReadValue(slaveNode, pdo, "Pdo/Add", "Name", false, out pdoName))
                {
                    return false;
                }

                string type;
                if (!EcEniBuilderConfig.ReadValue(slaveNode, pdo, "Pdo/Add", "Type", false, out type))
                {
                    return false;
                }

                // Type "Rx" makes an output PDO; any other text, "Tx" included, makes an input
                // PDO. Index, Name and Type are all required.
                var newPdo = new EcEniSlavePdo.Pdo()
                            {
                                Index = pdoIndex,
                                Name = pdoName,
                                IsOutput = type.Equals("Rx")
                            };
                // The new PDO is added in its direction and then assigned straight away with
                // ChangeAssignment(newPdo, true).
                slave.PdosData.Add(newPdo, null, null, newPdo.IsOutput);
                slave.PdosData.ChangeAssignment(newPdo, true);
                i++;
            }
            if (i > 0)
            {
                slave.Device.VerifyUpdateDependencies();
            }

            //Edit Pdos
            i = 0;
            foreach (var pdo in slaveNode.Pdos.DataToEdit)
            {
                uint pdoIndex;
                if (!EcEniBuilderConfig.ReadValueAsHexInt(slaveNode, pdo, "Pdo/Edit", "Index", false, out pdoIndex))
                {
                    return false;
                }

                uint ignoreSubIndex = 0;
                if (!GeneratePdoIndex(pdo, "Pdo/Edit", i, slave, slaveNode, ref pdoIndex, ref ignoreSubIndex))
                {
                    return false;
                }

                string type;
                if (!EcEniBuilderConfig.ReadValue(slaveNode, pdo, "Pdo/Edit", "Type", false, out type))
                {
                    return false;
                }

                string pdoName;
                if (!EcEniBuilderConfig.ReadValue(slaveNode, pdo, "Pdo/Edit", "Name", false, out pdoName))
                {
                    return false;
                }

                // Edit searches by direction: "Tx" searches InputPdos and any other type searches
                // OutputPdos. An index that exists only in the other direction counts as not
                // found.
                var slavePdo = (type.Equals("Tx") ? slave.PdosData.InputPdos : slave.PdosData.OutputPdos).FirstOrDefault(p => p.Index == pdoIndex);
                if (slavePdo == null)
                {
                    if (ReportErrorOrWarning(slaveNode, "Pdo not found for Pdo/Edit[{0}]", i))
                    {
                        return false;
                    }
                    i++;
                    continue;
                }

                slavePdo.Name = pdoName;

                slave.PdosData.Write(slavePdo);
                i++;
            }
            if (i > 0)
            {
                slave.Device.VerifyUpdateDependencies();
            }

            //Sort Pdo list
            bool sorting;

            // Sorting is optional. When it is true, the list is sorted twice, with Sort(true) and
            // then Sort(false).
            if (EcEniBuilderConfig.ReadValueAsBoolean(slaveNode, slaveNode.Pdos.Settings, "Pdo", "Sorting", true, out sorting))
            {
                if (sorting)
                {
                    slave.PdosData.Sort(true);
                    slave.PdosData.Sort(false);
                }
            }
            
            return true;
        }

        /// <summary>
        /// Translates a module-relative PDO index, and an entry index when it is non-zero, into the
        /// slave's indices for the slot named by SlotNr. It returns true with both refs untouched
        /// when the slave lacks MDP, has no MDP gateway, or the entry has no SlotNr, so plain
        /// indices pass through. A SlotNr without a matching slot fails.
        /// </summary>
        private bool GeneratePdoIndex(Dictionary<string, string> dictionary, string tag, int i, EcEniSlave slave, EcEbiSlave slaveNode, ref uint pdoIndex, ref uint pdoEntryIndex, bool pdoEntryIsOptional = false)
        {
            if (!slave.IsSupported(EcEniSlave.EFeature.EMdp))
            {
                return true;
            }

            var mdpDataMasterTerminal = slave.Gateways.GetByType(EcEniGateway.EGatewayType.EMdp) as EcEniGatewayMdp;
            if (mdpDataMasterTerminal == null)
            {
                return true;
            }

            uint mdpSlotNr;
            if (!EcEniBuilderConfig.ReadValueAsHexInt(slaveNode, dictionary, tag, "SlotNr", true, out mdpSlotNr))
            {
                return true;
            }

            var slotModule = mdpDataMasterTerminal.SlotModulePairs.FirstOrDefault(s => s.Slot.Nr == mdpSlotNr);
            if (slotModule == null)
            {
                EcEniBuilderConfig.LogError(slaveNode, "Slot not found for {0}[{1}]", tag, i);
                return false;
            }

            // A relocated result of 0 means the module does not define this PDO index, and the
            // entry fails.
            var tmpPdoIndex = EcEniGatewayMdp.RelocatePdoIndex(slotModule.Slot, slotModule.ModuleEntry, pdoIndex);
            if (tmpPdoIndex == 0)
            {
                EcEniBuilderConfig.LogError(slaveNode, "Pdo index not found for {0}[{1}]", tag, i);
                return false;
            }

            // Entry index 0 means no entry was requested, so callers pass 0 when only the PDO
            // index matters. With pdoEntryIsOptional, an unresolved entry index keeps its
            // configured value while the PDO index is still relocated.
            UInt32 pdoEntryIdx = 0;
            if (pdoEntryIndex > 0)
            {
                pdoEntryIdx = EcEniGatewayMdp.RelocatePdoEntryIndex(slotModule.Slot, slotModule.ModuleEntry, pdoIndex, pdoEntryIndex);
                if (pdoEntryIdx == 0)
                {
                    if (!pdoEntryIsOptional)
                    {
                        EcEniBuilderConfig.LogError(slaveNode, "PdoEntry index not found for {0}[{1}]", tag, i);
                        return false;
                    }
                    else
                    {
                        //PdoEntry index not found in slot. Allow optional entries to preserve index.
                        pdoEntryIdx = pdoEntryIndex;
                    }
                }
            }

            // Both refs are written only after every lookup succeeded, so a failure leaves the
            // caller's values unchanged.
            pdoIndex = tmpPdoIndex;
            pdoEntryIndex = pdoEntryIdx;

            return true;
        }

        /// <summary>
        /// The order is remove, add, edit. Each change copies the PDO's entries into a list,
        /// changes that list and writes it back through PdosData.Write together with the PDO.
        /// PdoIndex, Index and SubIndex are required in every list, and all three lists relocate
        /// indices through GeneratePdoIndex.
        /// </summary>
        private bool ParsePdoEntryList(EcEniSlave slave, EcEbiSlave slaveNode)
        {
            //Remove PDO entries first
            int i = 0;
            foreach (var pdoEntry in slaveNode.PdoEntries.DataToRemove)
            {
                uint pdoIndex;
                if (!EcEniBuilderConfig.ReadValueAsHexInt(slaveNode, pdoEntry, "PdoEntry/Remove", "PdoIndex", false, out pdoIndex))
                {
                    return false;
                }

                uint pdoEntryIndex;
                if (!EcEniBuilderConfig.ReadValueAsHexInt(slaveNode, pdoEntry, "PdoEntry/Remove", "Index", false, out pdoEntryIndex))
                {
                    return false;
                }

                if (!GeneratePdoIndex(pdoEntry, "PdoEntry/Remove", i, slave, slaveNode, ref pdoIndex, ref pdoEntryIndex))
                {
                    return false;
                }

                uint pdoEntrySubIndex;
                if (!EcEniBuilderConfig.ReadValueAsHexInt(slaveNode, pdoEntry, "PdoEntry/Remove", "SubIndex", false, out pdoEntrySubIndex))
                {
                    return false;
                }

                var slavePdo = slave.PdosData.Pdos.FirstOrDefault(p => p.Index == pdoIndex);
                if (slavePdo == null)
                {
                    if (ReportErrorOrWarning(slaveNode, "Pdo not found for PdoEntry/Remove/Entry[{0}]", i))
                    {
                        return false;
                    }
                    i++;
                    continue;
                }

                // An existing entry without a Subindex matches a configured SubIndex of 0.
                var slavePdoEntry = slavePdo.PdoEntries.FirstOrDefault(e => e.Index == pdoEntryIndex && (e.Subindex ?? 0) == pdoEntrySubIndex);
                if (slavePdoEntry == null)
                {
                    if (ReportErrorOrWarning(slaveNode, "PdoEntry not found for PdoEntry/Remove[{0}]", i))
                    {
                        return false;
                    }

                    i++;
                    continue;
                }

                List<EcEniSlavePdo.PdoEntry> pdoEntries = slavePdo.PdoEntries.ToList();
                pdoEntries.Remove(slavePdoEntry);

                slave.PdosData.Write(slavePdo, null, pdoEntries);
                // Verification runs after every single removal and once more after the loop.
                slave.Device.VerifyUpdateDependencies();
                i++;
            }
            if (i > 0)
            {
                slave.Device.VerifyUpdateDependencies();
            }

            //Add PDO entries
            i = 0;
            foreach (var pdoEntry in slaveNode.PdoEntries.DataToAdd)
            {
                uint pdoIndex;
                if (!EcEniBuilderConfig.ReadValueAsHexInt(slaveNode, pdoEntry, "PdoEntry/Add", "PdoIndex", false, out pdoIndex))
                {
                    return false;
                }

                string pdoEntryEntryName;
                if (!EcEniBuilderConfig.ReadValue(slaveNode, pdoEntry, "PdoEntry/Add", "Name", false, out pdoEntryEntryName))
                {
                    return false;
                }

                string comment;
                EcEniBuilderConfig.ReadValue(slaveNode, pdoEntry, "PdoEntry/Add", "Comment", true, out comment);

                uint pdoEntryEntryIndex;
                if (!EcEniBuilderConfig.ReadValueAsHexInt(slaveNode, pdoEntry, "PdoEntry/Add", "Index", false, out pdoEntryEntryIndex))
                {
                    return false;
                }

                // Passing true means an entry index that the module does not define keeps its
                // configured value instead of failing the add.
                if (!GeneratePdoIndex(pdoEntry, "PdoEntry/Add", i, slave, slaveNode, ref pdoIndex, ref pdoEntryEntryIndex, true))
                {
                    return false;
                }

                uint pdoEntryEntrySubIndex;
                if (!EcEniBuilderConfig.ReadValueAsHexInt(slaveNode, pdoEntry, "PdoEntry/Add", "SubIndex", false, out pdoEntryEntrySubIndex))
                {
                    return false;
                }

                string pdoEntryEntryDataType;
                if (!EcEniBuilderConfig.ReadValue(slaveNode, pdoEntry, "PdoEntry/Add", "DataType", false, out pdoEntryEntryDataType))
                {
                    return false;
                }

                uint pdoEntryEntryBitLen;
                if (!EcEniBuilderConfig.ReadValueAsHexInt(slaveNode, pdoEntry, "PdoEntry/Add", "Size", false, out pdoEntryEntryBitLen))
                {
                    return false;
                }

                var newPdoEntry = new EcEniSlavePdo.PdoEntry()
                                    {
                                        Index = pdoEntryEntryIndex,
                                        Subindex = pdoEntryEntrySubIndex,
                                        BitLen = pdoEntryEntryBitLen,
                                        Name = pdoEntryEntryName,
                                        Datatype = pdoEntryEntryDataType
                                    };
                if (!string.IsNullOrEmpty(comment))
                {
                    newPdoEntry.Comment = comment;
                }

                // A Name and a DataType that are both "-" are stored as null; a single "-" on its
                // own is kept as text.
                if (newPdoEntry.Name.Equals("-") && newPdoEntry.Datatype.Equals("-"))
                {
                    newPdoEntry.Name = null;
                    newPdoEntry.Datatype = null;
                }

                var slavePdo = slave.PdosData.Pdos.FirstOrDefault(p => p.Index == pdoIndex);
                if (slavePdo == null)
                {
                    if (ReportErrorOrWarning(slaveNode, "Pdo not found for PdoEntry/Add/Entry[{0}]", i))
                    {
                        return false;
                    }
                    i++;
                    continue;
                }

                List<EcEniSlavePdo.PdoEntry> pdoEntries = slavePdo.PdoEntries.ToList();
                pdoEntries.Add(newPdoEntry);

                slave.PdosData.Write(slavePdo, null, pdoEntries);
                slave.Device.VerifyUpdateDependencies();

                i++;
            }
            if (i > 0)
            {
                slave.Device.VerifyUpdateDependencies();
            }

            //Edit PDO entries
            i = 0;
            foreach (var pdoEntry in slaveNode.PdoEntries.DataToEdit)
            {
                uint pdoIndex;
                if (!EcEniBuilderConfig.ReadValueAsHexInt(slaveNode, pdoEntry, "PdoEntry/Edit", "PdoIndex", false, out pdoIndex))
                {
                    return false;
                }

                uint pdoEntryIndex;
                if (!EcEniBuilderConfig.ReadValueAsHexInt(slaveNode, pdoEntry, "PdoEntry/Edit", "Index", false, out pdoEntryIndex))
                {
                    return false;
                }

                if (!GeneratePdoIndex(pdoEntry, "PdoEntry/Edit", i, slave, slaveNode, ref pdoIndex, ref pdoEntryIndex))
                {
                    return false;
                }

                uint pdoEntryEntrySubIndex;
                if (!EcEniBuilderConfig.ReadValueAsHexInt(slaveNode, pdoEntry, "PdoEntry/Edit", "SubIndex", false, out pdoEntryEntrySubIndex))
                {
                    return false;
                }

                string pdoEntryEntryName;
                if (!EcEniBuilderConfig.ReadValue(slaveNode, pdoEntry, "PdoEntry/Edit", "Name", false, out pdoEntryEntryName))
                {
                    return false;
                }

                string comment;
                EcEniBuilderConfig.ReadValue(slaveNode, pdoEntry, "PdoEntry/Edit", "Comment", true, out comment);

                var slavePdo = slave.PdosData.Pdos.FirstOrDefault(p => p.Index == pdoIndex);
                if (slavePdo == null)
                {
                    if (ReportErrorOrWarning(slaveNode, "Pdo not found for PdoEntry/Edit/Entry[{0}]", i))
                    {
                        return false;
                    }
                    i++;
                    continue;
                }

                List<EcEniSlavePdo.PdoEntry> pdoEntries = slavePdo.PdoEntries.ToList();

                var slavePdoEntry = pdoEntries.FirstOrDefault(e => e.Index == pdoEntryIndex && (e.Subindex ?? 0) == pdoEntryEntrySubIndex);
                if (slavePdoEntry == null)
                {
                    if (ReportErrorOrWarning(slaveNode, "PdoEntry not found for PdoEntry/Edit/Entry[{0}]", i))
                    {
                        return false;
                    }
                    i++;
                    continue;
                }

                // Only Name changes, plus Comment when it is non-empty; an empty Comment keeps the
                // existing one. SubIndex takes part only in finding the entry.
                slavePdoEntry.Name = pdoEntryEntryName;
                if (!string.IsNullOrEmpty(comment))
                {
                    slavePdoEntry.Comment = comment;
                }

                slave.PdosData.Write(slavePdo, null, pdoEntries);
                i++;
            }
            if (i > 0)
            {
                slave.Device.VerifyUpdateDependencies();
            }

            return true;
        }

        /// <summary>
        /// Every key except DataType is required. No lookup on the slave or index relocation
        /// happens here; AddAlias receives the raw values, and a missing DataType is passed as
        /// null.
        /// </summary>
        private bool ParseAliasVariablesList(EcEniSlave slave, EcEbiSlave slaveNode)
        {
            int i = 0;
            foreach (var pdoEntry in slaveNode.AliasVariables.DataToAdd)
            {
                uint pdoIndex;
                if (!EcEniBuilderConfig.ReadValueAsHexInt(slaveNode, pdoEntry, "AliasVariables/Add", "PdoIndex", false, out pdoIndex))
                {
                    return false;
                }

                uint pdoEntryIndex;
                if (!EcEniBuilderConfig.ReadValueAsHexInt(slaveNode, pdoEntry, "AliasVariables/Add", "PdoEntryIndex", false, out pdoEntryIndex))
                {
                    return false;
                }

                uint pdoEntrySubIndex;
                if (!EcEniBuilderConfig.ReadValueAsHexInt(slaveNode, pdoEntry, "AliasVariables/Add", "PdoEntrySubIndex", false, out pdoEntrySubIndex))
                {
                    return false;
                }

                string direction;
                if (!EcEniBuilderConfig.ReadValue(slaveNode, pdoEntry, "AliasVariables/Add", "Direction", false, out direction))
                {
                    return false;
                }

                // Only the exact text "Input" gives an input alias; "Output" or any other text is
                // treated as output.
                var isOutput = direction != "Input";

                uint aliasOffset;
                if (!EcEniBuilderConfig.ReadValueAsHexInt(slaveNode, pdoEntry, "AliasVariables/Add", "Offset", false, out aliasOffset))
                {
                    return false;
                }

                string aliasName;
                if (!EcEniBuilderConfig.ReadValue(slaveNode, pdoEntry, "AliasVariables/Add", "Name", false, out aliasName))
                {
                    return false;
                }

                uint size;
                if (!EcEniBuilderConfig.ReadValueAsHexInt(slaveNode, pdoEntry, "AliasVariables/Add", "Size", false, out size))
                {
                    return false;
                }

                string dataType;
                if (!EcEniBuilderConfig.ReadValue(slaveNode, pdoEntry, "AliasVariables/Add", "DataType", true, out dataType))
                {
                    dataType = null;
                }

                slave.VariablesData.AddAlias(pdoIndex, pdoEntryIndex, pdoEntrySubIndex, isOutput, aliasOffset, aliasName, dataType, size);

                i++;
            }
            if (i > 0)
            {
                slave.Device.VerifyUpdateDependencies();
            }

            return true;
        }

        /// <summary>
        /// Runs only for slaves with MDP support and an MDP gateway. It returns false only when a
        /// required SlotNr, ModuleIdent or Name cannot be read. Slot and module problems log errors
        /// but processing continues, so such an entry does not fail the slave. The parameter named
        /// device is the slave.
        /// </summary>
        private bool ParseMdpList(EcEniSlave device, EcEbiSlave slaveNode)
        {
            if (!device.IsSupported(EcEniSlave.EFeature.EMdp))
            {
                return true;
            }

            var mdpDataMasterTerminal = device.Gateways.GetByType(EcEniGateway.EGatewayType.EMdp) as EcEniGatewayMdp;
            if (mdpDataMasterTerminal == null)
            {
                return true;
            }

            //Remove modules first
            uint i = 0;
            foreach (var mdpModule in slaveNode.Mdp.DataToRemove)
            {
                uint mdpSlotNr;
                if (!EcEniBuilderConfig.ReadValueAsHexInt(slaveNode, mdpModule, "Mdp/Remove", "SlotNr", false, out mdpSlotNr))
                {
                    return false;
                }

                bool success = false;
                // A SlotModulePairs entry with the same number must exist. FindSlot then supplies
                // the slot object that ClearSlot receives, and a null from FindSlot counts as not
                // found.
                foreach (var slotModule in mdpDataMasterTerminal.SlotModulePairs)
                {
                    if (slotModule.Slot.Nr != mdpSlotNr)
                    {
                        continue;
                    }

                    EcEniGatewayMdp.Slot slotToClear = mdpDataMasterTerminal.FindSlot(mdpSlotNr);

                    if (null == slotToClear)
                    {
                        break;
                    }

                    mdpDataMasterTerminal.ClearSlot(slotToClear);
                    success = true;
                    break;
                }

                if (!success)
                {
                    EcEniBuilderConfig.LogError(slaveNode, "Slot number not found for Mdp/Remove[{0}]", i);

                }
                i++;
            }
            if (i > 0)
            {
                device.Device.VerifyUpdateDependencies();
            }

            //Add modules
            i = 0;
            foreach (var mdpModule in slaveNode.Mdp.DataToAdd)
            {
                uint mdpSlotNr;
                if (!EcEniBuilderConfig.ReadValueAsHexInt(slaveNode, mdpModule, "Mdp/Add", "SlotNr", false, out mdpSlotNr))
                {
                    return false;
                }

                uint mdpModuleIdent;
                // ModuleIdent is read with ReadValueAsHexIntB, unlike the other hex keys in this
                // class.
                if (!EcEniBuilderConfig.ReadValueAsHexIntB(slaveNode, mdpModule, "Mdp/Add", "ModuleIdent", false, out mdpModuleIdent))
                {
                    return false;
                }

                string name;
                if (!EcEniBuilderConfig.ReadValue(slaveNode, mdpModule, "Mdp/Add", "Name", true, out name))
                {
                    name = "";
                }

                EcEniGatewayMdp.Slot slot = mdpDataMasterTerminal.FindSlot(mdpSlotNr);
                EcEniGatewayMdp.ModuleEntry module = mdpDataMasterTerminal.FindModuleEntry(mdpModuleIdent);
                // A module is applied only when the slot exists, is empty and the ident is known.
                // The error branches test these conditions in that order and log one message each.
                // A non-empty Name is set as the custom module name after the module is applied.
                if (null != slot && !slot.IsModuleAssigned && null != module)
                {
                    mdpDataMasterTerminal.ApplySlotAndMoveSubsequentAssignments(slot, module);

                    if(!string.IsNullOrEmpty(name))
                    {
                        mdpDataMasterTerminal.SetCustomModuleName(slot, name);
                    }                        
                }
                else if (slot == null)
                {
                    EcEniBuilderConfig.LogError(slaveNode, "Slot not found for Mdp/Add[{0}]", i);
                }
                else if (slot.IsModuleAssigned)
                {
                    EcEniBuilderConfig.LogError(slaveNode, "Slot is not empty for Mdp/Add[{0}]", i);
                }
                else
                {
                    EcEniBuilderConfig.LogError(slaveNode, "Module not found for Mdp/Add[{0}]", i);
                }
                i++;
            }
            if (i > 0)
            {
                // The same renaming sequence as in GenerateEniDevice, limited to this one slave,
                // and run only when at least one add entry was processed.
                if (EcEniEngineDefaults.EnableAutoRenamingDuplicateVariables)
                {
                    device.Device.UpdateDependencyMode = EcEniDevice.EUpdateDependencyMode.ENoVerifications;
                    device.Device.VerifyUpdateDependencies();
                    device.Device.UpdateDependencyMode = EcEniDevice.EUpdateDependencyMode.EDefault;
                    device.Device.VerifyUniqueVariableNames(new EcEniSlave[] { device });
                }

                device.Device.VerifyUpdateDependencies();
            }

            //Edit modules
            i = 0;
            foreach (var mdpModule in slaveNode.Mdp.DataToEdit)
            {
                uint mdpSlotNr;
                if (!EcEniBuilderConfig.ReadValueAsHexInt(slaveNode, mdpModule, "Mdp/Edit", "SlotNr", false, out mdpSlotNr))
                {
                    return false;
                }


                string customModuleName;
                if (!EcEniBuilderConfig.ReadValue(slaveNode, mdpModule, "Mdp/Edit", "Name", false, out customModuleName))
                {
                    return false;
                }

                EcEniGatewayMdp.Slot slot = mdpDataMasterTerminal.FindSlot(mdpSlotNr);
                // Renaming needs an existing slot with a module assigned and a non-empty Name.
                // Name is a required key, so an empty value is the only way to reach the last
                // error branch.
                if (null != slot && slot.IsModuleAssigned && !string.IsNullOrEmpty(customModuleName))
                {
                    mdpDataMasterTerminal.SetCustomModuleName(slot, customModuleName);
                }
                else if (slot == null)
                {
                    EcEniBuilderConfig.LogError(slaveNode, "Slot not found for Mdp/Edit[{0}]", i);
                }
                else if (!slot.IsModuleAssigned)
                {
                    EcEniBuilderConfig.LogError(slaveNode, "Slot is not assigned for Mdp/Edit[{0}]", i);
                }
                else
                {
                    EcEniBuilderConfig.LogError(slaveNode, "Name is empty for Mdp/Edit[{0}]", i);
                }
                i++;
            }
            if (i > 0)
            {
                device.Device.VerifyUpdateDependencies();
            }

            return true;
        }

        /// <summary>
        /// Follows the same pass-through rules as GeneratePdoIndex, but relocates a CoE
        /// init-command index with RelocateInitCmdIndex. A result of 0 fails, and the index is
        /// written only after the lookup succeeds.
        /// </summary>
        private bool GenerateInitCmdIndex(Dictionary<string, string> dictionary, string tag, int i, EcEniSlave slave, EcEbiSlave slaveNode, ref uint initCmdIndex)
        {
            if (!slave.IsSupported(EcEniSlave.EFeature.EMdp))
            {
                return true;
            }

            var mdpDataMasterTerminal = slave.Gateways.GetByType(EcEniGateway.EGatewayType.EMdp) as EcEniGatewayMdp;
            if (mdpDataMasterTerminal == null)
            {
                return true;
            }

            uint mdpSlotNr;
            if (!EcEniBuilderConfig.ReadValueAsHexInt(slaveNode, dictionary, tag, "SlotNr", true, out mdpSlotNr))
            {
                return true;
            }

            var slotModule = mdpDataMasterTerminal.SlotModulePairs.FirstOrDefault(s => s.Slot.Nr == mdpSlotNr);
            if (slotModule == null)
            {
                EcEniBuilderConfig.LogError(slaveNode, "Slot not found for Pdo/Remove[{0}]", i);
                return false;
            }

            var tmpPdoIndex = EcEniGatewayMdp.RelocateInitCmdIndex(slotModule.Slot, slotModule.ModuleEntry, initCmdIndex);
            if (tmpPdoIndex == 0)
            {
                EcEniBuilderConfig.LogError(slaveNode, "Pdo index not found for Pdo/Remove[{0}]", i);
                return false;
            }

            initCmdIndex = tmpPdoIndex;

            return true;
        }

        /// <summary>
        /// Runs only when the slave supports ECoe. An init command is identified by Index, SubIndex
        /// and Ccs together. Remove and Edit relocate Index for MDP slots; Add uses Index as given.
        /// </summary>
        private bool ParseInitCmdList(EcEniSlave slave, EcEbiSlave slaveNode)
        {
            if (!slave.IsSupported(EcEniSlave.EFeature.ECoe))
            {
                return true;
            }

            //Remove IniCmds first
            int i = 0;
            foreach (var initCmd in slaveNode.InitCmds.DataToRemove)
            {
                uint index;
                if (!EcEniBuilderConfig.ReadValueAsHexInt(slaveNode, initCmd, "InitCmd/Remove", "Index", false, out index))
                {
                    return false;
                }

                if (!GenerateInitCmdIndex(initCmd, "InitCmd/Remove", i, slave, slaveNode, ref index))
                {
                    return false;
                }

                uint subIndex;
                if (!EcEniBuilderConfig.ReadValueAsHexInt(slaveNode, initCmd, "InitCmd/Remove", "SubIndex", false, out subIndex))
                {
                    return false;
                }

                uint ccs;
                if (!EcEniBuilderConfig.ReadValueAsHexInt(slaveNode, initCmd, "InitCmd/Remove", "Ccs", false, out ccs))
                {
                    return false;
                }

                // The first command matching all three keys is chosen, so among duplicates only
                // the first is removed or edited per entry.
                var slaveInitCmd = slave.CoeData.InitCmds.FirstOrDefault(c => c.Index == index && c.SubIndex == subIndex && c.Ccs == ccs);

                if (slaveInitCmd == null)
                {
                    if (ReportErrorOrWarning(slaveNode, "InitCommand not found for InitCmds/Remove[{0}]", i))
                    {
                        return false;
                    }
                    i++;
                    continue;
                }

                slave.CoeData.RemoveInitCmd(slaveInitCmd, false);

                i++;
            }
            if (i > 0)
            {
                slave.Device.VerifyUpdateDependencies();
            }

            //Add InitCmds
            i = 0;
            foreach (var initCmd in slaveNode.InitCmds.DataToAdd)
            {
                var newInitCmd = new EcEniSlaveCoe.InitCmd();

                uint index;
                if (!EcEniBuilderConfig.ReadValueAsHexInt(slaveNode, initCmd, "InitCmd/Add", "Index", false, out index))
                {
                    return false;
                }

                uint subIndex;
                if (!EcEniBuilderConfig.ReadValueAsHexInt(slaveNode, initCmd, "InitCmd/Add", "SubIndex", false, out subIndex))
                {
                    return false;
                }

                uint ccs;
                if (!EcEniBuilderConfig.ReadValueAsHexInt(slaveNode, initCmd, "InitCmd/Add", "Ccs", false, out ccs))
                {
                    return false;
                }

                string transistions;
                if (!EcEniBuilderConfig.ReadValue(slaveNode, initCmd, "InitCmd/Add", "Transitions", false, out transistions))
                {
                    return false;
                }

                newInitCmd.Index = index;
                newInitCmd.SubIndex = subIndex;
                newInitCmd.Ccs = ccs;

                // Transitions is a ';'-separated list. Tokens that Parse maps to EInvalid are
                // dropped without a message, so a list containing one bad token keeps the others,
                // and a list of only bad tokens gives a command with no transitions.
                foreach (var t in transistions.Split(';'))
                {
                    var transition = EcEniSlaveInitCmd.ETransitionHelper.Parse(t);
                    if (transition != EcEniSlaveInitCmd.ETransition.EInvalid)
                    {
                        newInitCmd.Transition.Add(transition);
                    }
                }

                //optional data
                string data;
                // Data, Comment and CompleteAccess are optional. Data is hex text converted by
                // ParseHexBinary.
                if (EcEniBuilderConfig.ReadValue(slaveNode, initCmd, "InitCmd/Add", "Data", true, out data))
                {
                    newInitCmd.Data = EcXmlUtility.ParseHexBinary(data);
                }

                string initCmdComment;
                if (EcEniBuilderConfig.ReadValue(slaveNode, initCmd, "InitCmd/Add", "Comment", true, out initCmdComment))
                {
                    newInitCmd.Comment = initCmdComment;
                }

                bool completeAccess;
                if (EcEniBuilderConfig.ReadValueAsBoolean(slaveNode, initCmd, "InitCmd/Add", "CompleteAccess", true, out completeAccess))
                {
                    newInitCmd.CompleteAccess = completeAccess;
                }

                slave.CoeData.AddInitCmd(newInitCmd);

                i++;
            }
            if (i > 0)
            {
                slave.Device.VerifyUpdateDependencies();
            }

            //Edit InitCmds
            i = 0;
            foreach (var initCmd in slaveNode.InitCmds.DataToEdit)
            {
                uint index;
                if (!EcEniBuilderConfig.ReadValueAsHexInt(slaveNode, initCmd, "InitCmd/Edit", "Index", false, out index))
                {
                    return false;
                }

                if (!GenerateInitCmdIndex(initCmd, "InitCmd/Edit", i, slave, slaveNode, ref index))
                {
                    return false;
                }

                uint subIndex;
                if (!EcEniBuilderConfig.ReadValueAsHexInt(slaveNode, initCmd, "InitCmd/Edit", "SubIndex", false, out subIndex))
                {
                    return false;
                }

                uint ccs;
                if (!EcEniBuilderConfig.ReadValueAsHexInt(slaveNode, initCmd, "InitCmd/Edit", "Ccs", false, out ccs))
                {
                    return false;
                }

                string data;
                if (!EcEniBuilderConfig.ReadValue(slaveNode, initCmd, "InitCmd/Edit", "Data", false, out data))
                {
                    return false;
                }

                var slaveInitCmd = slave.CoeData.InitCmds.FirstOrDefault(c => c.Index == index && c.SubIndex == subIndex && c.Ccs == ccs);

                if (slaveInitCmd == null)
                {
                    if (ReportErrorOrWarning(slaveNode, "InitCommand not found for InitCmds/Edit[{0}]", i))
                    {
                        return false;
                    }
                    i++;
                    continue;
                }

                // Edit replaces only Data, which is required here, and passes the same command
                // object to EditInitCmd.
                slaveInitCmd.Data = EcXmlUtility.ParseHexBinary(data);
                slave.CoeData.EditInitCmd(slaveInitCmd);
                i++;
            }
            if (i > 0)
            {
                slave.Device.VerifyUpdateDependencies();
            }

            return true;
        }

        /// <summary>
        /// Mirrors ParseInitCmdList for SoE: it runs only when the slave supports ESoe, commands
        /// are keyed by Idn and Chn, and no MDP index relocation happens.
        /// </summary>
        private bool ParseSoeInitCmdList(EcEniSlave slave, EcEbiSlave slaveNode)
        {
            if (!slave.IsSupported(EcEniSlave.EFeature.ESoe))
            {
                return true;
            }

            //Remove IniCmds first
            int i = 0;
            foreach (var initCmd in slaveNode.SoeInitCmds.DataToRemove)
            {
                uint idn;
                if (!EcEniBuilderConfig.ReadValueAsHexInt(slaveNode, initCmd, "SoeInitCmd/Remove", "Idn", false, out idn))
                {
                    return false;
                }

                uint chn;
                if (!EcEniBuilderConfig.ReadValueAsHexInt(slaveNode, initCmd, "SoeInitCmd/Remove", "Chn", false, out chn))
                {
                    return false;
                }

                var slaveSoeInitCmd = slave.SoeData.InitCmds.FirstOrDefault(c => c.Idn == idn && c.Chn == chn);

                if (slaveSoeInitCmd == null)
                {
                    if (ReportErrorOrWarning(slaveNode, "InitCommand not found for SoeInitCmds/Remove[{0}]", i))
                    {
                        return false;
                    }
                    i++;
                    continue;
                }

                slave.SoeData.RemoveInitCmd(slaveSoeInitCmd);

                i++;
            }
            if (i > 0)
            {
                slave.Device.VerifyUpdateDependencies();
            }

            //Add InitCmds
            i = 0;
            foreach (var initCmd in slaveNode.SoeInitCmds.DataToAdd)
            {
                var newInitCmd = new EcEniSlaveSoe.InitCmd();

                uint idn;
                if (!EcEniBuilderConfig.ReadValueAsHexInt(slaveNode, initCmd, "SoeInitCmd/Add", "Idn", false, out idn))
                {
                    return false;
                }

                uint chn;
                if (!EcEniBuilderConfig.ReadValueAsHexInt(slaveNode, initCmd, "SoeInitCmd/Add", "Chn", false, out chn))
                {
                    return false;
                }

                string transistions;
                if (!EcEniBuilderConfig.ReadValue(slaveNode, initCmd, "SoeInitCmd/Add", "Transitions", false, out transistions))
                {
                    return false;
                }

                newInitCmd.Idn = idn;
                newInitCmd.Chn = chn;

                foreach (var t in transistions.Split(';'))
                {
                    var transition = EcEniSlaveInitCmd.ETransitionHelper.Parse(t);
                    if (transition != EcEniSlaveInitCmd.ETransition.EInvalid)
                    {
                        newInitCmd.Transition.Add(transition);
                    }
                }

                //optional data
                string data;
                if (EcEniBuilderConfig.ReadValue(slaveNode, initCmd, "SoeInitCmd/Add", "Data", true, out data))
                {
                    newInitCmd.Data = EcXmlUtility.ParseHexBinary(data);
                }

                string initCmdComment;
                if (EcEniBuilderConfig.ReadValue(slaveNode, initCmd, "SoeInitCmd/Add", "Comment", true, out initCmdComment))
                {
                    newInitCmd.Comment = initCmdComment;
                }

                slave.SoeData.AddInitCmd(newInitCmd);

                i++;
            }
            if (i > 0)
            {
                slave.Device.VerifyUpdateDependencies();
            }

            //Edit InitCmds
            i = 0;
            foreach (var initCmd in slaveNode.SoeInitCmds.DataToEdit)
            {
                uint idn;
                if (!EcEniBuilderConfig.ReadValueAsHexInt(slaveNode, initCmd, "SoeInitCmd/Edit", "Idn", false, out idn))
                {
                    return false;
                }

                uint chn;
                if (!EcEniBuilderConfig.ReadValueAsHexInt(slaveNode, initCmd, "SoeInitCmd/Edit", "Chn", false, out chn))
                {
                    return false;
                }

                string data;
                if (!EcEniBuilderConfig.ReadValue(slaveNode, initCmd, "SoeInitCmd/Edit", "Data", false, out data))
                {
                    return false;
                }

                var slaveSoeInitCmd = slave.SoeData.InitCmds.FirstOrDefault(c => c.Idn == idn && c.Chn == chn);

                if (slaveSoeInitCmd == null)
                {
                    if (ReportErrorOrWarning(slaveNode, "InitCommand not found for SoeInitCmds/Edit[{0}]", i))
                    {
                        return false;
                    }
                    i++;
                    continue;
                }

                slaveSoeInitCmd.Data = EcXmlUtility.ParseHexBinary(data);
                slave.SoeData.EditInitCmd(slaveSoeInitCmd);
                i++;
            }
            if (i > 0)
            {
                slave.Device.VerifyUpdateDependencies();
            }

            return true;
        }

        /// <summary>
        /// Reads keys named with the given prefix, such as SrcPdoIndex or DstPdoIndex. PdoIndex is
        /// required for a result. PdoEntryIndex, PdoEntrySubIndex and AliasOffset are set only when
        /// present, so unset fields keep PdoInfo's defaults. A null result tells the caller that
        /// this prefix is absent.
        /// </summary>
        private EcEniDeviceSlaveToSlave.PdoInfo ParseCopyLinkAsPdoInfo(EcEbiNode slaveNode, Dictionary<string, string> copyLink, string prefix)
        {
            uint pdoIndex;
            if (!EcEniBuilderConfig.ReadValueAsHexInt(slaveNode, copyLink, "CopyLink/Add", prefix + "PdoIndex", true, out pdoIndex))
            {
                return null;
            }

            var info = new EcEniDeviceSlaveToSlave.PdoInfo
            {
                PdoIndex = pdoIndex
            };

            uint pdoEntryIndex;
            if (EcEniBuilderConfig.ReadValueAsHexInt(slaveNode, copyLink, "CopyLink/Add", prefix + "PdoEntryIndex", true, out pdoEntryIndex))
            {
                info.PdoEntryIndex = pdoEntryIndex;
            }

            uint pdoEntrySubIndex;
            if (EcEniBuilderConfig.ReadValueAsHexInt(slaveNode, copyLink, "CopyLink/Add", prefix + "PdoEntrySubIndex", true, out pdoEntrySubIndex))
            {
                info.PdoEntrySubIndex = pdoEntrySubIndex;
            }

            uint aliasOffset;
            if (EcEniBuilderConfig.ReadValueAsHexInt(slaveNode, copyLink, "CopyLink/Add", prefix + "AliasOffset", true, out aliasOffset))
            {
                info.AliasOffset = aliasOffset;
            }

            return info;
        }

        /// <summary>
        /// The source is the slave being configured, and PhysAddr must name a slave in the device
        /// as destination. BitSize is required in both formats. A missing PhysAddr, destination or
        /// BitSize fails the slave.
        /// </summary>
        private bool ParseCopyLinkList(EcEniSlave slave, EcEbiSlave slaveNode)
        {
            foreach (var copyLink in slaveNode.CopyLinks.DataToAdd)
            {

                uint physAddr;
                if (!EcEniBuilderConfig.ReadValueAsHexInt(slaveNode, copyLink, "CopyLink/Add", "PhysAddr", false, out physAddr))
                {
                    return false;
                }

                var dstSlave = slave.Device.Slaves.FirstOrDefault(s => s.Address == physAddr);
                if (dstSlave == null)
                {
                    EcEniBuilderConfig.LogError(slaveNode, "CopyLink parameter PhysAddr is invalid");
                    return false;
                }

                uint bitSize;
                if (!EcEniBuilderConfig.ReadValueAsHexInt(slaveNode, copyLink, "CopyLink/Add", "BitSize", false, out bitSize))
                {
                    return false;
                }

                var src = ParseCopyLinkAsPdoInfo(slaveNode, copyLink, "Src");
                var dst = ParseCopyLinkAsPdoInfo(slaveNode, copyLink, "Dst");

                // The PdoInfo format needs both SrcPdoIndex and DstPdoIndex. If either is missing,
                // the offset format is used, which then requires SrcBitOffs and DstBitOffs.
                if (src != null && dst != null)
                {
                    bool inCycle;
                    // An InCycle key selects ApplyLinkWithPdoInfo2 with its value. Without the
                    // key, ApplyLinkWithPdoInfo is called, which takes no in-cycle argument.
                    if (EcEniBuilderConfig.ReadValueAsBoolean(slaveNode, copyLink, "CopyLink/Add", "InCycle", true, out inCycle))
                    {
                        slave.Device.SlaveToSlaveData.ApplyLinkWithPdoInfo2(slave, dstSlave, src, dst, bitSize, inCycle);
                    }
                    else
                    {
                        slave.Device.SlaveToSlaveData.ApplyLinkWithPdoInfo(slave, dstSlave, src, dst, bitSize);
                    }
                }
                else
                {
                    //Old (deprecated) format
                    uint srcOffs;
                    if (!EcEniBuilderConfig.ReadValueAsHexInt(slaveNode, copyLink, "CopyLink/Add", "SrcBitOffs", false, out srcOffs))
                    {
                        return false;
                    }

                    uint dstOffs;
                    if (!EcEniBuilderConfig.ReadValueAsHexInt(slaveNode, copyLink, "CopyLink/Add", "DstBitOffs", false, out dstOffs))
                    {
                        return false;
                    }

                    slave.Device.SlaveToSlaveData.ApplyLinkWithRelativeOffsets(slave, dstSlave, srcOffs, dstOffs, bitSize);
                }

            }

            return true;
        }

        /// <summary>
        /// Runs only with EEoe support. Every key is optional and is applied to the settings object
        /// held by EoeData. The object is written back once at the end, and only when no address
        /// text was invalid.
        /// </summary>
        private bool ParseEoeParameters(EcEniSlave slave, EcEbiSlave slaveNode)
        {
            if(!slave.IsSupported(EcEniSlave.EFeature.EEoe))
            {
                return true;
            }

            var eoeData = slave.EoeData.Settings;

            bool enabled;
            if (EcEniBuilderConfig.ReadValueAsBoolean(slaveNode, slaveNode.Eoe, "EoE", "Enable", true, out enabled))
            {
                eoeData.VirtualSwitchPortEnabled = enabled;
            }

            string virtualMacAddress;
            if (EcEniBuilderConfig.ReadValue(slaveNode, slaveNode.Eoe, "EoE", "VirtualMacAddress", true, out virtualMacAddress))
            {
                // "Auto" fills the existing MacAddress array with a default derived from the slave
                // address. Any other text must parse to exactly 6 bytes or the slave fails.
                if (virtualMacAddress.Equals("Auto"))
                {
                    eoeData.UserdefinedMacAddress = false;
                    EcEniSlaveEoe.GenerateDefaultMacAddress(slave.Address, eoeData.MacAddress);
                }
                else
                {
                    eoeData.UserdefinedMacAddress = true;
                    var macAddressTmp = EcEniSlaveEoe.MacAddressFromString(virtualMacAddress);
                    if ((macAddressTmp == null) || (macAddressTmp.Length != 6))
                    {
                        EcEniBuilderConfig.LogError(slaveNode, "Eoe parameter VirtualMacAddress is invalid");
                        return false;
                    }

                    // Bytes are copied one by one into the existing array, so the settings keep
                    // the same array instance. As many bytes are copied as MacAddress holds.
                    for (int i = 0; i < eoeData.MacAddress.Length; i++)
                    {
                        eoeData.MacAddress[i] = macAddressTmp[i];
                    }
                }
                
            }

            bool timeStampRequested;
            // Configuration keys and settings differ in name: TimeStampRequested feeds
            // TimeStampSupported, PortMode feeds IpAddressAssigned, and OverwriteIpSettings feeds
            // EoESetIpRequest.
            if (EcEniBuilderConfig.ReadValueAsBoolean(slaveNode, slaveNode.Eoe, "EoE", "TimeStampRequested", true, out timeStampRequested))
            {
                eoeData.TimeStampSupported = timeStampRequested;
            }

            bool portMode;
            if (EcEniBuilderConfig.ReadValueAsBoolean(slaveNode, slaveNode.Eoe, "EoE", "PortMode", true, out portMode))
            {
                eoeData.IpAddressAssigned = portMode;
            }

            bool overwriteSettings;
            if (EcEniBuilderConfig.ReadValueAsBoolean(slaveNode, slaveNode.Eoe, "EoE", "OverwriteIpSettings", true, out overwriteSettings))
            {
                eoeData.EoESetIpRequest = overwriteSettings;
            }

            string ipAddress;
            if (EcEniBuilderConfig.ReadValue(slaveNode, slaveNode.Eoe, "EoE", "IpAddress", true, out ipAddress))
            {
                IPAddress tmp;
                // IPAddress.TryParse also accepts IPv6 text and short IPv4 forms such as "1",
                // which becomes 0.0.0.1. The four address keys are checked only for being
                // parsable.
                if (!IPAddress.TryParse(ipAddress, out tmp))
                {
                    EcEniBuilderConfig.LogError(slaveNode, "EoE parameter IpAddress is invalid");
                    return false;
                }
                eoeData.IpAddress = tmp;
            }

            string subnetMask;
            if (EcEniBuilderConfig.ReadValue(slaveNode, slaveNode.Eoe, "EoE", "SubnetMask", true, out subnetMask))
            {
                IPAddress tmp;
                if (!IPAddress.TryParse(subnetMask, out tmp))
                {
                    EcEniBuilderConfig.LogError(slaveNode, "EoE parameter SubnetMask is invalid");
                    return false;
                }
                eoeData.SubnetMask = tmp;
            }

            string gatewayAddr;
            if (EcEniBuilderConfig.ReadValue(slaveNode, slaveNode.Eoe, "EoE", "DefaultGateway", true, out gatewayAddr))
            {
                IPAddress tmp;
                if (!IPAddress.TryParse(gatewayAddr, out tmp))
                {
                    EcEniBuilderConfig.LogError(slaveNode, "EoE parameter DefaultGateway is invalid");
                    return false;
                }
                eoeData.DefaultGateway = tmp;
            }

            string dnsServerAddr;
            if (EcEniBuilderConfig.ReadValue(slaveNode, slaveNode.Eoe, "EoE", "DnsServer", true, out dnsServerAddr))
            {
                IPAddress tmp;
                if (!IPAddress.TryParse(dnsServerAddr, out tmp))
                {
                    EcEniBuilderConfig.LogError(slaveNode, "EoE parameter DnsServer is invalid");
                    return false;
                }
                eoeData.DnsServerIpAddress = tmp;
            }

            string dnsName;
            if (EcEniBuilderConfig.ReadValue(slaveNode, slaveNode.Eoe, "EoE", "DnsName", true, out dnsName))
            {
                eoeData.DnsName = dnsName;
            }

            slave.EoeData.Write(eoeData);

            return true;
        }

        /// <summary>
        /// Each key that is present is stored on the settings object and written back at once;
        /// absent keys leave the current values. This step always returns true.
        /// </summary>
        private bool ParseSettingsParameters(EcEniSlave slave, EcEbiSlave slaveNode)
        {
            bool disableLrw;
            if (EcEniBuilderConfig.ReadValueAsBoolean(slaveNode, slaveNode.Settings, "Settings", "DisableLRW", true, out disableLrw))
            {
                // The value is stored only with EChangeProcessDataMode support, but the settings
                // are written back either way once the key is present.
                if(slave.IsSupported(EcEniSlave.EFeature.EChangeProcessDataMode)) //only supported by models with process data change feature
                {
                    slave.SettingsData.Settings.UseLrdLwr = disableLrw;
                }

                slave.SettingsData.Write(slave.SettingsData.Settings);
            }

            //Checking
            bool checkVendorId;
            if (EcEniBuilderConfig.ReadValueAsBoolean(slaveNode, slaveNode.Settings, "Settings", "CheckVendorId", true, out checkVendorId))
            {
                slave.SettingsData.Settings.CheckVendorId = checkVendorId;
                slave.SettingsData.Write(slave.SettingsData.Settings);
            }

            bool checkProductCode;
            if (EcEniBuilderConfig.ReadValueAsBoolean(slaveNode, slaveNode.Settings, "Settings", "CheckProductCode", true, out checkProductCode))
            {
                slave.SettingsData.Settings.CheckProductCode = checkProductCode;
                slave.SettingsData.Write(slave.SettingsData.Settings);
            }

            string checkRevisionNoStr;
            if (EcEniBuilderConfig.ReadValue(slaveNode, slaveNode.Settings, "Settings", "CheckRevisionNo", true, out checkRevisionNoStr))
            {
                
                // GenerateEniDevice's revision fallback read CheckRevisionNo earlier from a
                // separate trial slave, so a value set here does not affect which revision was
                // chosen.
                EcEniSlaveSettings.CheckType checkRevisionNo = EcEniBuilderConfig.ConvertCheckType(checkRevisionNoStr);

                slave.SettingsData.Settings.CheckRevisionNo = checkRevisionNo;
                slave.SettingsData.Write(slave.SettingsData.Settings);
                
            }

            bool checkSerialNo;
            if (EcEniBuilderConfig.ReadValueAsBoolean(slaveNode, slaveNode.Settings, "Settings", "CheckSerialNo", true, out checkSerialNo))
            {
                slave.SettingsData.Settings.CheckSerialNo = checkSerialNo;
                slave.SettingsData.Write(slave.SettingsData.Settings);
            }

            //Identification
            uint identificationAdo;
            if (EcEniBuilderConfig.ReadValueAsHexInt(slaveNode, slaveNode.Settings, "Settings", "IdentificationAdo", true, out identificationAdo))
            {
                // The cast keeps the low 16 bits, for example 0x12345 is stored as 0x2345.
                slave.SettingsData.Settings.IdentificationAdo = (UInt16)identificationAdo;
                slave.SettingsData.Write(slave.SettingsData.Settings);
            }

            //Watchdog
            uint watchdogMultiplier;
            if (EcEniBuilderConfig.ReadValueAsHexInt(slaveNode, slaveNode.Settings, "Settings", "WatchdogMultiplier", true, out watchdogMultiplier))
            {
                slave.SettingsData.Settings.WatchdogMultiplier = watchdogMultiplier;
                slave.SettingsData.Write(slave.SettingsData.Settings);
            }

            uint pdiWatchdog;
            if (EcEniBuilderConfig.ReadValueAsHexInt(slaveNode, slaveNode.Settings, "Settings", "PdiWatchdog", true, out pdiWatchdog))
            {
                slave.SettingsData.Settings.PdiWatchdog = pdiWatchdog;
                slave.SettingsData.Write(slave.SettingsData.Settings);
            }

            uint smWatchdog;
            if (EcEniBuilderConfig.ReadValueAsHexInt(slaveNode, slaveNode.Settings, "Settings", "SmWatchdog", true, out smWatchdog))
            {
                slave.SettingsData.Settings.SmWatchdog = smWatchdog;
                slave.SettingsData.Write(slave.SettingsData.Settings);
            }

            //ActivatedAsPotentialRefClock
            bool activatedAsPotentialRefClock;
            if (EcEniBuilderConfig.ReadValueAsBoolean(slaveNode, slaveNode.Settings, "Settings", "PotentialRefClock", true, out activatedAsPotentialRefClock))
            {
                slave.SettingsData.Settings.ActivatedAsPotentialRefClock = activatedAsPotentialRefClock;
                slave.SettingsData.Write(slave.SettingsData.Settings);
            }

            //Timeouts
            uint mailboxAccessTimout;
            if (EcEniBuilderConfig.ReadValueAsHexInt(slaveNode, slaveNode.Settings, "Settings", "MailboxAccessTimout", true, out mailboxAccessTimout))
            {
                slave.SettingsData.Settings.MailboxAccessTimout = mailboxAccessTimout;
                slave.SettingsData.Write(slave.SettingsData.Settings);
            }

            uint preopTimeout;
            if (EcEniBuilderConfig.ReadValueAsHexInt(slaveNode, slaveNode.Settings, "Settings", "PreopTimeout", true, out preopTimeout))
            {
                slave.SettingsData.Settings.PreopTimeout = preopTimeout;
                slave.SettingsData.Write(slave.SettingsData.Settings);
            }

            uint safeopOpTimeout;
            if (EcEniBuilderConfig.ReadValueAsHexInt(slaveNode, slaveNode.Settings, "Settings", "SafeopOpTimeout", true, out safeopOpTimeout))
            {
                slave.SettingsData.Settings.SafeopOpTimeout = safeopOpTimeout;
                slave.SettingsData.Write(slave.SettingsData.Settings);
            }

            uint backToInitTimeout;
            if (EcEniBuilderConfig.ReadValueAsHexInt(slaveNode, slaveNode.Settings, "Settings", "BackToInitTimeout", true, out backToInitTimeout))
            {
                slave.SettingsData.Settings.BackToInitTimeout = backToInitTimeout;
                slave.SettingsData.Write(slave.SettingsData.Settings);
            }

            uint backToSafeopTimeout;
            if (EcEniBuilderConfig.ReadValueAsHexInt(slaveNode, slaveNode.Settings, "Settings", "BackToSafeopTimeout", true, out backToSafeopTimeout))
            {
                slave.SettingsData.Settings.BackToSafeopTimeout = backToSafeopTimeout;
                slave.SettingsData.Write(slave.SettingsData.Settings);
            }

            uint mboxOut;
            if (EcEniBuilderConfig.ReadValueAsHexInt(slaveNode, slaveNode.Settings, "Settings", "MailBoxOutputSize", true, out mboxOut))
            {
                slave.SettingsData.Settings.MailBoxOutputSize = mboxOut;
                slave.SettingsData.Write(slave.SettingsData.Settings);
            }

            uint mboxIn;
            if (EcEniBuilderConfig.ReadValueAsHexInt(slaveNode, slaveNode.Settings, "Settings", "MailBoxInputSize", true, out mboxIn))
            {
                slave.SettingsData.Settings.MailBoxInputSize = mboxIn;
                slave.SettingsData.Write(slave.SettingsData.Settings);
            }

            return true;
        }

        /// <summary>
        /// Parse specific parameters for device types.
        /// </summary>
        /// <param name="slave"></param>
        /// <param name="slaveNode"></param>
        /// <returns></returns>
        private bool ParseTypeSpecificParameters(EcEniSlave slave, EcEbiSlave slaveNode)
        {
            // Applies the node's TypeSpecific lists to each gateway of the slave, so every capable
            // gateway receives the same lists. It stops at the first gateway that returns false.
            foreach (var slaveGateway in slave.Gateways.Gateways)
            {
                if (!this.ParseTypeSpecificParameters(slave, slaveNode, slaveGateway))
                {
                    return false;
                }
            }

            return true;
        }

        private bool ParseTypeSpecificParameters(EcEniSlave device, EcEbiSlave slaveNode, EcEniGateway slaveGateway)
        {
            // Gateways supporting neither OD entries nor slot module data are skipped. Settings
            // change OD sub entries by entry name and sub-entry name; Inputs and Outputs place
            // modules into free slots.
            if (!slaveGateway.GatewayIsSupported(EcEniGatewayDevice.EGatewayFeature.EOdEntries) && !slaveGateway.GatewayIsSupported(EcEniGatewayDevice.EGatewayFeature.ESlotModuleData))
            {
                return true;
            }

            device.Device.VerifyUpdateDependencies();
            // ---------------------------------------
            // Parse TypeSpecific/Settings
            // ---------------------------------------

            int i = 0;
            if (slaveNode.TypeSpecific.Settings.Count > 0)
            {
                // A gateway without OD entry support returns true here, which also skips this
                // gateway's Inputs and Outputs lists. The same early return happens before Inputs
                // and before Outputs when slot module data is not supported.
                if (!slaveGateway.GatewayIsSupported(EcEniGatewayDevice.EGatewayFeature.EOdEntries))
                {
                    return true;
                }

                // OD entries are read once, every sub-entry write goes into that snapshot, and
                // WriteOdEntries commits them together. An unknown name or a failed write returns
                // before the commit.
                var odObjects = slaveGateway.ReadOdEntries();
                if (odObjects == null)
                {
                    return false;
                }

                foreach (var settingsChange in slaveNode.TypeSpecific.Settings)
                {
                    string entryName;
                    if (!EcEniBuilderConfig.ReadValue(slaveNode, settingsChange, "TypeSpecific/Settings", "Name", false, out entryName))
                    {
                        return false;
                    }

                    string subEntryName;
                    if (!EcEniBuilderConfig.ReadValue(slaveNode, settingsChange, "TypeSpecific/Settings", "SubName", false, out subEntryName))
                    {
                        return false;
                    }

                    string entryValue;
                    // Value is optional and becomes an empty string when absent. Name and SubName
                    // are required and matched exactly.
                    if (!EcEniBuilderConfig.ReadValue(slaveNode, settingsChange, "TypeSpecific/Settings", "Value", true, out entryValue))
                    {
                        entryValue = "";
                    }

                    var odEntry = odObjects.FirstOrDefault(e => e.Name.Equals(entryName));
                    if (odEntry == null)
                    {
                        EcEniBuilderConfig.LogError(slaveNode, "Name of type specific setting not found TypeSpecific/Settings[{0}]", i);
                        return false;
                    }

                    var odSubEntry = odEntry.SubEntries.FirstOrDefault(e => e.Name.Equals(subEntryName));
                    if (odSubEntry == null)
                    {
                        EcEniBuilderConfig.LogError(slaveNode, "SubName of type specific setting not found TypeSpecific/Settings[{0}]", i);
                        return false;
                    }

                    if (!slaveGateway.WriteOdSubEntry(odObjects, odSubEntry, entryValue))
                    {
                        EcEniBuilderConfig.LogError(slaveNode, "Write OD sub entry failed for TypeSpecific/Settings[{0}]", i);
                        return false;
                    }
                    i++;
                }

                if (!slaveGateway.WriteOdEntries(odObjects))
                {
                    EcEniBuilderConfig.LogError(slaveNode, "Write OD entries failed for TypeSpecific/Settings[{0}]", i);
                    return false;
                }

                device.Device.VerifyUpdateDependencies();
            }
            if (i > 0)
            {
                device.Device.VerifyUpdateDependencies();
            }

            // ---------------------------------------
            // Parse TypeSpecific/Inputs
            // ---------------------------------------

            i = 0;
            if (slaveNode.TypeSpecific.Inputs.Count > 0)
            {
                if (!slaveGateway.GatewayIsSupported(EcEniGatewayDevice.EGatewayFeature.ESlotModuleData))
                {
                    return true;
                }

                foreach (var slotModuleConfiguration in slaveNode.TypeSpecific.Inputs)
                {
                    // Slot data is read again for every entry, so a slot filled in the previous
                    // iteration is no longer free.
                    var slotModuleData = slaveGateway.ReadSlotModuleData();
                    if (slotModuleData == null)
                    {
                        return false;
                    }

                    string name;
                    if (!EcEniBuilderConfig.ReadValue(slaveNode, slotModuleConfiguration, "TypeSpecific/Inputs", "Name", false, out name))
                    {
                        return false;
                    }

                    string type;
                    if (!EcEniBuilderConfig.ReadValue(slaveNode, slotModuleConfiguration, "TypeSpecific/Inputs", "Type", false, out type))
                    {
                        return false;
                    }

                    // The first slot whose Index is not a key in Pairs is taken. Example: with
                    // slots 0 to 3 and slots 0 and 1 paired, slot 2 is used.
                    var gatewaySlot = slotModuleData.Slots.FirstOrDefault(slot => slotModuleData.Pairs.All(p => p.Key.Index != slot.Index));
                    if (gatewaySlot == null)
                    {
                        EcEniBuilderConfig.LogError(slaveNode, "No empty slot found for TypeSpecific/Inputs[{0}]", i);
                        return false;
                    }

                    // Inputs pass true as the third FindModuleEntry argument; Outputs use the
                    // default. The configured Type text selects the module entry.
                    var gatewayModuleEntry = EcEniGatewayDevice.FindModuleEntry(slotModuleData, type, true);
                    if (gatewayModuleEntry == null)
                    {
                        EcEniBuilderConfig.LogError(slaveNode, "Type specific data type not found TypeSpecific/Inputs[{0}]", i);
                        return false;
                    }

                    if (!slaveGateway.ApplySlot(gatewaySlot, gatewayModuleEntry))
                    {
                        EcEniBuilderConfig.LogError(slaveNode, "Apply slot failed for TypeSpecific/Inputs[{0}]", i);
                        return false;
                    }

                    device.Device.VerifyUpdateDependencies();
                    i++;
                }
            }
            if (i > 0)
            {
                device.Device.VerifyUpdateDependencies();
            }

            // ---------------------------------------
            // Parse TypeSpecific/Outputs
            // ---------------------------------------

            i = 0;

            if (slaveNode.TypeSpecific.Outputs.Count > 0)
            {
                if (!slaveGateway.GatewayIsSupported(EcEniGatewayDevice.EGatewayFeature.ESlotModuleData))
                {
                    return true;
                }

                foreach (var slotModuleConfiguration in slaveNode.TypeSpecific.Outputs)
                {
                    var slotModuleData = slaveGateway.ReadSlotModuleData();
                    if (slotModuleData == null)
                    {
                        return false;
                    }

                    string name;
                    if (!EcEniBuilderConfig.ReadValue(slaveNode, slotModuleConfiguration, "TypeSpecific/Outputs", "Name", false, out name))
                    {
                        return false;
                    }

                    string type;
                    if (!EcEniBuilderConfig.ReadValue(slaveNode, slotModuleConfiguration, "TypeSpecific/Outputs", "Type", false, out type))
                    {
                        return false;
                    }

                    var gatewaySlot = slotModuleData.Slots.FirstOrDefault(slot => slotModuleData.Pairs.All(p => p.Key.Index != slot.Index));
                    if (gatewaySlot == null)
                    {
                        EcEniBuilderConfig.LogError(slaveNode, "No empty slot found TypeSpecific/Outputs[{0}]", i);
                        return false;
                    }

                    var gatewayModuleEntry = EcEniGatewayDevice.FindModuleEntry(slotModuleData, type);
                    if (gatewayModuleEntry == null)
                    {
                        EcEniBuilderConfig.LogError(slaveNode, "Type specific data type not found TypeSpecific/Outputs[{0}]", i);
                        return false;
                    }

                    if (!slaveGateway.ApplySlot(gatewaySlot, gatewayModuleEntry))
                    {
                        EcEniBuilderConfig.LogError(slaveNode, "Apply slot failed for TypeSpecific/Outputs[{0}]", i);
                        return false;
                    }
                    device.Device.VerifyUpdateDependencies();
                    i++;
                }
            }
            if (i > 0)
            {
                device.Device.VerifyUpdateDependencies();
            }

            return true;
        }

        /// <summary>
        /// Configures the file's existing Device in place from the main-device node and returns it;
        /// a null node returns it unchanged. Configuration problems here only log and skip, so this
        /// method never returns null itself.
        /// </summary>
        private EcEniDevice CreateDevice(EcEniFile eniFile, EcEbiDevice masterNode)
        {
            var device = eniFile.Device;

            if (masterNode == null)
            {
                return device;
            }

            device.Name = masterNode.Name;

            // ---------------------------------------
            // Set basic settings
            // ---------------------------------------
            device.SettingsData2.Settings.CycleTimeUs = masterNode.CycleTimeUs;
            if (masterNode.DcInfo != null)
            {
                //ParseDcMode
                if (!string.IsNullOrEmpty(masterNode.DcInfo.DcMode))
                {
                    // An empty DcMode keeps the current mode. Unknown text logs a warning and also
                    // keeps it. SyncWindowMonitoring and SystemTime64Bit are copied whenever
                    // DcInfo exists.
                    if (masterNode.DcInfo.DcMode.Equals("BusShift"))
                    {
                        device.SettingsData2.Settings.DcMode = EcEniDevice.SettingsDcMode.EDcModeBusShift;
                    }
                    else if (masterNode.DcInfo.DcMode.Equals("MasterShift"))
                    {
                        device.SettingsData2.Settings.DcMode = EcEniDevice.SettingsDcMode.EDcModeMasterShift;
                    }
                    else if (masterNode.DcInfo.DcMode.Equals("ExternalSync"))
                    {
                        device.SettingsData2.Settings.DcMode = EcEniDevice.SettingsDcMode.EDcModeExternalSync;
                    }
                    else
                    {
                        EcEniBuilderConfig.LogWarn(masterNode,
                            "Wrong format for attribute MainDevice/Dc@Mode. Using default mode");
                    }
                }

                device.SettingsData2.Settings.SyncWindowMonitoring = masterNode.DcInfo.SyncWindowMonitoring;
                device.SettingsData2.Settings.SystemTime64Bit = masterNode.DcInfo.SystemTime64Bit;
            }

            //ParseCyclicTasks
            foreach (var cyclicTask in masterNode.CyclicTasks)
            {
                // Tasks without TaskId are skipped. A non-empty SlaveSyncUnits only triggers a
                // deprecation warning and is otherwise ignored.
                if (!cyclicTask.ContainsKey("TaskId"))
                {
                    EcEniBuilderConfig.LogError(masterNode, "TaskId not found for CyclicTask[{0}]",
                        masterNode.CyclicTasks.IndexOf(cyclicTask));
                    continue;
                }

                if (cyclicTask.ContainsKey("SlaveSyncUnits") && cyclicTask["SlaveSyncUnits"].Length > 0)
                {
                    EcEniBuilderConfig.LogWarn(masterNode,
                        "Deprecated tag 'SlaveSyncUnits' found for CyclicTask[{0}]. Please use 'SyncUnitPairs'.",
                        masterNode.CyclicTasks.IndexOf(cyclicTask));
                }

                // TaskId "0" refers to the existing first task, which only takes a Comment. Any
                // other id is appended as a new task, so an id given twice adds two tasks.
                if (cyclicTask["TaskId"].Equals("0"))
                {
                    //Reuse default task id 0
                    if (cyclicTask.ContainsKey("Comment"))
                    {
                        device.SettingsData2.Settings.CyclicTasks[0].Comment = cyclicTask["Comment"];
                    }
                    continue;
                }

                var newCyclicTask = new EcEniDeviceSettings.CyclicTask
                {
                    TaskId = cyclicTask["TaskId"]
                };

                if (cyclicTask.ContainsKey("CycleTime"))
                {
                    newCyclicTask.CycleTime = EcXmlUtility.ParseUint(cyclicTask["CycleTime"]);
                }
                if (cyclicTask.ContainsKey("Comment"))
                {
                    newCyclicTask.Comment = cyclicTask["Comment"];
                }

                device.SettingsData2.Settings.CyclicTasks.Add(newCyclicTask);
            }

            // Written before master sync units are parsed; their TaskId check below runs against
            // this task list, new tasks included.
            device.SettingsData2.Write(device.SettingsData2.Settings);

            //ParseMasterSyncUnits
            foreach (var masterSyncUnit in masterNode.MasterSyncUnits)
            {
                // Units without MsuId are skipped with an error.
                if (!masterSyncUnit.ContainsKey("MsuId"))
                {
                    EcEniBuilderConfig.LogError(masterNode, "MsuId not found for MasterSyncUnit[{0}]", masterNode.MasterSyncUnits.IndexOf(masterSyncUnit));
                    continue;
                }

                // A TaskId naming no known task skips the unit. The comparison is string equality,
                // so "1" and "01" differ.
                if (masterSyncUnit.ContainsKey("TaskId") && device.SettingsData2.Settings.CyclicTasks.All(t => !t.TaskId.Equals(masterSyncUnit["TaskId"])))
                {
                    EcEniBuilderConfig.LogError(masterNode, "TaskId not found for MasterSyncUnit[{0}]", masterNode.MasterSyncUnits.IndexOf(masterSyncUnit));
                    continue;
                }

                if (masterSyncUnit.ContainsKey("MsuId"))
                {
                    // An MsuId that already exists only has its Name updated, when Name is given;
                    // TaskId and offsets are ignored for it.
                    var tmpMasterSyncUnit = device.CyclicTasksData.MasterSyncUnits.FirstOrDefault(t => t.SyncUnitId == EcXmlUtility.ParseUint(masterSyncUnit["MsuId"]));
                    if (tmpMasterSyncUnit != null)
                    {
                        if (!masterSyncUnit.ContainsKey("Name"))
                        {
                            continue;
                        }
                        tmpMasterSyncUnit.Name = masterSyncUnit["Name"];
                        continue;
                    }
                }

                // The id is narrowed to 16 bits. New units default to the first task and a name
                // built from the id, for example MsuId 3 gives "MasterSyncUnit 3".
                var msuId = (UInt16)EcXmlUtility.ParseUint(masterSyncUnit["MsuId"]);
                var masterSyncUnitNode = new EcEniDeviceCyclicTasks.MasterSyncUnit()
                {
                    SyncUnitId = msuId,
                    TaskId = device.SettingsData2.Settings.CyclicTasks[0].TaskId,
                    Name = string.Format("MasterSyncUnit {0}", msuId)
                };

                if (masterSyncUnit.ContainsKey("TaskId"))
                {
                    masterSyncUnitNode.TaskId = masterSyncUnit["TaskId"];
                }

                if (masterSyncUnit.ContainsKey("Name"))
                {
                    masterSyncUnitNode.Name = masterSyncUnit["Name"];
                }

                // Fixed offsets are used only when both InputOffset and OutputOffset are present.
                if (masterSyncUnit.ContainsKey("InputOffset") && masterSyncUnit.ContainsKey("OutputOffset"))
                {
                    masterSyncUnitNode.UseFixedOffsets = true;
                    masterSyncUnitNode.InputOffset = EcXmlUtility.ParseUint(masterSyncUnit["InputOffset"]);
                    masterSyncUnitNode.OutputOffset = EcXmlUtility.ParseUint(masterSyncUnit["OutputOffset"]);
                }

                device.CyclicTasksData.MasterSyncUnits.Add(masterSyncUnitNode);
            }

            device.CyclicTasksData.Write(device.CyclicTasksData.MasterSyncUnits, device.CyclicTasksData.SyncUnitPairs);

            return device;
        }
        
        /// <summary>
        /// In case flag IgnoreMissingObjects is set a warning is generated instead of an error.
        /// </summary>
        /// <param name="slaveNode"></param>
        /// <param name="msg"></param>
        /// <param name="args"></param>
        /// <returns>true is error</returns>
        private bool ReportErrorOrWarning(EcEbiSlave slaveNode, string msg, params object[] args)
        {
            // Callers return false from their step when this returns true. Otherwise they count
            // the entry and continue with the next one.
            if (this.IgnoreMissingObjects)
            {
                EcEniBuilderConfig.LogWarn(slaveNode, msg, args);
                return false;
            }

            EcEniBuilderConfig.LogError(slaveNode, msg, args);
            return true;
        }

        #endregion

        /// <summary>
        /// Adapts engine log entries to the handler given to InitLogger by mapping each LogLevel to
        /// a System.Diagnostics.TraceLevel.
        /// </summary>
        private class JetSymLogger : AbstractLogger
        {
            private Action<TraceLevel, string> _msgHandler;

            public JetSymLogger(Action<TraceLevel, string> msgHandler)
            {
                _msgHandler = msgHandler;
            }

            public override void LogMsg(LogEntry logEntry)
            {
                // Filter invalid entries
                if (logEntry == null || !ProcessMessage(logEntry.LogLevel))
                {
                    return;
                }
                // Entries pass ProcessMessage with this logger's own level first. ELogFile, EInfo
                // and any level not listed map to TraceLevel.Info; EDebug maps to Verbose, EWarn
                // to Warning and EError to Error.
                switch (logEntry.LogLevel)
                {
                    case LogLevel.ELogFile:
                        _msgHandler(TraceLevel.Info, logEntry.ToString());
                        break;
                    case LogLevel.EDebug:
                        _msgHandler(TraceLevel.Verbose, logEntry.ToString());
                        break;
                    case LogLevel.EInfo:
                        _msgHandler(TraceLevel.Info, logEntry.ToString());
                        break;
                    case LogLevel.EWarn:
                        _msgHandler(TraceLevel.Warning, logEntry.ToString());
                        break;
                    case LogLevel.EError:
                        _msgHandler(TraceLevel.Error, logEntry.ToString());
                        break;
                    default: // Not documented or created TraceLevel
                        _msgHandler(TraceLevel.Info, logEntry.ToString());
                        break;
                }
            }
        }

    }
}
