/*
 * User control that shows an "MCX Test Mode" title and labels for MCX Mode, MCX Osci and MCX
 * Timing Drum, each with a state label that starts as "---".
 */
#region Using Directives

using System.Windows.Forms;

#endregion

namespace Solnolia.Motion.Setup.Controls;

public partial class McxInfoPanel : UserControl
{
    #region Constructor

    public McxInfoPanel()
    {
        InitializeComponent();
    }

    #endregion

    #region Static Methods - Helpers

    /// <summary>
    /// Maps true to "activated" and false to "---", the same text the state labels show before
    /// anything sets them.
    /// </summary>
    private static string? GetStatusInfo(bool b)
    {
        return b ? "activated" : "---";
    }

    #endregion

    #region Public Methods

    public static void CheckMcxMode()
    {
    }
    #endregion
}
