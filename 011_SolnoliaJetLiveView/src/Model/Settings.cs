using System;
using System.Windows;

namespace Solnolia.JetLiveView.Model;

/// <summary>
/// Class contains all configurable settings of the application
/// </summary>
public class Settings
{
    /// <summary>
    /// Source code formatting: Left column contains source, right column contains object code
    /// </summary>
    public const int contentAlignLeft = 0;
    /// <summary>
    /// Source code formatting: Left column contains object code, right column contains source
    /// </summary>
    public const int contentAlignRight = 1;

    /// <summary>
    /// Initializes a new instance of the <see cref="Settings"/> class.
    /// </summary>
    public Settings()
    {
        // The setter clamps to at least 100 ms, so any smaller value given here or later ends up
        // as 100.
        UpdateInterval = 300;
        Active = true;
        LockInput = false;
        UpdateProperties = false;
        ResolvePointerRows = true;
        ResolveErrorRows = true;
        // Must be one of the two content alignment constants declared above; any other value is
        // stored unchanged.
        AlignContentCol = contentAlignLeft;
        FontSize = 12;
        // Unlike the update interval, this value has no lower bound, so zero is accepted as given.
        MaxStructuralElements = 5000;
    }

    private uint _updateInterval;

    /// <summary>
    /// Gets or sets the update interval in ms.
    /// Minimum update interval is 100 ms.
    /// </summary>
    /// <value>The update interval.</value>
    public uint UpdateInterval
    {
        get { return _updateInterval; }
        // Enforces the 100 ms floor on every assignment, including from the constructor; for
        // example, 50 becomes 100 and 300 stays 300.
        set { _updateInterval = Math.Max(100, value); }
    }

    /// <summary>
    /// Gets or sets a value indicating whether this <see cref="Settings"/> is active.
    /// </summary>
    /// <value><c>true</c> if active; otherwise, <c>false</c>.</value>
    public bool Active
    {
        get;
        set;
    }

    /// <summary>
    /// Gets or sets a value indicating whether to lock all input in the view.
    /// </summary>
    /// <value><c>true</c> if input should be locked, otherwise, <c>false</c>.</value>
    public bool LockInput
    {
        get;
        set;
    }

    /// <summary>
    /// Gets or sets a value indicating whether to update properties of this LiveView.
    /// </summary>
    /// <value><c>true</c> if properties in this model and all derivered views should be updated; otherwiese, <c>false</c>.</value>
    public bool UpdateProperties
    {
        get;
        set;
    }

    /// <summary>
    /// Gets or sets a value indicating whether to resolve pointer rows,
    /// pointing to an executable address in the source
    /// </summary>
    /// <value><c>true</c> if pointer rows should be resolved; otherwise, <c>false</c>.</value>
    public bool ResolvePointerRows
    {
        get;
        set;
    }

    /// <summary>
    /// Gets or sets a value indicating whether to resolve error rows,
    /// pointing the the task line causing an error in the task
    /// </summary>
    /// <value><c>true</c> if error rows should be resolved; otherwise, <c>false</c>.</value>
    public bool ResolveErrorRows
    {
        get;
        set;
    }

    /// <summary>
    /// Gets or sets the align content col as Id of one of: contentAlignRight, contentAlignLeft
    /// </summary>
    /// <value>The align content.</value>
    public int AlignContentCol
    {
        get;
        set;
    }

    /// <summary>
    /// Gets or sets the size of the font
    /// </summary>
    /// <value>The size of the font.</value>
    public int FontSize
    {
        get;
        set;
    }

    /// <summary>
    /// Backing field exists only to hold the value; unlike _updateInterval the setter applies no
    /// limit.
    /// </summary>
    private uint _maxStructuralElements;
    /// <summary>
    /// Gets or sets the max number of allowed structural elements.
    /// The number of structural elements will be limited by this value, to ensure a stable parsing of the source code
    /// </summary>
    /// <value>The max structural elements.</value>
    public uint MaxStructuralElements
    {
        get { return _maxStructuralElements; }
        set { _maxStructuralElements = value; }
    }
}
