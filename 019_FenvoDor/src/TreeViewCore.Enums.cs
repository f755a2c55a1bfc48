/*
 * Holds the tree view's EtherCAT bus search, a debug switch and the enums that describe how nodes
 * are displayed, where drops land and which hardware icon a node uses. The search asks the
 * hardware manager client for the module data behind each node's tag.
 */
using Solnolia.Common.Hardware;
using FenvoDor.ViewClasses.WPF.PublisherSubscriber;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using Solnolia.Common;
using Solnolia.Common.Workspace;
using CommandSetting = System.Collections.Generic.IList<FenvoDor.ViewClasses.WPF.PublisherSubscriber.PubSubCommunication>;

namespace FenvoDor
{
    /// <summary>
    /// Contains methods that operating on the TreeView
    /// </summary>
    public partial class TreeViewCore
    {
        #region Methods
        /// <summary>
        /// Depth-first, pre-order search below startNode, which is itself not checked. Each child
        /// is tested before its own subtree, and the search stops at the first node whose module
        /// data has ID "M337". Nodes without a NodeTag are not matched but are still searched.
        /// Returns null if nothing matches.
        /// </summary>
        private TreeNode FindEtherCATBusNode(TreeNode startNode)
        {
            TreeNode nodeResult = null;
            foreach (TreeNode ctrlNode in startNode.Nodes)
            {
                NodeTag tag = ctrlNode.Tag as NodeTag;
                if (tag != null)
                {
                    XmlModuleData moduleData = _hwmClient.GetXMLControllerDataFromID(tag.HardwareNode.ID) as XmlModuleData;
                    if (moduleData != null && moduleData.ID.Equals("M337"))
                    {
                        nodeResult = ctrlNode;
                        break;
                    }
                }

                TreeNode busNode = FindEtherCATBusNode(ctrlNode);
                if (busNode != null)
                {
                    nodeResult = busNode;
                    break;
                }
            }
            return nodeResult;
        }

        #endregion

        #region Fields

        /// <summary>
        /// Read once when the type is initialized, so changing the option later has no effect on a
        /// running instance.
        /// </summary>
        private static readonly bool DEBUG_SORTSYSBUSAXES = SpecialOptions.Eval.DebugSortSystembusAxes;
        #endregion

        /// <summary>
        /// Enumerates different display attributes for tree nodes.
        /// </summary>
        public enum DisplayAttribute
        {
            /// <summary>
            /// Plain display
            /// </summary>
            Default = 0,

            /// <summary>
            /// Bold
            /// </summary>
            Bold,

            Colored1,

            Colored2
        }

        /// <summary>
        /// Enumerates the possible drop positions relative to the tree node where the drag originated.
        /// </summary>
        public enum DropPosition
        {
            Before,
            Inside,
            After
        };

        /// <summary>
        /// Members are numbered from 0 in declaration order, so inserting or reordering members
        /// shifts the numeric value of every later member. Code that stores or indexes by these
        /// numbers depends on that order.
        /// </summary>
        private enum HWIcons
        {
            Project = 0,
            Folder,
            FolderExpanded,
            Leaf,
            OptionalLeaf,
            OptionalLeafError,
            Setup,
            Oscilloscope,
            Axis,
            AxisError,
            AxisGroup,
            AxisGroupError,
            Controller,
            ControllerError,
            ControllerVirtualSetup,
            ControllerVirtualSetupError,
            Module,
            Publisher,
            Subscriber,
            ModConfigData,
            MotionControl,
            CarrierBoard,
            Systembus,
            AxisSimulation,
            AxisSimulationError,
            OPCUAServer,
            ModuleError
        };
    }
}
