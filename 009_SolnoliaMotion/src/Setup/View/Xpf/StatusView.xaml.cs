/*
 * Code-behind for a status tree list. It rewrites the display text of the OperatingState and
 * OperatingMode columns: null values keep their default text, values outside the enum show as
 * blank, and both combined error states show one localized error text.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Grid.TreeList;
using Solnolia.Motion.McxProxy;

namespace Solnolia.Motion.Setup.View.Xpf
{
    /// <summary>
    /// Interaction logic for StatusView.xaml
    /// </summary>
    public partial class StatusView : UserControl
    {
        public StatusView()
        {
            InitializeComponent();
        }

        private void TreeListView_OnCustomColumnDisplayText(object sender, TreeListCustomColumnDisplayTextEventArgs e)
        {
            // Columns without a header keep their default text.
            if (e.Column.Header is null)
            {
                return;
            }

            if (e.Column.FieldName == "OperatingState")
            {
                if (e.Value is null)
                {
                    return;
                }
                    
                // A raw value that matches no enum member is shown as empty, not as a number.
                if (!Enum.IsDefined(typeof(OperatingState), e.Value))
                {
                    e.DisplayText = string.Empty;
                    return;
                }
                
                var opState = (OperatingState)e.Value;

                switch (opState)
                {

                    // Both error combinations map to the same resource text. Every other state
                    // shows its member name.
                    case OperatingState.emission_or_error:
                    case OperatingState.emission_and_error:
                        e.DisplayText = Properties.Resources.Error;
                        break;
                    default:
                        e.DisplayText = opState.ToString();
                        break;
                }
            }
            else if (e.Column.FieldName == "OperatingMode")
            {
                if (e.Value is null)
                {
                    return;
                }
                
                e.DisplayText = Enum.IsDefined(typeof(OperatingMode), e.Value)
                    ? ((OperatingMode)e.Value).ToString()
                    : string.Empty;
            }
        }
    }
}
