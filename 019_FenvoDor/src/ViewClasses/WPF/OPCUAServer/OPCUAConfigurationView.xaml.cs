/*
 * Initializes the configuration user control, then shows or hides its context menu once, based on
 * the special-options flag read at construction.
 */
using Solnolia.Controls;
using System.Windows;
using Solnolia.Common;

namespace FenvoDor.ViewClasses.WPF.OPCUAServer
{
    public partial class OPCUAConfigurationView : WpfUserControl
    {
        public OPCUAConfigurationView() : base()
        {
            InitializeComponent();

            if (SpecialOptions.Eval.IsOPCUAServerContextMenuEnabled)
            {
                OpcuaContextMenu.Visibility = Visibility.Visible;
            }
            else
            {
                // Hidden still reserves the menu's layout space, unlike Collapsed.
                OpcuaContextMenu.Visibility = Visibility.Hidden;
            }
             
        }
    }
}
