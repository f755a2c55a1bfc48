
namespace FenvoDor.ViewClasses.WPF.GenericEtherCAT.ViewModel
{
    /// <summary>
    /// Types of view modes of the editor.
    /// <list type="bullet">
    ///     <item>
    ///         <description> OutputView: Shows all outputs of the generic EtherCAT, which the controller can write.</description>
    ///     </item>
    ///     <item>
    ///         <description> InputView: Shows all inputs of the generic EtherCAT, which the controller can read.</description>
    ///     </item>
    ///     <item>
    ///         <description> OverView: Shows the generic EtherCAT overview.</description>
    ///     </item>
    /// </list>
    /// </summary>
    public enum ViewType
	{	

        /// <summary>
        /// Numbering starts at 1, so the default value 0 matches none of the members.
        /// </summary>
        OverView = 1,
        InputView = 2,
        OutputView = 3
    }
}
