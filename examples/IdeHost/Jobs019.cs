using System;
using System.IO;
using System.Linq;
using System.Net;
using FenvoDor;
using FenvoDor.Interfaces;
using Microsoft.Win32;
using Solnolia.Common;
using Solnolia.Common.Hardware;
using Solnolia.Common.Jet32;
using Solnolia.Common.Services;

namespace IdeHost
{
    // Part 019 (FenvoDor): the Hardware Manager, driven through its COM client HardwareManagerClient as the IDE drives it;
    // the STX VM the client starts runs through STXVM.
    public partial class CallbackSink : IHardwareManagerCallback, IHardwareManagerMDICallback
    {
        // The MDI windows' calls to the host (IHardwareManagerMDICallback).
        bool IHardwareManagerMDICallback.GetSetupMode() => false;
        void IHardwareManagerMDICallback.HandleKeyDown(int nKeyCode, bool bAlt, bool bShift, bool bControl) => Print("MDI.HandleKeyDown", nKeyCode, bAlt, bShift, bControl);
        void IHardwareManagerMDICallback.AdjustWindowTitle(string strOldName, string strNewName) => Print("MDI.AdjustWindowTitle", strOldName, strNewName);
        void IHardwareManagerMDICallback.SaveDocument() => Print("MDI.SaveDocument");
        void IHardwareManagerMDICallback.ChangedControllerData(IControllerData cData) => Print("MDI.ChangedControllerData", cData?.Name);
        void IHardwareManagerMDICallback.ChangedAxisData(IAxisData axisData, bool bAskToRenameIdentifier, bool bAxisTypeChanged) => Print("MDI.ChangedAxisData", bAskToRenameIdentifier, bAxisTypeChanged);
        void IHardwareManagerMDICallback.ChangedModuleData(IModuleData moduleData) => Print("MDI.ChangedModuleData");
        void IHardwareManagerMDICallback.ChangedAxisGroupData(IAxisGroupData axisGroupData, string strOldName, bool bRefreshMotionCommands) => Print("MDI.ChangedAxisGroupData", strOldName, bRefreshMotionCommands);
        void IHardwareManagerMDICallback.NotifyLastError(uint nLastError) => Print("MDI.NotifyLastError", nLastError);
        void IHardwareManagerMDICallback.SetMotionSetupActive(bool bActive) => Print("MDI.SetMotionSetupActive", bActive);
        void IHardwareManagerMDICallback.ActivateMDIWindow() => Print("MDI.ActivateMDIWindow");
        void IHardwareManagerMDICallback.PopulateIntellisense() => Print("MDI.PopulateIntellisense");
        void IHardwareManagerMDICallback.PopulateDotPressed(string strSymbol) => Print("MDI.PopulateDotPressed", strSymbol);
        void IHardwareManagerMDICallback.AdjustDocumentHwNode(IntPtr hwNode, string strModuleID) => Print("MDI.AdjustDocumentHwNode", strModuleID);
        void IHardwareManagerMDICallback.SetHelpID(string strHelpID, IntPtr hwndControl, string strFormName, string strControlName) => Print("MDI.SetHelpID", strHelpID, strFormName, strControlName);
        void IHardwareManagerMDICallback.EnableCopyInMenu(bool bEnable) => Print("MDI.EnableCopyInMenu", bEnable);
        void IHardwareManagerMDICallback.EnableCutInMenu(bool bEnable) => Print("MDI.EnableCutInMenu", bEnable);
        void IHardwareManagerMDICallback.EnablePasteInMenu(bool bEnable) => Print("MDI.EnablePasteInMenu", bEnable);
        bool IHardwareManagerMDICallback.IsOSUpdateActive() => false;
        bool IHardwareManagerMDICallback.GetMotionAPIUsed() => false;
        void IHardwareManagerMDICallback.AddSTXPToWorkspace(string path) => Print("MDI.AddSTXPToWorkspace", path);
        void IHardwareManagerMDICallback.AddReadonlySTXPToWorkspace(string path, string folderName) => Print("MDI.AddReadonlySTXPToWorkspace", path, folderName);
        void IHardwareManagerMDICallback.RemoveSTXPFromWorkspace(string path) => Print("MDI.RemoveSTXPFromWorkspace", path);
        void IHardwareManagerMDICallback.RenameSTXPInWorkspace(string path, string newName) => Print("MDI.RenameSTXPInWorkspace", path, newName);
        void IHardwareManagerMDICallback.TryOpenFile(string pathFile) => Print("MDI.TryOpenFile", pathFile);

        // The Hardware Manager's calls to the host (IHardwareManagerCallback); the IDE is offline, not in setup mode.
        void IHardwareManagerCallback.CreateNewMDIWindow(string strPath, IHardwareManagerClient hwClient, IntPtr hwNode, string strMDIWindowID, string strNodeKey, bool bSetup, string strModuleID, string strBusNodeID, bool bIsPubSubModule, bool bSTXVM, bool bMotionSetup)
            => Print("HW.CreateNewMDIWindow", strPath, strMDIWindowID, strNodeKey, bSetup, strModuleID, strBusNodeID, bIsPubSubModule, bSTXVM, bMotionSetup);
        void IHardwareManagerCallback.SetController(string strPrj, string strConfig, IControllerData cData) => Print("HW.SetController", strPrj, strConfig, cData?.Name);
        void IHardwareManagerCallback.NotifyAxisDeleted(string strPrj, string strConfig, string strPath, bool bGenerateCode) => Print("HW.NotifyAxisDeleted", strPrj, strConfig, strPath, bGenerateCode);
        void IHardwareManagerCallback.NotifyAxisAdded(string strPrj, string strConfig) => Print("HW.NotifyAxisAdded", strPrj, strConfig);
        void IHardwareManagerCallback.NotifyAxisGroupDeleted(string strPrj, string strConfig, string strPath) => Print("HW.NotifyAxisGroupDeleted", strPrj, strConfig, strPath);
        void IHardwareManagerCallback.NotifyAxisGroupAdded(string strPrj, string strConfig) => Print("HW.NotifyAxisGroupAdded", strPrj, strConfig);
        void IHardwareManagerCallback.HandleKeyDown(int nKeyCode, bool bAlt, bool bShift, bool bControl) => Print("HW.HandleKeyDown", nKeyCode, bAlt, bShift, bControl);
        void IHardwareManagerCallback.SetActiveProject(string strPrj, int nPrjPosInWorkspace) => Print("HW.SetActiveProject", strPrj, nPrjPosInWorkspace);
        void IHardwareManagerCallback.SetActiveConfiguration(string strPrj, string strConfig, int nPrjPosInWorkspace) => Print("HW.SetActiveConfiguration", strPrj, strConfig, nPrjPosInWorkspace);
        bool IHardwareManagerCallback.CanChangeController(string strPrj, string strConfig) { Print("HW.CanChangeController", strPrj, strConfig); return true; }
        void IHardwareManagerCallback.AdjustMDIWindowTitle(string strPath, string strNewPath, string strWindowID, IntPtr newHwNode) => Print("HW.AdjustMDIWindowTitle", strPath, strNewPath, strWindowID);
        void IHardwareManagerCallback.AdjustMDIWindowHardwareNode(string strOldTreePath, IntPtr oldHwNode, string strNewTreePath, IntPtr newHwNode) => Print("HW.AdjustMDIWindowHardwareNode", strOldTreePath, strNewTreePath);
        void IHardwareManagerCallback.SetProjectModified(string strPrj, bool bModified) => Print("HW.SetProjectModified", strPrj, bModified);
        void IHardwareManagerCallback.SetForceRebuild(string strPrj, string strConfig, bool bForceRebuild) => Print("HW.SetForceRebuild", strPrj, strConfig, bForceRebuild);
        void IHardwareManagerCallback.CloseMDIWindow(string strPath, bool bCheckSubPathOnly, IntPtr hwNode) => Print("HW.CloseMDIWindow", strPath, bCheckSubPathOnly);
        string IHardwareManagerCallback.GenerateFormatString(string strSymbol, string strPrjName, string strConfigName) { Print("HW.GenerateFormatString", strSymbol, strPrjName, strConfigName); return string.Empty; }
        void IHardwareManagerCallback.ChangedAxisData(string strPrj, string strConfig, IAxisData axisData) => Print("HW.ChangedAxisData", strPrj, strConfig);
        void IHardwareManagerCallback.GetLibraryDescriptorsFromProject(string strPrj, out string[] arrLibDesc) { Print("HW.GetLibraryDescriptorsFromProject", strPrj); arrLibDesc = new string[0]; }
        void IHardwareManagerCallback.GetProjectFiles(string strPrj, int nFileType, out string[] arrLibDesc) { Print("HW.GetProjectFiles", strPrj, nFileType); arrLibDesc = new string[0]; }
        int IHardwareManagerCallback.GetWorkspacePaneState() { Print("HW.GetWorkspacePaneState"); return 0; }
        void IHardwareManagerCallback.SetWorkspacePaneState(int nPaneState) => Print("HW.SetWorkspacePaneState", nPaneState);
        void IHardwareManagerCallback.GetRegularGlobalFont(ref string strFaceName, ref float fSize) { Print("HW.GetRegularGlobalFont"); strFaceName = "DejaVu Sans"; fSize = 9; }
        void IHardwareManagerCallback.CloseMFCPopupMenu(bool bCloseMDIContextMenu) => Print("HW.CloseMFCPopupMenu", bCloseMDIContextMenu);
        void IHardwareManagerCallback.GetMainframeRect(ref int nLeft, ref int nTop, ref int nRight, ref int nBottom) { Print("HW.GetMainframeRect"); nLeft = 0; nTop = 0; nRight = 1024; nBottom = 768; }
        bool IHardwareManagerCallback.GetSetupMode() => false;
        bool IHardwareManagerCallback.GetOnlineMode() => false;
        string IHardwareManagerCallback.GetActiveWindowPath() => string.Empty;
        void IHardwareManagerCallback.GenerateCode(string strPrj, string strConfig) => Print("HW.GenerateCode", strPrj, strConfig);
        void IHardwareManagerCallback.CheckAxisOrAxisGroupLater(string strPrj, string strConfig) => Print("HW.CheckAxisOrAxisGroupLater", strPrj, strConfig);
        void IHardwareManagerCallback.SendRestartEvents() => Print("HW.SendRestartEvents");
        void IHardwareManagerCallback.SetModifiedFlag(bool isModified) => Print("HW.SetModifiedFlag", isModified);
    }

    // The setup/oscilloscope pane's and the two configuration dialogs' calls to the host.
    public partial class CallbackSink : IHardwareManagerSetupCallback,
        FenvoDor.ViewClasses.WPF.ExportDeclarationsDialog.IExportDeclarationsClientCallback,
        FenvoDor.ViewClasses.WPF.SetActiveConfigurationDialog.ISetActiveConfigurationClientCallback
    {
        void IHardwareManagerSetupCallback.OpenMDIWindowInJetSym(string strMDIWindowID, string strFileName) => Print("Setup.OpenMDIWindowInJetSym", strMDIWindowID, strFileName);
        void IHardwareManagerSetupCallback.HandleKeyDown(int nKeyCode, bool bAlt, bool bShift, bool bControl) => Print("Setup.HandleKeyDown", nKeyCode, bAlt, bShift, bControl);
        void IHardwareManagerSetupCallback.DeleteSetupOrOsciFile(string strPrj, string strPath, string strFileName) => Print("Setup.DeleteSetupOrOsciFile", strPrj, strPath, strFileName);
        void IHardwareManagerSetupCallback.NewFile(string strPrj, string strPath, bool bSetup, bool bOsci) => Print("Setup.NewFile", strPrj, strPath, bSetup, bOsci);
        int IHardwareManagerSetupCallback.GetWorkspacePaneState() { Print("Setup.GetWorkspacePaneState"); return 0; }
        void IHardwareManagerSetupCallback.SetWorkspacePaneState(int nPaneState) => Print("Setup.SetWorkspacePaneState", nPaneState);
        void IHardwareManagerSetupCallback.GetRegularGlobalFont(ref string strFaceName, ref float fSize) { Print("Setup.GetRegularGlobalFont"); strFaceName = "DejaVu Sans"; fSize = 9; }
        void FenvoDor.ViewClasses.WPF.ExportDeclarationsDialog.IExportDeclarationsClientCallback.OnClose() => Print("Export.OnClose");
        void FenvoDor.ViewClasses.WPF.ExportDeclarationsDialog.IExportDeclarationsClientCallback.OnExport() => Print("Export.OnExport");
        void FenvoDor.ViewClasses.WPF.SetActiveConfigurationDialog.ISetActiveConfigurationClientCallback.OnOk() => Print("SetActiveConfiguration.OnOk");
        void FenvoDor.ViewClasses.WPF.SetActiveConfigurationDialog.ISetActiveConfigurationClientCallback.OnCancel() => Print("SetActiveConfiguration.OnCancel");
    }

    public static partial class Jobs
    {
        /// <summary>
        /// Start/stop the STX VM: Stx019VM &lt;projectDir&gt; [project] — the IDE's new STX VM project through the Hardware
        /// Manager client (MONO_IOMAP=all, xvfb-run): LoadProject answers -1 (no hardware file yet), CreateNewHardwareConfig
        /// gives configuration Config1 the STX VM controller on 127.0.0.1 (the catalogue holds no hardware description of the
        /// STX VM: the window's message box is answered), then, with the VM in the process (IDE setting STXVM\OutOfProcess = no),
        /// StartSTXVM and StopSTXVM as the IDE's VM commands call them; in between the VM's input 1 is set (the VM's CPU window
        /// would) and its events and outputs are printed.
        /// </summary>
        public static int Stx019VM(string[] args)
        {
            IntPtr mainWindow = InitInstance();   // the IDE's main window, handed in at start; the owner of the project's dialogs
            string dir = Path.GetFullPath(args.Length > 0 ? args[0] : "Stx019VM"), project = args.Length > 1 ? args[1] : "Prj", prjFile = dir + "\\" + project + ".stxp";
            Directory.CreateDirectory(Path.Combine(dir, "Config1"));   // the configuration folder, which the IDE makes with the configuration
            using (var key = Registry.CurrentUser.CreateSubKey(RegistryHelper.RegistryRootProduct.Substring(@"HKEY_CURRENT_USER\".Length) + @"\STXVM"))
                key.SetValue("OutOfProcess", "no");
            STXVM.StateChanged += (sender, id, e) => CallbackSink.Print("STXVM.StateChanged", id, e.GetType().Name, e.ToString());

            IHardwareManagerClient client = new HardwareManagerClient();
            client.SetApplicationName("IdeHost", "1.0");
            client.LoadXMLRootData();
            client.ConnectToHardwareManagerView(System.Runtime.InteropServices.Marshal.GetIUnknownForObject(new CallbackSink()), true, mainWindow, false);
            string invalidConfigs = string.Empty, invalidControllers = string.Empty;
            Console.WriteLine("LoadProject = " + client.LoadProject(project, prjFile, "main.stxp", true, "Config1", true, 1, ref invalidConfigs, ref invalidControllers));
            var cData = client.CreateControllerData();
            cData.CtrlType = (int)Solnolia.Common.Hardware.ControllerID.JetSTX_VM;
            cData.Name = "STX-VM";
            var answer = AnswerMessageBoxes(System.Windows.Forms.DialogResult.OK);
            client.CreateNewHardwareConfig(project, "Config1", "main.stxp", cData, project, "Config1", false, false, 1, dir + "\\");
            answer.Stop();
            ControllerDefaults(client, cData, "STX-VM", project, "Config1", "127.0.0.1");   // the project has a configuration only now
            client.SetActiveProjectAndConfiguration(project, "Config1", 0);
            var main = client.GetMainController(project, "Config1");
            Console.WriteLine($"Config1 controller: {main?.Name} type {main?.CtrlType} at {main?.EthernetIPAddress}");

            Console.WriteLine("StartSTXVM = " + client.StartSTXVM(project, "Config1", false, true, false));
            var vm = STXVM.Instance;   // the VM the client started
            Console.WriteLine($"initialized={vm.IsInitialized()} id={vm.ID} running={vm.InterpreterRunning()}");
            vm.SetInput(1, true);
            for (int i = 0; i < 20 && !vm.GetOutputs()[1]; i++)
                System.Threading.Thread.Sleep(50);   // the VM's program answers with an IO event
            Console.WriteLine("outputs: " + string.Join("", vm.GetOutputs().ConvertAll(b => b ? "1" : "0")) + " error LED: " + vm.GetErrorLedStatus());
            bool outputSet = vm.GetOutputs()[1];
            Console.WriteLine("StopSTXVM = " + client.StopSTXVM(false));
            Console.WriteLine($"after stop: initialized={vm.IsInitialized()}");
            Console.WriteLine("SaveProject = " + client.SaveProject(project, prjFile, "1.0"));
            client.EndHardwareManagerViewConnection();
            return outputSet && !vm.IsInitialized() ? 0 : 1;
        }

        /// <summary>
        /// Open the hardware window: Hw019Window &lt;projectDir&gt; &lt;project&gt; [seconds] — creates the COM-visible
        /// HardwareManagerClient the way the IDE creates it, connects the callback sink,
        /// opens the hardware window, loads the project's hardware file (&lt;projectDir&gt;/&lt;project&gt;.hardware; MONO_IOMAP=all) with the
        /// workspace's expanded nodes, adds a configuration Config2 with a JC-940-MC and an axis Axis1 to Config1, asks for the axis' node
        /// window, adds a JX3-BN-ETH bus node (publisher/subscriber) to Config1's network and right-clicks the Hardware node, the network,
        /// the bus node and the controller (each menu's items printed: text, hidden, disabled), keeps the window up with the controller's
        /// menu open for some seconds (screenshots under xvfb-run), generates the configuration files with the bus node in place (printing
        /// the files written) and the hardware code, saves the project and the workspace's expanded nodes (SaveWorkspaceStarted, SaveWorkspaceData,
        /// SaveWorkspaceCompleted) and closes the connection.
        /// </summary>
        public static int Hw019Window(string[] args)
        {
            IntPtr mainWindow = InitInstance();   // the IDE's main window, handed in at start; the owner of the project's dialogs
            // The IDE hands in the project file's path in Windows form; run with MONO_IOMAP=all.
            string project = args[1], prjFile = Path.GetFullPath(args[0]) + "\\" + project + ".stxp";
            Directory.CreateDirectory(Path.Combine(Path.GetFullPath(args[0]), "Config1"));   // the project's configuration folder, which the IDE makes with the project
            IHardwareManagerClient client = new HardwareManagerClient();
            client.SetApplicationName("IdeHost", "1.0");
            client.LoadXMLRootData();
            client.SetEnableHardwareScan(true);   // the IDE's settings: hardware scan (the Hardware node's menu) and publisher/subscriber on
            client.SetEnablePubSub(true);
            client.ConnectToHardwareManagerView(System.Runtime.InteropServices.Marshal.GetIUnknownForObject(new CallbackSink()), true, mainWindow, false);
            client.SetSizeAndPos(800, 600, 0, 0);
            // The workspace options the IDE keeps: which nodes of the hardware tree are expanded.
            string workspace = Path.Combine(Path.GetFullPath(args[0]), project + ".workspace.xml");
            File.WriteAllText(workspace, "<WORKSPACE_OPTIONS><ExpandedTreenodesHWM>" + string.Concat(new[] { "", "/Config1", "/Config1/Hardware", "/Config1/Hardware/JC-360-MC", "/Config1/Hardware/Network", "/Config1/Hardware/Network/JC-360-MC", "/Config2", "/Config2/Hardware", "/Config2/Hardware/Network" }
                .Select(n => "<Location>" + project + " System" + n + "</Location>")) + "</ExpandedTreenodesHWM></WORKSPACE_OPTIONS>");
            client.LoadWorkspaceData(workspace);
            string invalidConfigs = string.Empty, invalidControllers = string.Empty;
            int loaded = client.LoadProject(project, prjFile, "main.stxp", true, "Config1", true, 1, ref invalidConfigs, ref invalidControllers);
            Console.WriteLine($"LoadProject = {loaded}, invalid configurations '{invalidConfigs}', invalid controllers '{invalidControllers}'");
            client.SetActiveProjectAndConfiguration(project, "Config1", 0);
            var main = client.GetMainController(project, "Config1");
            Console.WriteLine($"main controller: {main?.Name} type {main?.CtrlType} at {main?.EthernetIPAddress}");
            // The user adds a configuration with another controller (the IDE's "new configuration").
            var cData = ControllerDefaults(client, client.CreateControllerData(), "JC-940-MC", project, "Config1", "127.0.0.1");
            client.CreateNewHardwareConfig(project, "Config2", "main.stxp", cData, project, "Config1", false, false, 1, Path.GetFullPath(args[0]) + "\\");
            var main2 = client.GetMainController(project, "Config2");
            Console.WriteLine($"Config2 controller: {main2?.Name} type {main2?.CtrlType}");
            // The IDE hands the axes of Config1 back with one more (AdjustControllerAndAxisData), filled in as its axis dialog does.
            var axis = (AxisData)client.CreateAxisData();
            axis.Name = "Axis1";
            axis.AxisType = "MC-JM204";
            axis.MotionControl = true;
            axis.Ethernet = true;
            axis.IPAddress = "127.0.0.1";
            client.AdjustControllerAndAxisData(project, "Config1", null, new[] { System.Runtime.InteropServices.Marshal.GetIUnknownForObject(axis) }, null);
            int axes, mcAxes, groups;
            client.GetNumberOfAxes(project, "Config1", out axes, out mcAxes, out groups);
            Console.WriteLine($"Config1 axes: {axes} ({mcAxes} MC), tree path of Axis1: {client.GetAxisTreePath(project, "Config1", "Axis1")}");
            client.LoadWorkspaceCompleted();
            // The user opens the new axis' node: the hardware window asks the host for an MDI window (CreateNewMDIWindow). The host
            // would show it with a HardwareManagerMDIClient; its view holds pages with WPF parts (ConfigurationPage's ElementHost),
            // which Mono cannot load, so the host prints the request only.
            var hwm = (HardwareManagerClient)client;
            hwm.OpenMDIWindow(hwm.GetHardwareConfiguration(project, "Config1").ArrHardwareNodes.First(n => n.Key == "Axis1"), false);
            // Prj019 has no publisher/subscriber node: the user adds a JX3-BN-ETH bus node to Config1's network (as in Hw019Services).
            const System.Reflection.BindingFlags Private = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
            var view = System.Windows.Forms.Application.OpenForms.OfType<FenvoDor.ViewClasses.HardwareManagerView>().Single();
            var tree = (System.Windows.Forms.TreeView)view.GetType().GetField("HardwareManagerTreeView", Private).GetValue(view);
            hwm.GetXMLControllerData(null, "C23", null, null, out FenvoDor.Controller busNode, out _);
            view.AddEthernetModuleMethod(busNode, null, 1, view.FindControllerNode(project, "Config1").Parent);
            // The user right-clicks the Hardware node, the network, the bus node and the controller: the tree shows the node's menu
            // (ContextMenuStrip.Show raises its Opening and Opened events); the controller's menu stays open for the screenshot.
            Func<System.Windows.Forms.TreeNodeCollection, string, System.Windows.Forms.TreeNode> find = null;
            find = (nodes, text) => nodes.Cast<System.Windows.Forms.TreeNode>().Select(n => n.Text == text || n.Text.StartsWith(text + " (") ? n : find(n.Nodes, text)).FirstOrDefault(n => n != null);
            System.Windows.Forms.ContextMenuStrip menu = null;
            foreach (var text in new[] { "Hardware", "Network", "JX3-BN-ETH", "JC-360-MC" })
            {
                menu?.Close();
                var node = find(find(tree.Nodes, "Config1").Nodes, text);
                tree.SelectedNode = node;
                menu = node.ContextMenuStrip;
                menu.Show(tree, node.Bounds.Left + 20, node.Bounds.Bottom);
                System.Windows.Forms.Application.DoEvents();
                Console.WriteLine($"menu of '{node.Text}': " + string.Join(", ", menu.Items.Cast<System.Windows.Forms.ToolStripItem>()
                    .Select(i => $"'{i.Text}'" + (i.Available ? "" : " (hidden)") + (i.Enabled ? "" : " (disabled)"))));
            }
            // The publisher/subscriber menu of the designer: no node carries it, and its items are not in its Items.
            Console.WriteLine("AddPublisherSubscriberMenuStrip (on no node): " + string.Join(", ", new[] { "AddSubscriberMenuItem", "AddPublisherMenuItem", "exportPublicationsToolStripMenuItem", "importPublicationsToolStripMenuItem" }
                .Select(name => $"'{((System.Windows.Forms.ToolStripItem)view.GetType().GetField(name, Private).GetValue(view)).Text}'")));
            var until = DateTime.Now.AddSeconds(args.Length > 2 ? int.Parse(args[2]) : 2);
            while (DateTime.Now < until)
            {
                System.Windows.Forms.Application.DoEvents();
                System.Threading.Thread.Sleep(50);
            }
            menu.Close();
            Console.WriteLine("GenerateConfigFiles = " + client.GenerateConfigFiles(project, "Config1"));
            foreach (var f in Directory.GetFiles(Path.Combine(Path.GetFullPath(args[0]), "Config1")).OrderBy(f => f))
                Console.WriteLine($"  file {Path.GetFileName(f)}, {new FileInfo(f).Length} bytes");
            client.GenerateCode(project, "Config1", new string[0], out string[] generated);
            Console.WriteLine("GenerateCode: " + string.Join(", ", generated ?? new string[0]));
            Console.WriteLine("SaveProject = " + client.SaveProject(project, prjFile, "1.0"));
            // The IDE saves its workspace: the window writes which nodes are expanded into the workspace options.
            client.SaveWorkspaceStarted();
            client.SaveWorkspaceData(workspace);
            client.SaveWorkspaceCompleted();
            System.Windows.Forms.Application.DoEvents();
            var expanded = System.Xml.Linq.XDocument.Load(workspace.Replace('\\', '/')).Descendants("ExpandedTreenodesHWM").SelectMany(e => e.Elements()).Select(e => e.Value).ToList();
            Console.WriteLine($"SaveWorkspaceData: {expanded.Count} expanded node(s): " + string.Join(", ", expanded));
            client.EndHardwareManagerViewConnection();
            return 0;
        }

        /// <summary>
        /// Scan the network: Hw019Scan &lt;projectDir&gt; &lt;project&gt; [seconds] — opens the hardware window with the
        /// project (MONO_IOMAP=all, xvfb-run) and plays the user: selects the configuration's Hardware node, opens its menu (printing
        /// whether "Scan hardware" is enabled) and clicks "Scan hardware", and in the
        /// dialog chooses the JetIP scan from the local address (127.0.0.1, the controller stand-in answers) and presses Scan;
        /// prints what the dialog found, keeps it up for some seconds (screenshots), selects the scanned controller, prints whether
        /// "Replace main controller" is enabled, presses it and Apply (OK), and prints the configuration's controller.
        /// </summary>
        public static int Hw019Scan(string[] args)
        {
            IntPtr mainWindow = InitInstance();   // the IDE's main window, handed in at start; the owner of the project's dialogs
            string project = args[1], prjFile = Path.GetFullPath(args[0]) + "\\" + project + ".stxp";
            IHardwareManagerClient client = new HardwareManagerClient();
            client.SetApplicationName("IdeHost", "1.0");
            client.LoadXMLRootData();
            client.SetEnableHardwareScan(true);
            client.ConnectToHardwareManagerView(System.Runtime.InteropServices.Marshal.GetIUnknownForObject(new CallbackSink()), true, mainWindow, false);
            client.SetSizeAndPos(800, 600, 0, 0);
            string invalidConfigs = string.Empty, invalidControllers = string.Empty;
            // Project type 1, the one the controller catalogue's controllers are offered for (the scanned controller's data is looked up by it).
            Console.WriteLine("LoadProject = " + client.LoadProject(project, prjFile, "main.stxp", true, "Config1", true, 1, ref invalidConfigs, ref invalidControllers));
            string[] controllers = { "JC-340", "JC-360-MC", "JC-940-MC" };   // the controllers the IDE offers for the project
            client.AddControllers(project, controllers, controllers);
            var cData = client.GetMainController(project, "Config1");
            cData.CanEthernet = true;   // the controller's interfaces, as the IDE's project settings hand them in
            client.SetControllerSpecificData(project, "Config1", cData);

            const System.Reflection.BindingFlags Private = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
            var view = System.Windows.Forms.Application.OpenForms.OfType<FenvoDor.ViewClasses.HardwareManagerView>().Single();
            var tree = (System.Windows.Forms.TreeView)view.GetType().GetField("HardwareManagerTreeView", Private).GetValue(view);
            tree.SelectedNode = tree.Nodes[0].Nodes[0].Nodes[0];   // the user selects the configuration's "Hardware" node
            int found = 0, state = 0;
            DateTime until = DateTime.MaxValue;
            var timer = new System.Windows.Forms.Timer { Interval = 200 };
            timer.Tick += (sender, e) =>
            {
                var dialog = System.Windows.Forms.Application.OpenForms.OfType<FenvoDor.ViewClasses.ScanHardwareDialog>().FirstOrDefault();
                if (dialog == null)
                    return;
                var scanButton = (System.Windows.Forms.Button)FindControl(dialog, "buttonScan");
                if (state == 0)
                {
                    ((System.Windows.Forms.RadioButton)FindControl(dialog, "radioButtonJetIPScan")).Checked = true;
                    Console.WriteLine("scan from " + ((System.Windows.Forms.ComboBox)FindControl(dialog, "comboBoxJetIPScanLocal")).SelectedItem);
                    scanButton.PerformClick();
                    state = 1;
                    until = DateTime.Now.AddSeconds(20);
                }
                else if (state == 1 && (scanButton.Enabled || DateTime.Now > until))
                {
                    var scanned = (System.Windows.Forms.TreeView)FindControl(dialog, "treeViewScannedHardware");
                    Console.WriteLine("scan result: " + FindControl(dialog, "labelScanning").Text);
                    foreach (System.Windows.Forms.TreeNode node in scanned.Nodes)
                        PrintTreeNode(node, "  ");
                    found = scanned.Nodes.Count;
                    state = 2;
                    until = DateTime.Now.AddSeconds(args.Length > 2 ? int.Parse(args[2]) : 1);
                }
                else if (state == 2 && DateTime.Now > until)
                {
                    // The user selects the scanned controller, presses "Replace main controller" and closes the dialog with OK (Apply).
                    timer.Stop();
                    var scanned = (System.Windows.Forms.TreeView)FindControl(dialog, "treeViewScannedHardware");
                    scanned.SelectedNode = scanned.Nodes.Count > 0 ? scanned.Nodes[0].FirstNode : null;   // the controller under its address
                    var replace = (System.Windows.Forms.Button)FindControl(dialog, "buttonReplaceMainController");
                    Console.WriteLine($"selected {scanned.SelectedNode?.Text}: {replace.Name} '{replace.Text}' enabled {replace.Enabled}, message '{FindControl(dialog, "textBoxMessage").Text}'");
                    replace.PerformClick();
                    var apply = (System.Windows.Forms.Button)FindControl(dialog, "buttonApply");
                    if (apply.Enabled)
                        apply.PerformClick();
                    else
                        dialog.Close();
                }
            };
            timer.Start();
            // The user opens the Hardware node's menu (its Opening and Opened events) and clicks "Scan hardware".
            var menu = tree.SelectedNode.ContextMenuStrip;
            menu.Show(tree, tree.SelectedNode.Bounds.Location);
            System.Windows.Forms.Application.DoEvents();
            var scanItem = menu.Items[0];
            Console.WriteLine($"menu item {scanItem.Name} '{scanItem.Text}': enabled {scanItem.Enabled}");
            scanItem.PerformClick();
            var main = client.GetMainController(project, "Config1");
            Console.WriteLine($"Config1 controller: {main?.Name} (type {main?.CtrlType}) at {main?.EthernetIPAddress}");
            client.EndHardwareManagerViewConnection();
            return found > 0 ? 0 : 1;
        }

        private static System.Windows.Forms.Control FindControl(System.Windows.Forms.Control parent, string name) =>
            parent.Controls.Find(name, true).FirstOrDefault();

        private static void PrintTreeNode(System.Windows.Forms.TreeNode node, string indent)
        {
            Console.WriteLine(indent + node.Text);
            foreach (System.Windows.Forms.TreeNode child in node.Nodes)
                PrintTreeNode(child, indent + "  ");
        }

        /// <summary>
        /// Load/save a project's hardware configuration, generate its configuration files:
        /// Hw019Config &lt;projectDir&gt; &lt;project&gt; — loads &lt;projectDir&gt;/&lt;project&gt;.hardware into the Hardware Manager
        /// (MONO_IOMAP=all, xvfb-run), prints each configuration's controller and nodes, has the client write each configuration's
        /// files (GenerateConfigFiles: the consistency check and the files its controller's catalogue entry asks for, e.g.
        /// ModConfig.da, and for an MC controller the MC motion files, e.g. MC.ini, in &lt;projectDir&gt;/&lt;configuration&gt;) and,
        /// for a controller with an EtherCAT master, the devices' PDO information with ConfigENI.xml through BeltaVia
        /// (GenerateDeviceModulePDOInfoFiles; the ESI files are the user's: in &lt;projectDir&gt;/&lt;configuration&gt;/Resources/EtherCAT,
        /// where the project reads them); then saves the project.
        /// </summary>
        public static int Hw019Config(string[] args)
        {
            IntPtr mainWindow = InitInstance();   // the IDE's main window, handed in at start; the owner of the project's dialogs
            string dir = Path.GetFullPath(args[0]), project = args[1], prjFile = dir + "\\" + project + ".stxp";
            var client = new HardwareManagerClient();
            client.SetApplicationName("IdeHost", "1.0");
            client.LoadXMLRootData();
            client.ConnectToHardwareManagerView(System.Runtime.InteropServices.Marshal.GetIUnknownForObject(new CallbackSink()), false, mainWindow, true);
            string invalidConfigs = string.Empty, invalidControllers = string.Empty;
            int loaded = client.LoadProject(project, prjFile, "main.stxp", true, "Config1", true, 1, ref invalidConfigs, ref invalidControllers);
            Console.WriteLine($"LoadProject = {loaded}");
            int errors = loaded == 1 ? 0 : 1;
            foreach (var config in client.GetHardwareTree(project)?.ArrConfigurations ?? new System.Collections.Generic.List<HardwareConfiguration>())
            {
                Directory.CreateDirectory(Path.Combine(dir, config.Name));   // the configuration folder, which the IDE makes with the configuration
                client.SetActiveProjectAndConfiguration(project, config.Name, 0);
                var main = client.GetMainController(project, config.Name);
                Console.WriteLine($"configuration {config.Name}: controller {main?.Name} type {main?.CtrlType} at {main?.EthernetIPAddress}, cycle time {((ControllerData)main)?.CycleTime}");
                foreach (var node in config.ArrHardwareNodes)
                    PrintNode(node, "  ");
                Console.WriteLine("GenerateConfigFiles = " + client.GenerateConfigFiles(project, config.Name));
                if (config.MainController?.BusMasters?.Any(bm => bm.Type == BusType.EtherCAT) == true)
                {
                    string eniMsg = string.Empty, configDir = dir + "\\" + config.Name + "\\";
                    int eniErrors = 0;
                    bool pdo = client.GenerateDeviceModulePDOInfoFiles(project, config.Name, configDir + "EtherCATPDO.stxp", configDir + "EtherCATDevices.stxp",
                        configDir + "HardwareTree.stxp", dir + "\\", ref eniMsg, ref eniErrors);
                    Console.WriteLine($"GenerateDeviceModulePDOInfoFiles = {pdo}, {eniErrors} ENI error(s)" + (string.IsNullOrEmpty(eniMsg) ? "" : ": " + eniMsg.Trim()));
                    errors += pdo ? 0 : 1;
                }
                foreach (var f in Directory.GetFiles(Path.Combine(dir, config.Name)).OrderBy(f => f))
                    Console.WriteLine($"  file {Path.GetFileName(f)}, {new FileInfo(f).Length} bytes");
            }
            Console.WriteLine("SaveProject = " + client.SaveProject(project, prjFile, "1.0"));
            client.EndHardwareManagerViewConnection();
            return errors;
        }

        /// <summary>
        /// EtherCAT diagnosis: Hw019EcDiagnosis &lt;hardwareFile&gt; &lt;eniFile&gt; — starts the EC-Master
        /// stand-in's simulated master with the slaves of the ENI file on 127.0.0.1 (the controller's address in the
        /// hardware file, RAS port 6000), builds the diagnosis page's model, data service and view model the way
        /// EtherCATDiagnosisPage does, switches to setup mode and prints what the view model shows.
        /// </summary>
        public static int Hw019EcDiagnosis(string[] args)
        {
            ServiceInitializer.CreateServices();
            var tree = new HardwareTree();
            tree.LoadFromXml(HardwareTree.LoadFromFile(args[0]).DocumentElement);
            var hwConfig = tree.ArrConfigurations[0];
            using (var master = new EcWrapperDotNet.SimulatedMaster(args[1], IPAddress.Loopback, RASClient.Contracts.Constants.PortRasMaster))
            {
                var model = new FenvoDor.EtherCat.Diagnosis.Model.Factories.EtherCatDiagnosisModelFactory().Create();
                var dataService = new FenvoDor.EtherCat.Diagnosis.Services.Factories.EtherCatDiagnosisDataServiceFactory().Create(model,
                    new FenvoDor.EtherCat.Diagnosis.Services.Factories.Jet32AdapterFactory(), hwConfig, null /* the message box service has WPF-typed members, which Mono cannot load */,
                    new FenvoDor.EtherCat.Diagnosis.Services.Factories.EtherCATInfoServiceFactory(),
                    new Solnolia.Common.Wrapper.Implementation.Factories.SystemWrapperFactory(),
                    new RASClient.Impl.Model.Factories.ECatSubDeviceViewFactory(), new RASClient.Impl.Model.Factories.ECatSubModuleViewFactory(),
                    new FenvoDor.EtherCat.Diagnosis.Services.Factories.ECatSubModuleViewComparerFactory(),
                    new FenvoDor.EtherCat.Diagnosis.Services.Factories.ThreadSleepServiceFactory());
                dataService.EcRasNotification += (o, e) => CallbackSink.Print("EcRasNotification", e.Type, e.Code, e.Message);
                var viewModel = (FenvoDor.EtherCat.Diagnosis.ViewModel.EtherCatDiagnosisViewModel)
                    new FenvoDor.EtherCat.Diagnosis.ViewModel.Factories.EtherCatDiagnosisViewModelFactory().Create(model, dataService);
                dataService.SetSetupMode(true);
                for (int i = 0; i < 50 && (hwConfig.EtherCATRasClient == null || !hwConfig.EtherCATRasClient.IsConnected); i++)
                    System.Threading.Thread.Sleep(100);
                Console.WriteLine($"RAS client connected: {hwConfig.EtherCATRasClient?.IsConnected}");
                for (int i = 0; i < 3; i++)
                {
                    dataService.SetSetupMode(true);   // one update tick
                    System.Threading.Thread.Sleep(500);
                }
                Console.WriteLine($"main device state: {viewModel.SelectedMainDeviceStatus}");
                Console.WriteLine($"sub devices: configured {viewModel.NumberOfSubDevicesInConfiguration}, connected {viewModel.NumberOfSubDevicesCurrentlyConnected}");
                foreach (var item in model.SubDeviceViews)
                    Console.WriteLine($"  {item.StationAddress} {item.Name} vendor 0x{item.VendorId:X} product 0x{item.ProductCode:X} {item.State}");
                Console.WriteLine("warnings: " + viewModel.Warnings);
                dataService.Exit();
            }
            return 0;
        }

        /// <summary>
        /// Publisher/subscriber, OPC UA settings, licence checks: Hw019Services &lt;projectDir&gt; &lt;project&gt; — opens the
        /// hardware window with the project (MONO_IOMAP=all, xvfb-run) with publisher/subscriber enabled, adds a JX3-BN-ETH bus node to
        /// Config1's network the way the "add Ethernet module" dialog adds it (its publisher/subscriber pair is made with it), lists
        /// the communications, stops and restarts publisher/subscriber on the controller stand-in (StopPubSub, RestartPubSub); adds Config2 with a JC-940-MC, turns its OPC UA server on with a symbol, renames it, writes the
        /// configuration files (settings.ini, roles.ini, passwd) and prints settings.ini; checks the hardware licences of both
        /// configurations and asks the software licence for an activation; saves the project.
        /// </summary>
        public static int Hw019Services(string[] args)
        {
            IntPtr mainWindow = InitInstance();   // the IDE's main window, handed in at start; the owner of the project's dialogs
            string dir = Path.GetFullPath(args[0]), project = args[1], prjFile = dir + "\\" + project + ".stxp";
            IHardwareManagerClient client = new HardwareManagerClient();
            var hwm = (HardwareManagerClient)client;
            client.SetApplicationName("IdeHost", "1.0");
            client.LoadXMLRootData();
            client.SetEnablePubSub(true);
            client.ConnectToHardwareManagerView(System.Runtime.InteropServices.Marshal.GetIUnknownForObject(new CallbackSink()), true, mainWindow, false);
            string invalidConfigs = string.Empty, invalidControllers = string.Empty;
            Console.WriteLine("LoadProject = " + client.LoadProject(project, prjFile, "main.stxp", true, "Config1", true, 1, ref invalidConfigs, ref invalidControllers));
            client.SetActiveProjectAndConfiguration(project, "Config1", 0);

            // Publisher/subscriber: the user adds a JX3-BN-ETH to the network of Config1.
            var view = System.Windows.Forms.Application.OpenForms.OfType<FenvoDor.ViewClasses.HardwareManagerView>().Single();
            hwm.GetXMLControllerData(null, "C23", null, null, out FenvoDor.Controller busNode, out _);
            view.AddEthernetModuleMethod(busNode, null, 1, view.FindControllerNode(project, "Config1").Parent);
            foreach (var psc in hwm.PubSubCommunications)
                Console.WriteLine($"  communication {psc.BusNodePub.Name} ({psc.BusNodePub.ID}) -> {psc.CtrlNodeSub.Name}, {psc.CtrlNodePub.Name} -> {psc.BusNodeSub.Name}");
            Console.WriteLine("IsPubSubUsed(Config1) = " + client.IsPubSubUsed(project, "Config1"));
            // Saving writes the communications into the nodes; the IDE rebuilds them from there (CreatePubSubCommunications).
            Console.WriteLine("SaveProject = " + client.SaveProject(project, prjFile, "1.0"));
            Console.WriteLine("CreatePubSubCommunications: '" + client.CreatePubSubCommunications() + "', " + hwm.PubSubCommunications.Count() + " communication(s)");
            // The IDE's "Stop pub sub" and "Start pub sub" (the interface's RestartPubSub) against the controller stand-in.
            string pubSubInfo = string.Empty;
            Console.WriteLine("StopPubSub(Config1) = " + client.StopPubSub(project, "Config1", ref pubSubInfo) + Environment.NewLine + pubSubInfo.TrimEnd());
            pubSubInfo = string.Empty;
            Console.WriteLine("RestartPubSub(Config1) = " + client.RestartPubSub(project, "Config1", ref pubSubInfo) + Environment.NewLine + pubSubInfo.TrimEnd());
            foreach (var node in hwm.GetHardwareConfiguration(project, "Config1").ArrHardwareNodes)
            {
                Console.WriteLine($"  node {node.ID} {node.Name} bus node {node.BusNodeID}");
                foreach (var pub in node.PubList)
                    Console.WriteLine($"  {node.Name} (bus node {node.BusNodeID}) publisher {pub.Name} ID {pub.ID} host {pub.HostID} cycle {pub.CycleTime}");
                foreach (var sub in node.SubList)
                    Console.WriteLine($"  {node.Name} (bus node {node.BusNodeID}) subscriber {sub.Name} ID {sub.ID} host {sub.HostID}");
            }

            // OPC UA: Config2 with a JC-940-MC; the OPC UA page's settings are written into the configuration.
            var cData = ControllerDefaults(client, client.CreateControllerData(), "JC-940-MC", project, "Config1", "127.0.0.1");
            Directory.CreateDirectory(Path.Combine(dir, "Config2"));   // the configuration folder, which the IDE makes with the configuration
            client.CreateNewHardwareConfig(project, "Config2", "main.stxp", cData, project, "Config1", false, false, 1, dir + "\\");
            var cfg2 = hwm.GetHardwareConfiguration(project, "Config2");
            Console.WriteLine("HasOPCUAServerData(Config2) before = " + client.HasOPCUAServerData(project, "Config2"));
            cfg2.OPCUAServerData.IsInUseServer = true;
            cfg2.OPCUAServerData.ServerName = "Line1";
            cfg2.OPCUAServerData.PortNumber = 4841;
            cfg2.OPCUAServerData.UserName = "operator";
            cfg2.OPCUAServerData.UserPassword = "Line1-operator";
            cfg2.OPCUAServerData.Symbols.Add(new OPCUASymbol { SymbolName = "nCounter", DataType = "INT", Publish = true });
            Console.WriteLine("HasOPCUAServerData(Config2) after = " + client.HasOPCUAServerData(project, "Config2"));
            client.NotifyMainProgramNameChanged(project, "Machine.stxp");
            string found = null;
            client.DoRenameInOPCUA(project, "nCounter", null, true, ref found);
            Console.WriteLine($"DoRenameInOPCUA find nCounter: '{found}'");
            client.DoRenameInOPCUA(project, "nCounter", "nPieces", false, ref found);
            Console.WriteLine("symbols after rename: " + string.Join(", ", cfg2.OPCUAServerData.Symbols.Select(sym => sym.SymbolName)));
            string downloadMsg = string.Empty;
            Console.WriteLine("DownloadFiles(Config2, OPC UA settings) = " + client.DownloadFiles(project, "Config2", (int)DownloadFileType.downloadFileTypeOPCUASettings, 0, ref downloadMsg));
            Console.WriteLine(downloadMsg);
            foreach (var f in Directory.GetFiles(dir, "*", SearchOption.AllDirectories).Where(f => f.IndexOf("OPCUA", StringComparison.OrdinalIgnoreCase) >= 0 || f.EndsWith(".ini") || Path.GetFileName(f) == "passwd"))
                Console.WriteLine("  file " + f.Substring(dir.Length));
            var settings = Directory.GetFiles(dir, "settings.ini", SearchOption.AllDirectories).FirstOrDefault();
            if (settings != null)
                Console.WriteLine(string.Join(Environment.NewLine, File.ReadAllLines(settings).Where(l => l.Contains("Application") || l.Contains("URL"))));

            // Licences: the IDE checks them before a download.
            foreach (var config in new[] { "Config1", "Config2" })
            {
                bool licenceManager = client.CheckLicenseManager(project, config);
                Console.WriteLine($"CheckLicenseManager({config}) = {licenceManager}");
                if (licenceManager)
                {
                    Console.WriteLine("  required: " + string.Join(", ", new Solnolia.Common.HardwareLicenses.HardwareLicensesManager(hwm.GetHardwareConfiguration(project, config))
                        .GetRequiredLicenses().Select(r => $"code {r.LicenseCode} x{r.Count}")));
                    Console.WriteLine($"  CheckHardwareLicenses({config}) = {client.CheckHardwareLicenses(project, config)}");
                }
            }
            var activation = Solnolia.Common.SoftwareLicensing.Licensing.Instance.ActivateLicense("IDEHOST-TRY");
            Console.WriteLine($"software licence activation: {activation.ErrorCode} {activation.Message}");
            Console.WriteLine("SaveProject = " + client.SaveProject(project, prjFile, "1.0"));
            client.EndHardwareManagerViewConnection();
            return 0;
        }

        /// <summary>
        /// Setup and oscilloscope file pane, export declarations, set active configuration, overview:
        /// Hw019SetupPane &lt;projectDir&gt; &lt;project&gt; — loads the project into the Hardware Manager, opens the setup pane
        /// (HardwareManagerSetupClient) with a watch and an oscilloscope file of the project, adds, renames and removes files as
        /// the IDE reports them (AddNewSetupFile, RenameFile, DeleteSetupFile, DeleteOsciFile, AddNewOsciFile), removes the project's
        /// entry (DeleteProjectEntry), prints the pane's tree after each step; then drives the export-declarations and
        /// set-active-configuration clients with the user's choice and asks for the overview (under Mono their view models run; the clients
        /// and the overview hold WPF windows, which Mono cannot load, and a file removed through the pane stays listed, as Mono's
        /// TreeView.Nodes.Remove removes root nodes only).
        /// </summary>
        public static int Hw019SetupPane(string[] args)
        {
            IntPtr mainWindow = InitInstance();   // the IDE's main window, handed in at start; the owner of the project's dialogs
            string dir = Path.GetFullPath(args[0]), project = args[1];
            var sink = new CallbackSink();
            IHardwareManagerClient client = new HardwareManagerClient();
            client.SetApplicationName("IdeHost", "1.0");
            client.LoadXMLRootData();
            client.ConnectToHardwareManagerView(System.Runtime.InteropServices.Marshal.GetIUnknownForObject(sink), false, mainWindow, true);
            string invalidConfigs = string.Empty, invalidControllers = string.Empty;
            Console.WriteLine("LoadProject = " + client.LoadProject(project, dir + "\\" + project + ".stxp", "main.stxp", true, "Config1", true, 1, ref invalidConfigs, ref invalidControllers));
            client.SetActiveProjectAndConfiguration(project, "Config1", 0);

            // The project's files, as the IDE lists them ("path|folder").
            Directory.CreateDirectory(Path.Combine(dir, "Setup"));
            Directory.CreateDirectory(Path.Combine(dir, "Osci"));
            string watch1 = dir + "\\Setup\\Watch1.jsw", watch2 = dir + "\\Setup\\Watch2.jsw", osci1 = dir + "\\Osci\\Trace1.jos";
            foreach (var f in new[] { watch1, watch2, osci1 })
                File.WriteAllText(f.Replace('\\', '/'), string.Empty);
            IHardwareManagerSetupClient setup = new HardwareManagerSetupClient();
            setup.ConnectToHardwareManagerSetupView(System.Runtime.InteropServices.Marshal.GetIUnknownForObject(sink), true);
            setup.SetHardwareManagerClient(client);
            Console.WriteLine("setup LoadProject = " + setup.LoadProject(project, new[] { "Config1" }, "Config1", new[] { watch1 + "|Setup" }, new[] { osci1 + "|Osci" }));
            setup.SetActiveProjectAndConfiguration(project, "Config1", 0);
            var tree = (System.Windows.Forms.TreeView)FindControl(System.Windows.Forms.Application.OpenForms.OfType<FenvoDor.ViewClasses.HardwareManagerSetupView>().Single(), "HardwareManagerSetupTreeView");
            Action<string> printTree = step => { Console.WriteLine(step + ":"); foreach (System.Windows.Forms.TreeNode n in tree.Nodes) PrintTreeNode(n, "  "); };
            printTree("loaded");
            setup.AddNewSetupFile(watch2, "Setup", project, false);
            printTree("added " + watch2);
            setup.RenameFile(watch2, dir + "\\Setup\\Axis.jsw", "Setup", project, false);
            printTree("renamed to Axis.jsw");
            setup.DeleteSetupFile(watch1, "Setup", project, false);
            printTree("removed " + watch1);
            setup.DeleteOsciFile(osci1, "Osci", project, false);
            printTree("removed " + osci1);
            string osci2 = dir + "\\Osci\\Trace2.jos";
            File.WriteAllText(osci2.Replace('\\', '/'), string.Empty);
            setup.AddNewOsciFile(osci2, "Osci", project, false, false);
            printTree("added " + osci2);
            setup.DeleteProjectEntry(project);   // the IDE closes the project
            printTree("project entry deleted");
            setup.EndHardwareManagerSetupViewConnection();

            // Export declarations and set active configuration: the host fills the parameters, the user picks a configuration.
            var exportModel = new FenvoDor.ViewClasses.WPF.ExportDeclarationsDialog.ExportDeclarationsDialogViewModel(project, "Config1");
            Console.WriteLine("export offers: " + string.Join("; ", exportModel.Configurations) + ", selected: " + exportModel.ActiveConfig);
            var activeModel = new FenvoDor.ViewClasses.WPF.SetActiveConfigurationDialog.SetActiveConfigurationDialogViewModel(project, "Config1");
            try
            {
                ConfigurationDialogs(sink, exportModel, activeModel);
            }
            catch (TypeLoadException e)
            {
                Console.WriteLine("the dialogs' clients hold WPF windows, which Mono cannot load: " + e.Message);
            }
            try
            {
                Console.WriteLine("overview window: " + new OverviewClient().ConnectToOverview(System.Runtime.InteropServices.Marshal.GetIUnknownForObject(sink), false, mainWindow, true));
            }
            catch (TypeLoadException e)
            {
                Console.WriteLine("the overview's host form holds WPF views, which Mono cannot load: " + e.Message);
            }
            System.Threading.Thread.Sleep(300);   // the dialogs' callbacks run asynchronously
            client.EndHardwareManagerViewConnection();
            return 0;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void ConfigurationDialogs(CallbackSink sink, FenvoDor.ViewClasses.WPF.ExportDeclarationsDialog.ExportDeclarationsDialogViewModel exportModel,
            FenvoDor.ViewClasses.WPF.SetActiveConfigurationDialog.SetActiveConfigurationDialogViewModel activeModel)
        {
            var export = new FenvoDor.ViewClasses.WPF.ExportDeclarationsDialog.ExportDeclarationsClient();
            export.InitExportDeclarationsClient(System.Runtime.InteropServices.Marshal.GetIUnknownForObject(sink));
            typeof(FenvoDor.ViewClasses.WPF.ExportDeclarationsDialog.ExportDeclarationsClient).GetField("_exportDeclarationsDialogViewModel", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(export, exportModel);
            export.OnExport();   // the dialog's Export button
            Console.WriteLine($"export parameters: {export.GetStringParameter("ExportPrj")} / {export.GetStringParameter("ExportConfig")}");
            var setActive = new FenvoDor.ViewClasses.WPF.SetActiveConfigurationDialog.SetActiveConfigurationClient();
            setActive.InitSetActiveConfigurationClient(System.Runtime.InteropServices.Marshal.GetIUnknownForObject(sink));
            typeof(FenvoDor.ViewClasses.WPF.SetActiveConfigurationDialog.SetActiveConfigurationClient).GetField("_setActiveConfigurationDialogViewModel", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(setActive, activeModel);
            setActive.OnOk();   // the dialog's OK button
            Console.WriteLine($"new active: {setActive.GetStringParameter("NewActivePrj")} / {setActive.GetStringParameter("NewActiveConfig")}");
        }

        /// <summary>
        /// Add modules: Hw019AddModules &lt;projectDir&gt; &lt;project&gt; [node] — opens the hardware window with the project
        /// (MONO_IOMAP=all, xvfb-run), selects the node (default BNEC, the JX3 bus node behind the EtherCAT master) in Config1 and
        /// picks "Add module" from its menu. That handler also holds the WPF add-module view, so Mono cannot compile it (printed).
        /// The modules then come in the two other ways the window adds them: the BNEC setup's "apply JX3 configuration"
        /// (HardwareManagerClient.ApplyJx3Config with the module codes read from the bus node: JX3-DI16 = 16, JX3-DO16 = 17; a bus node
        /// that already holds modules asks first, in a message box owned by the IDE's main window, and the user applies), and
        /// the add-module dialog's view model, where the user picks JX3-DO16 at the first position and presses Add. Saves the
        /// project and prints the saved tree. Then the IDE calls ShowSelectModuleDialog: the user picks the JX3-DO16 in the dialog
        /// and presses OK (Cancel after the warning for a module that is not osci capable); prints what the call hands back.
        /// </summary>
        public static int Hw019AddModules(string[] args)
        {
            IntPtr mainWindow = InitInstance();   // the IDE's main window, handed in at start; the owner of the project's dialogs
            string dir = Path.GetFullPath(args[0]), project = args[1], prjFile = dir + "\\" + project + ".stxp";
            var client = new HardwareManagerClient();
            client.SetApplicationName("IdeHost", "1.0");
            client.LoadXMLRootData();
            client.ConnectToHardwareManagerView(System.Runtime.InteropServices.Marshal.GetIUnknownForObject(new CallbackSink()), true, mainWindow, false);
            string invalidConfigs = string.Empty, invalidControllers = string.Empty;
            Console.WriteLine("LoadProject = " + client.LoadProject(project, prjFile, "main.stxp", true, "Config1", true, 1, ref invalidConfigs, ref invalidControllers));
            client.SetActiveProjectAndConfiguration(project, "Config1", 0);

            var view = System.Windows.Forms.Application.OpenForms.OfType<FenvoDor.ViewClasses.HardwareManagerView>().Single();
            var target = Flatten(client.GetHardwareConfiguration(project, "Config1")).First(n => n.Name == (args.Length > 2 ? args[2] : "BNEC"));
            var targetNode = view.FindTreeNodeWithHardwareNode(view.GetTreeViewRootCollection(), true, target);
            targetNode.TreeView.SelectedNode = targetNode;   // the user selects the node
            try
            {
                view.AddAdditionalModule(null, EventArgs.Empty);   // the node's "Add module" menu item
            }
            catch (FileNotFoundException e)
            {
                Console.WriteLine("Add module menu: the handler holds the WPF AddModuleView, which Mono cannot load: " + e.Message);
            }
            var answer = AnswerMessageBoxes(System.Windows.Forms.DialogResult.OK);   // a BNEC that holds modules: the user applies the new configuration
            client.ApplyJx3Config(project, "Config1", new System.Collections.Generic.List<int> { 16, 17 }, target);
            answer.Stop();
            Console.WriteLine("applied JX3 configuration: " + string.Join(", ", target.ArrChildNodes.Select(n => n.Name)));

            // The add-module dialog's view model, fed as the window feeds it; the user picks JX3-DO16 and the first position.
            var dialog = new FenvoDor.ViewClasses.WPF.AddModuleDialog.ViewModel.AddModuleViewModel();
            var positions = new System.Collections.Generic.List<ComboboxEntry>();
            view.FillPositionComboboxEntries(positions, targetNode);
            var offered = new System.Collections.ArrayList { client.SearchModule(string.Empty, "JX3-DI16", out _), client.SearchModule(string.Empty, "JX3-DO16", out _) };
            dialog.AddModules(offered, positions, string.Empty, true, project, "Config1", client);
            dialog.SetAddItemCall(view.AddModuleMethodNew);
            dialog.SetRefreshComboboxEntriesCall(view.RefreshPositionComboboxEntries);
            Console.WriteLine("dialog offers " + string.Join(", ", dialog.Modules.Select(m => m.Name)) + " at " + string.Join(", ", dialog.Positions.Select(p => p.ID + " " + p.Value)));
            dialog.SelectedModule = dialog.Modules.Single(m => m.Name == "JX3-DO16");
            dialog.SelectedPositionIndex = 0;
            dialog.AddSelectedModule();
            Console.WriteLine("after Add: " + string.Join(", ", target.ArrChildNodes.Select(n => n.Name)) + "; position selected: " + dialog.Positions[dialog.SelectedPositionIndex].Value);

            Console.WriteLine("SaveProject = " + client.SaveProject(project, prjFile, "1.0"));
            var saved = new HardwareTree();
            saved.LoadFromXml(HardwareTree.LoadFromFile(Path.Combine(dir, project + ".hardware")).DocumentElement);
            foreach (var node in saved.FindConfiguration("Config1").ArrHardwareNodes)
                PrintNode(node, "  ");

            // The IDE lets the user pick a module of the configuration (ShowSelectModuleDialog, modal): the user selects the added
            // JX3-DO16 and presses OK; a module that the catalogue does not mark as osci capable gets a warning (answered OK) and
            // the dialog stays open, so the user then presses Cancel.
            int step = 0;
            var pick = new System.Windows.Forms.Timer { Interval = 100 };
            pick.Tick += (sender, e) =>
            {
                var box = System.Windows.Forms.Application.OpenForms.OfType<System.Windows.Forms.Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                var select = System.Windows.Forms.Application.OpenForms.OfType<FenvoDor.ViewClasses.SelectModuleDialog>().FirstOrDefault(f => f.Visible);
                if (box != null)
                {
                    var text = box.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)?.GetValue(box);   // Mono's message box text
                    Console.WriteLine($"  message box '{text}' (owner {box.Owner?.Text}): answered OK");
                    box.DialogResult = System.Windows.Forms.DialogResult.OK;
                }
                else if (select != null && step == 0)
                {
                    var tree = (System.Windows.Forms.TreeView)FindControl(select, "treeViewSelectModule");
                    Console.WriteLine($"dialog '{select.Text}':");
                    foreach (System.Windows.Forms.TreeNode node in tree.Nodes)
                        PrintTreeNode(node, "  ");
                    tree.SelectedNode = All(tree.Nodes).First(n => n.Text.StartsWith("JX3-DO16"));
                    var ok = FindControl(select, "buttonOK");
                    Console.WriteLine($"selected '{tree.SelectedNode.Text}', pressed '{ok.Text}'");
                    step = 1;
                    select.BeginInvoke(new Action(() => { ((System.Windows.Forms.Button)ok).PerformClick(); step = 2; }));
                }
                else if (select != null && step == 2)
                {
                    var cancel = FindControl(select, "buttonCancel");
                    Console.WriteLine($"dialog still open, pressed '{cancel.Text}'");
                    ((System.Windows.Forms.Button)cancel).PerformClick();
                    step = 3;
                }
            };
            System.Collections.Generic.IEnumerable<System.Windows.Forms.TreeNode> All(System.Windows.Forms.TreeNodeCollection nodes) =>
                nodes.Cast<System.Windows.Forms.TreeNode>().SelectMany(n => new[] { n }.Concat(All(n.Nodes)));
            pick.Start();
            string userName = string.Empty, module = string.Empty, moduleType = string.Empty, ipAddress = string.Empty;
            int slot = -1, subModule = -1, moduleNo = -1, controllerId = -1;
            bool ethernet = false, onBnEc = false;
            client.ShowSelectModuleDialog(mainWindow.ToInt32(), project, "Config1", ref userName, ref module, ref moduleType,
                ref slot, ref subModule, ref moduleNo, ref ipAddress, ref controllerId, ref ethernet, ref onBnEc);
            pick.Stop();
            Console.WriteLine($"ShowSelectModuleDialog: user name '{userName}', module '{module}', type '{moduleType}', slot {slot}, sub-module {subModule}, " +
                $"module {moduleNo}, IP address '{ipAddress}', controller {controllerId}, Ethernet {ethernet}, on BN/EC {onBnEc}");
            client.EndHardwareManagerViewConnection();
            return 0;
        }

        /// <summary>
        /// A node's setup pages: Hw019IoPages &lt;projectDir&gt; &lt;project&gt; [seconds] — loads the project (MONO_IOMAP=all,
        /// xvfb-run) and opens, for each IO module of Config1, the page HardwareManagerMDIView creates for the module's LEDPage
        /// (DI16InputPage, DO16OutputPage, AO4AnalogOutputPage, DMSAnalogInputPage, THI2AnalogInputPage, ...), with the same arguments
        /// it passes (the node, its controller's data from FindControllerDataWithHardwareNode, the configuration and the MDI client's
        /// GetIOs); shows them two a row for some seconds (screenshots) and prints each page's channels (the analog pages: their labels
        /// with text and place, sliders and gauges). The MDI view itself cannot be created under Mono (its
        /// ConfigurationPage holds an ElementHost), and the controller, bus and axis pages take the MDI view instance.
        /// </summary>
        public static int Hw019IoPages(string[] args)
        {
            IntPtr mainWindow = InitInstance();   // the IDE's main window, handed in at start; the owner of the project's dialogs
            string dir = Path.GetFullPath(args[0]), project = args[1];
            var client = new HardwareManagerClient();
            client.SetApplicationName("IdeHost", "1.0");
            client.LoadXMLRootData();
            client.ConnectToHardwareManagerView(System.Runtime.InteropServices.Marshal.GetIUnknownForObject(new CallbackSink()), false, mainWindow, false);
            string invalidConfigs = string.Empty, invalidControllers = string.Empty;
            Console.WriteLine("LoadProject = " + client.LoadProject(project, dir + "\\" + project + ".stxp", "main.stxp", true, "Config1", true, 1, ref invalidConfigs, ref invalidControllers));
            var mdiClient = new HardwareManagerMDIClient();
            mdiClient.SetProjectConfig(project, "Config1", true);
            var config = client.GetHardwareConfiguration(project, "Config1");
            var form = new System.Windows.Forms.Form { Text = project + " IO pages", Width = 1280, Height = 860 };
            var host = new System.Windows.Forms.TableLayoutPanel { Dock = System.Windows.Forms.DockStyle.Fill, ColumnCount = 2 };
            host.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50));
            host.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50));
            form.Controls.Add(host);
            int pages = 0;
            foreach (var node in Flatten(config))
            {
                var xmlModuleData = client.GetXMLControllerDataFromID(node.ID);
                IControllerData hwConfigData = null;
                string hwNodeName = string.Empty;
                if (xmlModuleData == null || !client.FindControllerDataWithHardwareNode(project, "Config1", node, ref hwConfigData, ref hwNodeName))
                    continue;
                System.Windows.Forms.Form page;
                switch (xmlModuleData.LEDPage)
                {
                    case "Input16": page = new FenvoDor.ViewClasses.IO.DI16InputPage(node, hwNodeName, config, hwConfigData, mdiClient.GetIOs); break;
                    case "Output16": page = new FenvoDor.ViewClasses.IO.DO16OutputPage(node, hwNodeName, config, hwConfigData, mdiClient.GetIOs); break;
                    case "Input8Output8": page = new FenvoDor.ViewClasses.IO.DIO16InputOutputPage(node, hwNodeName, config, hwConfigData, mdiClient.GetIOs); break;
                    case "AnalogOutput4": page = new FenvoDor.ViewClasses.IO.AO4AnalogOutputPage(node, hwNodeName, config, hwConfigData, mdiClient.GetIOs); break;
                    case "DMSInputs": page = new FenvoDor.ViewClasses.IO.DMSAnalogInputPage(node, hwNodeName, config, hwConfigData, mdiClient.GetIOs); break;
                    case "THI2-RTDInputs": page = new FenvoDor.ViewClasses.IO.THI2AnalogInputPage(node, hwNodeName, config, hwConfigData, mdiClient.GetIOs, false); break;
                    default: continue;
                }
                page.TopLevel = false;
                page.Dock = System.Windows.Forms.DockStyle.Fill;
                page.Text = node.Name;
                if (pages++ % 2 == 0)   // two pages a row
                    host.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50));
                host.RowCount = (pages + 1) / 2;
                host.Controls.Add(page, (pages - 1) % 2, (pages - 1) / 2);
                page.Show();
                var channels = page.Controls.OfType<System.Windows.Forms.TableLayoutPanel>().SingleOrDefault();   // the digital pages' channel rows
                Console.WriteLine($"{node.Name} ({node.ID}, LEDPage {xmlModuleData.LEDPage}) under {hwNodeName}: {page.GetType().Name}, " + (channels != null
                    ? $"{channels.RowCount} channels, {channels.Controls.OfType<System.Windows.Forms.CheckBox>().Count()} output switches"
                    : "labels " + string.Join(", ", page.Controls.OfType<System.Windows.Forms.Label>().OrderBy(l => l.TabIndex).Select(l => $"'{l.Text}' at {l.Location.X},{l.Location.Y}")) +
                      $"; {page.Controls.OfType<System.Windows.Forms.TrackBar>().Count()} sliders, {page.Controls.OfType<Solnolia.Controls.GaugeControl>().Count()} gauges"));
            }
            form.Show();
            var until = DateTime.Now.AddSeconds(args.Length > 2 ? int.Parse(args[2]) : 1);
            while (DateTime.Now < until)
            {
                System.Windows.Forms.Application.DoEvents();
                System.Threading.Thread.Sleep(50);
            }
            form.Close();
            client.EndHardwareManagerViewConnection();
            return pages > 0 ? 0 : 1;
        }

        /// <summary>
        /// Change and remove controller, module, axis, axis group: Hw019Edit &lt;projectDir&gt; &lt;project&gt; [seconds] — opens the hardware
        /// window with the project (MONO_IOMAP=all, xvfb-run) and edits Config1 as the window and its node pages do: gives the DI16 a
        /// user name (the module page: RefreshHightlightedUserName) and removes the DO16 ("Delete module"); adds a JX3-BN-ETH bus
        /// node to the network and removes it ("Delete"); changes the JC-360-MC to a JC-940-MC (the controller's entries filled as the
        /// controller page does, FillControllerEntries, and shown in ChangeControllerDialog, whose products are printed and the
        /// JC-940-MC's picked; then ChangeControllerTo, as the controller page's type box calls it; the modules wait under "Unassigned Modules"); hands in two axes
        /// (AdjustControllerAndAxisData) and renames Axis2 to Feed (the axis page's name dialog: AdjustAxisName); adds a path group
        /// and a technology group from the motion node's menu (each numbered in its range of Motion.xml), then a virtual, a shadow and an
        /// external axis from the same menu (its items enabled from the JC-940-MC's MC axis types; each printed with its type and object
        /// number, in Motion.xml's AxisMinID..AxisMaxID), and renames the path group to Gantry (the group page: AdjustAxisGroupName, SaveAxisGroupData); removes the groups and Axis1 with the Delete key (the confirmations answered Yes); before that, copies Config1 with its axes and
        /// groups as Config3 (CopyConfig, CopyAxes, CopyAxisGroups), lists them (GetAxes, GetAxisGroups) and refreshes the window's
        /// configurations (RefreshPrjConfig); saves, removes Config3 (RemovePrjConfig), loads the saved project into a new
        /// window, prints its configuration and tree and keeps it up for some seconds (screenshots).
        /// </summary>
        public static int Hw019Edit(string[] args)
        {
            IntPtr mainWindow = InitInstance();   // the IDE's main window, handed in at start; the owner of the project's dialogs
            string dir = Path.GetFullPath(args[0]), project = args[1], prjFile = dir + "\\" + project + ".stxp";
            const System.Reflection.BindingFlags Private = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
            var client = new HardwareManagerClient();
            client.SetApplicationName("IdeHost", "1.0");
            client.LoadXMLRootData();
            client.ConnectToHardwareManagerView(System.Runtime.InteropServices.Marshal.GetIUnknownForObject(new CallbackSink()), true, mainWindow, false);
            string invalidConfigs = string.Empty, invalidControllers = string.Empty;
            // Project type 1, the one the controller catalogue's controllers are offered for (the controller change looks them up by it).
            Console.WriteLine("LoadProject = " + client.LoadProject(project, prjFile, "main.stxp", true, "Config1", true, 1, ref invalidConfigs, ref invalidControllers));
            client.SetActiveProjectAndConfiguration(project, "Config1", 0);
            string[] controllers = { "JC-340", "JC-360-MC", "JC-940-MC" };   // the controllers the IDE offers for the project
            client.AddControllers(project, controllers, controllers);
            var view = System.Windows.Forms.Application.OpenForms.OfType<FenvoDor.ViewClasses.HardwareManagerView>().Single();
            var tree = (System.Windows.Forms.TreeView)view.GetType().GetField("HardwareManagerTreeView", Private).GetValue(view);
            Action<string> printTree = step => { Console.WriteLine(step + ":"); foreach (System.Windows.Forms.TreeNode n in tree.Nodes) PrintTreeNode(n, "  "); };
            // The confirmations the window asks ("delete?") are answered Yes, as the user does.
            var answer = AnswerMessageBoxes(System.Windows.Forms.DialogResult.Yes);
            Func<System.Windows.Forms.TreeNodeCollection, string, System.Windows.Forms.TreeNode> find = null;
            find = (nodes, text) => nodes.Cast<System.Windows.Forms.TreeNode>().Select(n => n.Text == text ? n : find(n.Nodes, text)).FirstOrDefault(n => n != null);
            Action<string> select = text => tree.SelectedNode = find(tree.Nodes, text);   // the user clicks the node
            // Mono's TreeNodeCollection.Remove removes root nodes only, so the window keeps removed child nodes listed;
            // each step prints the configuration the window edits, the reload prints the window's tree.
            Action<string> printConfig = step =>
            {
                var cfg = client.GetHardwareConfiguration(project, "Config1");
                Console.WriteLine($"{step}: controller {cfg.CData?.Name} (type {cfg.CData?.CtrlType}); axes " + string.Join(", ", cfg.AxesData.Select(a => a.Name)) +
                    "; groups " + string.Join(", ", cfg.AxesGroupData.Select(g => $"{g.Name} ({g.AxisGroupType})")) + "; unassigned " + string.Join(", ", cfg.ArrTrashBinNodes.Select(n => n.Name)));
                foreach (var node in cfg.ArrHardwareNodes)
                    PrintNode(node, "  ");
            };
            printTree("loaded");

            // Modules: the module page gives the DI16 the user name Inputs; "Delete module" on the DO16.
            var di16 = Flatten(client.GetHardwareConfiguration(project, "Config1")).First(n => n.Name == "JX3-DI16");
            di16.UserName = "Inputs";
            client.RefreshHightlightedUserName(project, "Config1", di16);
            client.SetProjectModified(project, true, true);
            select("JX3-DO16");
            view.DeleteAdditionalModule(null, EventArgs.Empty);
            System.Windows.Forms.Application.DoEvents();
            printConfig("module renamed and removed");

            // Controllers: a JX3-BN-ETH bus node on the network, removed again with its "Delete" menu item;
            // the controller page's type box then changes the JC-360-MC to a JC-940-MC.
            client.GetXMLControllerData(null, "C23", null, null, out FenvoDor.Controller busNode, out _);
            view.AddEthernetModuleMethod(busNode, null, 1, view.FindControllerNode(project, "Config1").Parent);
            printConfig("bus node added");
            select("JX3-BN-ETH (001)");
            view.DeleteController(null, EventArgs.Empty);
            System.Windows.Forms.Application.DoEvents();
            var config = client.GetHardwareConfiguration(project, "Config1");
            client.GetXMLControllerData(null, "C28", null, null, out FenvoDor.Controller oldController, out _);
            // The controller page fills its type box for the STX project (FillControllerEntries); the page lives in the MDI view,
            // which Mono cannot create, so the WinForms dialog with the same product box shows the entries; the user opens the
            // box, picks the JC-940-MC's product in its tree, presses Select and OK.
            var entries = new ControllerData(config.CData);
            client.FillControllerEntries(entries, project, true);
            var change = new FenvoDor.ViewClasses.ChangeControllerDialog(true, entries, false);
            var pick = new System.Windows.Forms.Timer { Interval = 200 };
            pick.Tick += (sender, e) =>
            {
                pick.Stop();
                var box = (FenvoDor.CustomComboBox)FindControl(change, "comboBoxProducts");
                Console.WriteLine("ChangeControllerDialog products: " + string.Join(", ", box.Items.Cast<object>()) + "; selected " + box.SelectedItem);
                box.DroppedDown = true;
                System.Windows.Forms.Application.DoEvents();
                var products = (System.Windows.Forms.TreeView)FindControl(box.DropDownControl, "treeViewControllers");
                products.SelectedNode = find(products.Nodes, "Controller C27");
                ((System.Windows.Forms.Button)FindControl(box.DropDownControl, "buttonSelect")).PerformClick();
                ((System.Windows.Forms.Button)FindControl(change, "buttonOK")).PerformClick();
            };
            pick.Start();
            Console.WriteLine($"ChangeControllerDialog = {change.ShowDialog(view)}: product {change.SelectedProduct}, controller {change.SelectedController?.Name}");
            var newController = change.SelectedController;
            change.Dispose();
            client.ChangeControllerTo(project, "Config1", oldController, newController, config.CData, newController.Name);
            printConfig("bus node removed, controller changed");

            // Axes: two from the IDE; the axis page renames Axis2 to Feed.
            var axes = new[] { "Axis1", "Axis2" }.Select(name => { var a = (AxisData)client.CreateAxisData(); a.Name = name; a.AxisType = "MC-JM204"; a.Ethernet = true; a.IPAddress = "127.0.0.1"; a.MotionControl = true; return a; }).ToList();
            client.AdjustControllerAndAxisData(project, "Config1", null, axes.Select(a => System.Runtime.InteropServices.Marshal.GetIUnknownForObject(a)).ToArray(), null);
            var axis2 = (AxisData)client.GetAxis(project, "Config1", "Axis2");
            axis2.OldName = axis2.Name;
            axis2.Name = "Feed";
            client.GetType().GetMethod("AdjustAxisName", Private).Invoke(client, new object[] { project, "Config1", axis2.OldName, axis2.Name });
            System.Windows.Forms.Application.DoEvents();

            // Axis groups: the motion node's "Add path group" and "Add technology group"; the group page renames the first to Gantry.
            select("Motion Control");
            view.GetType().GetMethod("AddPathGroupLabelClick", Private).Invoke(view, new object[] { null, EventArgs.Empty });
            var group = client.GetAllHardwareConfigAxisGroupData(project, "Config1").Last();
            Console.WriteLine($"axis group added: {group.Name} ({group.AxisGroupType}, object {group.ObjectNumber})");
            view.GetType().GetMethod("AddTechnologyGroupLabelClick", Private).Invoke(view, new object[] { null, EventArgs.Empty });   // "Add technology group"
            var techno = client.GetAllHardwareConfigAxisGroupData(project, "Config1").Last();
            Console.WriteLine($"axis group added: {techno.Name} ({techno.AxisGroupType}, object {techno.ObjectNumber})");
            // The motion node's "Add virtual axis", "Add shadow axis" and "Add external axis" (enabled from the JC-940-MC's MC axis types).
            var motionMenu = find(tree.Nodes, "Motion Control").ContextMenuStrip;
            view.GetType().GetMethod("ContextMenuStripAddMotionControlOpenedEtherCAT", Private).Invoke(view, new object[] { motionMenu, EventArgs.Empty });
            foreach (var item in new[] { "AddMC-VirtualAxis", "AddMC-ShadowAxis", "AddMC-ExternalAxis" })
            {
                Console.WriteLine($"menu '{motionMenu.Items[item].Text}': enabled {motionMenu.Items[item].Enabled}");
                view.GetType().GetMethod(item.Replace("AddMC-", "Add") + "LabelClick", Private).Invoke(view, new object[] { null, EventArgs.Empty });
                select("Motion Control");   // the added axis's node is selected; the user clicks the motion node again
                var added = client.GetHardwareConfiguration(project, "Config1").AxesData.Last();
                Console.WriteLine($"axis added: {added.Name} ({added.AxisType}, object {added.ObjectNumber})");
            }
            var renamed = new AxisGroupData(group, true) { Name = "Gantry", OldName = group.Name };
            client.AdjustAxisGroupName(project, "Config1", renamed.OldName, renamed.Name);
            client.SaveAxisGroupData(renamed, project, "Config1");
            System.Windows.Forms.Application.DoEvents();
            printConfig("axes added and renamed, group added and renamed");

            // The IDE's "copy configuration": Config1 as Config3, its axes and axis groups copied again (CopyAxes, CopyAxisGroups),
            // listed through the COM pointers the IDE gets, and the window's configurations refreshed.
            client.CopyConfig(project, "Config1", "Config3", prjFile, 1);
            Console.WriteLine($"CopyConfig Config1 -> Config3; CopyAxes = {client.CopyAxes(project, "Config1", project, "Config3")}, CopyAxisGroups = {client.CopyAxisGroups(project, "Config1", project, "Config3")}");
            Func<IntPtr[], string> names = ptrs => string.Join(", ", ptrs.Select(ptr =>
            {
                var o = System.Runtime.InteropServices.Marshal.GetObjectForIUnknown(ptr);
                System.Runtime.InteropServices.Marshal.Release(ptr);   // the IDE releases each pointer it gets
                return o is IAxisData a ? a.Name : ((IAxisGroupData)o).Name;
            }));
            Console.WriteLine("Config3 GetAxes: " + names(client.GetAxes(project, "Config3")) + "; GetAxisGroups: " + names(client.GetAxisGroups(project, "Config3")));
            client.RefreshPrjConfig(project, new[] { "Config1", "Config3" });
            printTree("window");

            // The Delete key on the groups and on Axis1. Under Mono the group's delete stops after the group has left the
            // configuration: its temporary motion files are deleted by 009's WPF view AxisGroupSetup, which Mono cannot load
            // (the key handler drops the exception), so the IDE gets no NotifyAxisGroupDeleted.
            foreach (var name in new[] { "Gantry", techno.Name })
            {
                select(name);
                view.HardwareManagerTreeViewKeyDown(tree, new System.Windows.Forms.KeyEventArgs(System.Windows.Forms.Keys.Delete));
            }
            select("MC-JM204 (Axis1)");
            view.HardwareManagerTreeViewKeyDown(tree, new System.Windows.Forms.KeyEventArgs(System.Windows.Forms.Keys.Delete));
            System.Windows.Forms.Application.DoEvents();
            answer.Stop();
            printConfig("group and Axis1 removed");
            int nAxes, nMcAxes, nGroups;
            client.GetNumberOfAxes(project, "Config1", out nAxes, out nMcAxes, out nGroups);
            Console.WriteLine($"GetNumberOfAxes: {nAxes} axes ({nMcAxes} MC), {nGroups} groups");
            Console.WriteLine("SaveProject = " + client.SaveProject(project, prjFile, "1.0"));
            // The IDE removes Config3 (RemovePrjConfig): its node leaves the window, and the client lets go of the project's tree.
            client.RemovePrjConfig(project, "Config3");
            Console.WriteLine($"RemovePrjConfig Config3: Config3 {(client.GetHardwareConfiguration(project, "Config3") == null ? "gone" : "kept")}, Config1 {(client.GetHardwareConfiguration(project, "Config1") == null ? "gone" : "kept")}");
            client.EndHardwareManagerViewConnection();
            System.Windows.Forms.Application.DoEvents();   // the client disposes its window through the message loop

            // Reload: the saved project in a new Hardware Manager window.
            var reloaded = new HardwareManagerClient();
            reloaded.SetApplicationName("IdeHost", "1.0");
            reloaded.LoadXMLRootData();
            reloaded.ConnectToHardwareManagerView(System.Runtime.InteropServices.Marshal.GetIUnknownForObject(new CallbackSink()), true, mainWindow, false);
            Console.WriteLine("reload: LoadProject = " + reloaded.LoadProject(project, prjFile, "main.stxp", true, "Config1", true, 1, ref invalidConfigs, ref invalidControllers));
            client = reloaded;
            view = System.Windows.Forms.Application.OpenForms.OfType<FenvoDor.ViewClasses.HardwareManagerView>().Last();
            tree = (System.Windows.Forms.TreeView)view.GetType().GetField("HardwareManagerTreeView", Private).GetValue(view);
            printConfig("reloaded");
            printTree("reloaded window");
            reloaded.SetSizeAndPos(800, 600, 0, 0);
            tree.ExpandAll();   // the user opens the nodes
            var until = DateTime.Now.AddSeconds(args.Length > 2 ? int.Parse(args[2]) : 0);
            while (DateTime.Now < until)
            {
                System.Windows.Forms.Application.DoEvents();
                System.Threading.Thread.Sleep(50);
            }
            reloaded.EndHardwareManagerViewConnection();
            return 0;
        }

        /// <summary>The user answers each message box the project shows (owned by the main window) with the given button.</summary>
        private static System.Windows.Forms.Timer AnswerMessageBoxes(System.Windows.Forms.DialogResult result)
        {
            var answer = new System.Windows.Forms.Timer { Interval = 100 };
            answer.Tick += (sender, e) =>
            {
                foreach (var box in System.Windows.Forms.Application.OpenForms.OfType<System.Windows.Forms.Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    Console.WriteLine($"  message box '{box.Text}' (owner {box.Owner?.Text}): answered {result}");
                    box.DialogResult = result;
                }
            };
            answer.Start();
            return answer;
        }

        /// <summary>
        /// Fills a new controller with the Hardware Manager's defaults for the controller <paramref name="name"/> (port numbers,
        /// timeouts, …) as the project's own new controllers are (<see cref="HardwareManagerClient.GetPossibleControllerData"/>,
        /// which needs a configuration of the project; the jobs load with project type 0, so the type is not matched), then sets
        /// its name and address.
        /// </summary>
        private static IControllerData ControllerDefaults(IHardwareManagerClient client, IControllerData cData, string name, string project, string config, string address)
        {
            ((HardwareManagerClient)client).GetPossibleControllerData(project, config, name, cData, true);
            cData.Name = name;
            cData.EthernetIPAddress = address;
            return cData;
        }

        private static System.Collections.Generic.IEnumerable<HardwareNode> Flatten(HardwareConfiguration config) =>
            config.ArrHardwareNodes.SelectMany(Flatten);

        private static System.Collections.Generic.IEnumerable<HardwareNode> Flatten(HardwareNode node) =>
            new[] { node }.Concat(node.ArrChildNodes.SelectMany(Flatten));

        private static void PrintNode(HardwareNode node, string indent)
        {
            Console.WriteLine($"{indent}{node.ID} {node.Name}" + (string.IsNullOrEmpty(node.UserName) ? "" : " '" + node.UserName + "'"));
            foreach (var child in node.ArrChildNodes)
                PrintNode(child, indent + "  ");
        }
    }

    // Compare and download of a configuration (010's CompareAndDownloadDialog, WPF), which the IDE opens through the
    // hardware window and through the DownloadConfigurationClient; the client's messages to the host's output pane.
    public partial class CallbackSink : FenvoDor.ViewClasses.WPF.DownloadConfigurationDialog.IDownloadConfigurationClientCallback
    {
        void FenvoDor.ViewClasses.WPF.DownloadConfigurationDialog.IDownloadConfigurationClientCallback.AddOutputMessage(string message, int messageType) => Print("DownloadConfiguration.AddOutputMessage", message, messageType);
        void FenvoDor.ViewClasses.WPF.DownloadConfigurationDialog.IDownloadConfigurationClientCallback.ClearOutput() => Print("DownloadConfiguration.ClearOutput");
    }

    public static partial class Jobs
    {
        /// <summary>
        /// Compare and download: Hw019CompareAndDownload &lt;projectDir&gt; &lt;project&gt; &lt;config&gt; — with the project loaded in the Hardware
        /// Manager client (a copy under /tmp/IdeHost009; MONO_IOMAP=all, xvfb-run), the IDE opens the configuration's compare and
        /// download (ShowCompareAndDownloadDialog) over the hardware window; the user compares, downloads and closes it.
        /// </summary>
        public static int Hw019CompareAndDownload(string[] args)
        {
            InitInstance();
            var client = (HardwareManagerClient)System.Runtime.InteropServices.Marshal.GetObjectForIUnknown(LoadedHardwareManagerClient(args[0], args[1], args[2]));
            try
            {
                client.ShowCompareAndDownloadDialog(args[1], args[2]);
            }
            catch (Exception ex) when (IsWpfLoadFailure(ex))
            {
                // HardwareManagerView.CompareAndDownload creates the WPF CompareAndDownloadDialog.
                return NotLoaded("compare and download", ex);
            }
            client.EndHardwareManagerViewConnection();
            return 0;
        }

        /// <summary>
        /// Compare and download: Hw019DownloadConfiguration &lt;projectDir&gt; &lt;project&gt; &lt;config&gt; — with the project loaded in the Hardware
        /// Manager client (as Hw019CompareAndDownload), the IDE creates the DownloadConfigurationClient, hands in its callback
        /// sink and the configuration (ActivePrj, ActiveConfig) and calls DownloadConfiguration over its main window with no
        /// open connection (Jet32 handle 0); the user compares, downloads and closes the dialog; prints the answer.
        /// </summary>
        public static int Hw019DownloadConfiguration(string[] args)
        {
            IntPtr mainWindow = InitInstance();
            var hwmClient = (HardwareManagerClient)System.Runtime.InteropServices.Marshal.GetObjectForIUnknown(LoadedHardwareManagerClient(args[0], args[1], args[2]));
            bool succeeded;
            try
            {
                succeeded = DownloadConfigurationClientRun(mainWindow, args[1], args[2]);
            }
            catch (Exception ex) when (IsWpfLoadFailure(ex))
            {
                // The client keeps its dialog (_compareAndDownloadDialog, 010's WPF CompareAndDownloadDialog).
                return NotLoaded("download configuration client", ex);
            }
            hwmClient.EndHardwareManagerViewConnection();
            return succeeded ? 0 : 1;
        }

        private static bool DownloadConfigurationClientRun(IntPtr mainWindow, string project, string config)
        {
            var client = new FenvoDor.ViewClasses.WPF.DownloadConfigurationDialog.DownloadConfigurationClient();
            client.InitDownloadConfigurationClient(System.Runtime.InteropServices.Marshal.GetIUnknownForObject(new CallbackSink()));
            client.AddStringParameter("ActivePrj", project);
            client.AddStringParameter("ActiveConfig", config);
            string strError = string.Empty;
            bool succeeded = client.DownloadConfiguration(mainWindow, 0, ref strError, -1, -1, out int errorCode);
            Console.WriteLine($"DownloadConfiguration = {succeeded}, strError '{strError}', errorCode {errorCode}");
            client.EndDownloadConfigurationClient();
            return succeeded;
        }
    }
}
