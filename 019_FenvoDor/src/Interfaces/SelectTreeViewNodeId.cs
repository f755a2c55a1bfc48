namespace FenvoDor.Interfaces
{
    /// <summary>
    /// The tree node of a node's MDI window that the host asks for with IHardwareManagerMDIClient.SelectTreeNode(int):
    /// the root, the Motion Setup node, the STX VM configuration node; AdvancedAxis also selects the Motion Setup node.
    /// </summary>
    public enum SelectTreeViewNodeId
    {
        Root = 0,
        MotionSetup = 1,
        STXVM = 2,
        AdvancedAxis = 3
    }
}
