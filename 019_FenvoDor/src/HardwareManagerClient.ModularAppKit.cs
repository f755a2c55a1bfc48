using Solnolia.Common;
using Solnolia.Common.Hardware;
using Solnolia.Controls;
using Solnolia.Common.Jet32;
using FenvoDor.ViewClasses;
using FenvoDor.ViewClasses.WPF;
using FenvoDor.ViewClasses.WPF.ModularApplicationKit;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Windows.Media.Effects;
using FenvoDor.Interfaces;
using System.Collections.Immutable;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Runtime.Remoting.Lifetime;
using System.ServiceModel;
using System.IO;
using Solnolia.Common.DataTypes;
using System.Xml.Linq;
using System.Windows;

namespace FenvoDor
{
    public partial class HardwareManagerClient : IHardwareManagerClient
    {
        public static readonly string GeneratedFilesDir = String.Format("{0}_GeneratedFiles", ApplicationInfo.ApplicationName);

        /// <summary>
        /// Each open MDI client gets the first chance to handle the update. The first one that
        /// reports success ends the call, and the machine file on disk is then left untouched.
        /// </summary>
        public void updateModularApplicationKit(string strPrjName, string machineFileName, string machineName)
        {
            foreach (HardwareManagerMDIClient c in _mdiClients)
            {
                if (c.updateModularApplicationKit(machineFileName, machineName))
                {
                    return;
                }
            }

            try
            {
                var document = XDocument.Load(machineFileName);
                var jetSymMachineFile = document.Element("JetSym-MachineFile");
                var machines = jetSymMachineFile.Element("Machines").Elements("Machine");
                XElement machineElement = new XElement("dummyElement");
                // A file with no Machine entries is left as it is. If entries exist but none
                // matches, First throws and the error dialog reports it.
                if (machines.Any())
                {
                    // Matching uses the file name of machineName without its extension, so a name
                    // given as a full path to an .stxp file still matches.
                    machineElement = machines.Where(machine => machine.Attribute("Name").Value != null && 
                                                    machine.Attribute("Name").Value.Equals(System.IO.Path.GetFileNameWithoutExtension(machineName))).First();
                }
                else
                {
                    return;
                }

                // Assignments belong to a machine through the "<MachineName>." prefix on
                // ClassName. They are removed before the machine entry itself, because the name is
                // read from that entry.
                jetSymMachineFile.Element("Assignments").Elements("Assignment").
                    Where(c => c.Attribute("ClassName").Value.StartsWith(machineElement.Attribute("Name").Value + ".")).Remove();

                machineElement.Remove();
                document.Save(machineFileName);
            }
            catch (FileNotFoundException ex)
            {
                // A missing machine file is reported with its path but without the "while writing"
                // wording, since nothing was written.
                ErrorDialogBox editerrordialog = new ErrorDialogBox("Error", String.Format("{0}\n{1}\n{2}", ex.GetType().Name, ex.Message, machineFileName));
                editerrordialog.ShowDialog();
            }
            catch (Exception ex)
            {
                ErrorDialogBox editerrordialog = new ErrorDialogBox("Error", String.Format("{0}\n{1}\nwhile writing to {2}", ex.GetType().Name, ex.Message, machineFileName));
                editerrordialog.ShowDialog();
            }
        }

        public void updateHardwareInfoInModularApplicationKit(string strPrjName, HardwareNode hwNode)
        {
            foreach (HardwareManagerMDIClient c in _mdiClients)
            {
                if (c.updateHardwareInfoInModularApplicationKit(hwNode))
                {
                    return;
                }
            }
        }

        /// <summary>
        /// As with the other updates, an open MDI client that handles the rename ends the call.
        /// Only otherwise are the files on disk changed.
        /// </summary>
        public void renameMachineInModularAppKit(string strPrjName, string strMachineFileName, string oldMachineSTXP, string newMachineSTXP)
        {
            foreach (HardwareManagerMDIClient c in _mdiClients)
            {
                if (c.renameMachineInModularAppKit(strPrjName, oldMachineSTXP, newMachineSTXP))
                {
                    return;
                }
            }

            // With no machine file given, neither the stxp text nor the machine file is changed.
            if (strMachineFileName != null)
            {
                var oldName = Path.GetFileNameWithoutExtension(oldMachineSTXP);
                var newName = Path.GetFileNameWithoutExtension(newMachineSTXP);

                //change machine name in smt/stxp file and file name.
                //This is more critical than the entry in JetDefaultMachine.xb.
                //There might bei no entry in the machine file so we must update the file first to display an appropriate user message when renaming the file fails
                var text = File.ReadAllText(newMachineSTXP);
                // The old name is replaced only where it stands as a whole identifier. For example,
                // renaming "Axis" to "Axis2" keeps "AxisGroup" as it is.
                text = Regex.Replace(text, @"(?<!\w)" + Regex.Escape(oldName) + @"(?!\w)", match => newName);
                // A failed write is ignored, so the machine file update below still runs.
                try
                {
                    File.WriteAllText(newMachineSTXP, text);
                }
                catch (Exception)
                {
                }

                try
                {
                    //Change machine name in JetDefaultMachines.xb, because name of STXP has changed
                    XDocument document = XDocument.Load(strMachineFileName);

                    var jetSymMachineFile = document.Element("JetSym-MachineFile");

                    // Single throws when there is no matching entry or when there are several. The
                    // catch below then drops the whole machine file update, and nothing is saved.
                    var machineElement = jetSymMachineFile.Element("Machines").Elements("Machine").Single(machine => machine.Attribute("Name").Value != null &&
                                                machine.Attribute("Name").Value.Equals(oldName));
                    machineElement.Attribute("Name").Value = newName;

                    var firstOrDefault = machineElement.Element("Information").Descendants("Name").First();
                    if (firstOrDefault != null) firstOrDefault.Value = newName;

                    var assignments = jetSymMachineFile.Element("Assignments").Elements("Assignment");
                    foreach (XElement c in assignments)
                    {
                        // The prefix is replaced and all segments after it are kept. For example,
                        // "Old.A.B" becomes "New.A.B".
                        if (c.Attribute("ClassName").Value.StartsWith(oldName + "."))
                        {
                            c.Attribute("ClassName").Value = newName + c.Attribute("ClassName").Value.Substring(oldName.Length);
                        }
                    }
                    document.Save(strMachineFileName);
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// The new module can only be added below the "JX3-Systembus" node of the given project and
        /// configuration. If there is no such node, nothing happens.
        /// </summary>
        public void ExtendHardwareConfig(Controller selectedController, Module selectedModule, int nInsertPos, System.Windows.Forms.TreeNode selectedNode, ModuleGroup moduleGroup, string prjName, string config)
        {
            var rootCollection = _hardwareManagerView.GetTreeViewRootCollection();
            TreeNode node = FindTreeNode(prjName, config, "JX3-Systembus", rootCollection, true, false, false);

            if (node != null)
            {
                // BeginInvoke queues the add on the UI thread and returns at once. The module may
                // therefore not exist yet when this method returns.
                _hardwareManagerView.BeginInvoke(new Action(() =>
                {
                    _hardwareManagerView.ExtendAddModuleMethod(selectedController, selectedModule, moduleGroup, nInsertPos, node);

                }));
            }
        }

        public void AddAdditionalJX3Module(HardwareNode node)
        {
            // Delegate was used cause if using treenodecollection the command is handled in UI threat different
            _hardwareManagerView.Invoke(new Action(() =>
            {
                _hardwareManagerView.AddAdditionalJX3Module(node);
            }));
        }
        
        public void AddAdditionalEtherNet(string prjName, string configName)
        {
            // Delegate was used cause if using treenodecollection the command is handled in UI threat different
            _hardwareManagerView.Invoke(new Action(() =>
            {
                _hardwareManagerView.AddEthernetModule(prjName, configName);
            }));
        }

        public  void AddAdditionalEtherCat(string prjName, string configName)
        {
            // Delegate was used cause if using treenodecollection the command is handled in UI threat different
            _hardwareManagerView.Invoke(new Action(() =>
            {
                _hardwareManagerView.AddAdditionalEtherCat(prjName, configName);

            }));
        }

        /// <summary>
        /// Calls RefreshLibraries in "ModularAppKit"
        /// </summary>
        public void RefreshLibrariesInModularAppKit(string[] libdescs)
        {
            foreach (HardwareManagerMDIClient c in _mdiClients)
            {
                if (c.RefreshLibrariesInModularAppKit(libdescs)) { return; }
            }
        }

        /// <summary>
        /// Opens the MDI-Window to the given hardware node.
        /// </summary>
        /// <param name="hardwareNode"></param>
        /// <param name="bMotionSetup">If true, ZenriLixSetup.exe is opened</param>
        public void OpenMDIWindow(HardwareNode hardwareNode, bool bSTXVM, bool bMotionSetup = false)
        {
            // The window is opened even when no tree node is found for hardwareNode, in which case
            // a null node is passed on.
            TreeNode treeNode = FindTreeNodeWithHardwareNode(_hardwareManagerView.GetTreeViewRootCollection(), true, hardwareNode);
            _hardwareManagerView.OpenMDIWindow(treeNode,bSTXVM, bMotionSetup);
        }

        /// <summary>
        /// Refreshs the last changed Favorite Kinematic in all MDI-Windows, which opends the ZenriLixSetup.exe
        /// </summary>
        public void RefreshFavoriteKinematicInMotionSetup()
        {
            // Unlike the other broadcasts, every MDI client is refreshed, not just the first one
            // that handles it.
            foreach (HardwareManagerMDIClient c in _mdiClients)
            {
                c.RefreshFavoriteKinematicInMotionSetup();
            }
        }

        // This is used for saving and loading the TreeView state
        public delegate System.Collections.Generic.List<String> GetExpandedTreeNodesDelegate();

        #region StatusMessage
        // This utility class bundles all message cooresponding to a BusNode for
        // the output window #hack
        private class StatusMessage
        {
            /// <summary>
            /// Messages are grouped per bus node and keep the order in which they were added within
            /// each node.
            /// </summary>
            private readonly Dictionary<IBusNode, List<string>> _msgs = new Dictionary<IBusNode, List<string>>();
            #region BusNodeComparer
            class BusNodeComparer : IComparer<IBusNode>
            {
                public int Compare(IBusNode bn1, IBusNode bn2)
                {
                    // The sort compares BusNodeID only, so nodes with equal IDs have no defined
                    // order relative to each other.
                    return bn1.BusNodeID.CompareTo(bn2.BusNodeID);
                }
            }
            #endregion

            public void AddMessage(IBusNode busNode, string msg)
            {
                if (busNode == null)
                {
                    return;
                }
                // Adding is locked, but ToString reads the dictionary without the lock. It should
                // only be called once adding has finished.
                lock (_msgs)
                {
                    if (!_msgs.ContainsKey(busNode))
                    {
                        _msgs.Add(busNode, new List<string>());
                    }
                    _msgs[busNode].Add(msg);
                }
            }

            public override string ToString()
            {
                StringBuilder sb = new StringBuilder();
                List<IBusNode> busNodes =  _msgs.Keys.ToList<IBusNode>();
                busNodes.Sort(new BusNodeComparer());
                foreach (IBusNode busNode in busNodes)
                {
                    foreach (string message in _msgs[busNode])
                    {
                        sb.AppendLine(message);
                    }
                }
                return sb.ToString();
            }

            public string ToSingleLine()
            {
                // The message lines are joined with spaces. For example, "A\r\nB\r\n" becomes "A
                // B".
                return ToString().Replace(Environment.NewLine, " ").Trim();
            }
        }

        #endregion

        /// <summary>
        /// To distinguish between controller, 1st and 2nd generation bus modules
        /// </summary>
        private enum OsciModuleKind
        {
            Controller,
            Ethernet,   
            Jx2,
            Jx3,
            EtherCAT,
            SBI
        }       
    }
}
