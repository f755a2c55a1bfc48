using Solnolia.Common.VelneNex;

namespace Solnolia.JetLiveView.Model;

/// <summary>
/// Information about hierarchy state of an element, like expanded/collapsed and if it's a leaf or no child
/// </summary>
public enum HierarchyState
{
    /// <summary>
    /// Used for elements with no children to expand or collapse.
    /// </summary>
    none,
    collapsed,
    expanded,
    // Names the view model uses for the same states
    None = none,
    Collapsed = collapsed,
    Expanded = expanded
}

/// <summary>
/// describes hierarchy elements
/// </summary>
public interface IHierarchyData
{
    HierarchyState HierarchyState { get; set; }
    int HierarchyDepth { get; set; }
    bool LastChild { get; set; }
    /// <summary>
    /// Kept as an int, not a bool.
    /// </summary>
    int ConsiderHierarchy { get; set; }
    //Id of parent
    int ParentId { get; set; }
}
