/*
 * Tree navigator for a setup container. Assigning a container rebuilds the tree under a single
 * root node from the container's topics. Selecting a node asks the container to show the topic
 * whose id is stored before the '#' in the node's "id#helpId" tag.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Solnolia.Controls.Setup
{
    public partial class SetupNavigator : UserControl
    {
        private readonly TreeNode _rootNode;
        private SetupContainerBase _setupContainer;

        public SetupNavigator()
        {
            InitializeComponent();
            // The display text drops the leading backslash, while RootNodeName keeps it for prefix
            // matching against topic ids.
            _rootNode = navTree.Nodes.Add(RootNodeName.Trim('\\'));
        }

        protected virtual string RootNodeName
        {
            get { return "\\Motion Setup"; }
        }

        public SetupContainerBase SetupContainer
        {
            get { return _setupContainer; }
            set
            {
                // The tree is rebuilt only when a different instance is assigned; a null container
                // leaves just the root node.
                if (!ReferenceEquals(_setupContainer, value))
                {
                    _rootNode.Nodes.Clear();
                    _setupContainer = value;
                    UpdateMotionSetupTreeNodes(_rootNode, _setupContainer);
                    _rootNode.ExpandAll();
                }
            }
        }

        private void UpdateMotionSetupTreeNodes(TreeNode parent, SetupContainerBase setupContainer)
        {
            if (parent == null || setupContainer == null)
                return;

            var keys = new Dictionary<string, TreeNode>();
            var rootName = RootNodeName;

            foreach (var topic in setupContainer.Topics)
            {
                var topicId = topic.ID;
                var helpId = topic.HelpID;
                // Topics whose id lies outside the root prefix are ignored, and the topic whose id
                // equals the prefix only tags the root node.
                if (topicId.StartsWith(rootName))
                {
                    if (topicId.Equals(rootName))
                    {
                        parent.Tag = topicId + "#" + helpId;
                    }
                    else
                    {
                        // The name, minus the root's length, is split at backslashes into one tree
                        // level per part. The accumulated key identifies a path, so Axis\Limits
                        // creates keys \Axis and \Axis\Limits, and a later Axis\Homing reuses the
                        // \Axis node. A node keeps the tag of the first topic that created it.
                        var parts = topic.Name.Substring(rootName.Length).Split(new[] {'\\'});
                        var nodes = parent.Nodes;
                        var key = "";

                        foreach (var part in parts)
                        {
                            key += '\\';
                            key += part;

                            if (!keys.ContainsKey(key))
                            {
                                var node = nodes.Add(part);
                                node.Tag = topicId + "#" + helpId;
                                keys.Add(key, node);
                                nodes = node.Nodes;
                            }
                            else
                            {
                                nodes = keys[key].Nodes;
                            }
                        }
                    }
                }
            }
        }

        private void OnAfterTreeNodeSelected(object sender, TreeViewEventArgs e)
        {
            if (_setupContainer == null)
                return;

            var topicId = e.Node.Tag as string;
            if (topicId == null)
                return;

            if (topicId.StartsWith(RootNodeName))
            {
                // The text after the first '#' is the help id and is dropped; a tag with no '#' is
                // used whole.
                var i  = topicId.IndexOf('#');
                var topicName = i < 0 ? topicId : topicId.Substring(0, i);
                _setupContainer.ShowTopicById(topicName);
            }
        }
    }
}
