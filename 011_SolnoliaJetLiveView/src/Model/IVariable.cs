namespace Solnolia.JetLiveView.Model;

/// <summary>
/// Variable definition in mode LiveView
/// </summary>
public interface IVariable
{
    /// <summary>
    /// Gets or sets the variable name.
    /// </summary>
    /// <value>The variable name.</value>
    string Name { get; set; }
        
        
    /// <summary>
    /// Gets or sets hierarchy information.
    /// </summary>
    /// <value>The hierarchy data.</value>
    IHierarchyData HierarchyData { get; set; }
}
