/*
 * Contract for the bus node manager model, which view controls subscribe to with a
 * DelegateOnModelChanged callback. It reports main controller details and scanned nodes, checks
 * GNN and IP values, runs scans, writes an IP to a target GNN and downloads configuration files.
 * ModelChanges names the notifications a subscriber can receive.
 */
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using FenvoDor.ViewClasses.IO;
using FenvoDor.ViewClasses.WPF.BusNodeManager.ViewModel;
using Solnolia.Common;
using Solnolia.Common.Hardware;
using Solnolia.Common.Hardware.BusNodeScanner;
using Solnolia.Common.Jet32;
using Solnolia.Controls;


namespace FenvoDor.ViewClasses.WPF.BusNodeManager.Model
{
    public interface IBusNodeManagerModel
    {
        void SubscribeChanges(UserControl control, DelegateOnModelChanged delegateOnModelChanged);
        ScanType ScanType { get; set; }
        uint TimeoutJetIpScan { get; set; }
        string MainControllerIpAddress { get; }
        string MainControllerType { get; }
        int MainControllerGNN { get; }
        string AppName { get; }
        IEnumerable<ScanInfo> ScannedBusNodes { get; }
        int GetMainControllerId();
        bool AreCompatibleControllers(int controllerId1, int controllerId2);
        /// <summary>
        /// Returns the project and configuration strings through out parameters instead of a return
        /// value.
        /// </summary>
        void GetProjectConfig(out string strPrj, out string strConfig);
        IEnumerable<BusNode> GetBusNodes();
        BusNode FindBusNode(int uid);
        IEnumerable<LocalIpAddressInfo> GetLocalIpAddressInfo();
        void SetHardwareNodeData(int uid, string property, object value);
        ValueRange GetGnnRange();
        bool CheckGNN(int gnn, int uid);
        bool CheckIp(string ip);
        bool ScanJetIp(object parameter);
        void WriteIp(LocalIpAddressInfo localIpAddress, int targetGnn, string ipProjected);
        /// <summary>
        /// Per-node messages go to the caller's handler rather than being returned.
        /// </summary>
        void DownloadConfigFiles(Action<IBusNode, Message> messageHandler);
        bool IsStxProgramRunning();
    }
}
