namespace Solnolia.JetLiveView.Model;

/// <summary>
/// Variable definition in mode LiveView
/// </summary>
public class Variable : IVariable
{
    /// <summary>
    /// Initializes a new instance of the <see cref="Variable"/> class.
    /// </summary>
    public Variable()
    {
        // Name starts empty rather than null so callers can compare or display it without a null
        // check.
        Name = string.Empty;
        HierarchyData = null;
    }

    /// <summary>
    /// Copy constructor.
    /// </summary>
    /// <param name="variable">Source to copy definition from.</param>
    public Variable(Variable variable)
    {
        Name = variable.Name;
        // Creates a new HierarchyData rather than sharing the source instance, so the copy and the
        // original never alias hierarchy state. A null source stays null.
        HierarchyData = variable.HierarchyData == null ? null : new HierarchyData(variable.HierarchyData);
        // Copies the marker so a copied variable keeps the pending expand/collapse marker for
        // leaves that are not built yet.
        IsNotAllExpandedMarker = variable.IsNotAllExpandedMarker;
    }

    /// <summary>
    /// Gets or sets the variable name.
    /// </summary>
    /// <value>The variable name.</value>
    public string Name { get; set; }

    /// <summary>
    /// Gets or sets hierarchy information.
    /// </summary>
    /// <value>The hierarchy data.</value>
    public IHierarchyData HierarchyData { get; set; }

    /// <summary>
    /// Gets or sets a Boolean value indicating whether a variable has got an expanded/
    /// collapsed marker which has not been given through a watch which is issued
    /// because a variable can have leaves (array elements) that have not yet been built.
    /// </summary>
    /// <value>
    /// The not all expanded marker.
    /// </value>
    public bool IsNotAllExpandedMarker { get; set; }
}
