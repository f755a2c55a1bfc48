/*
 * Shows a message with an optional hardware-node picker and reports which node was chosen. The
 * constructor fills the Selection control from the node list. GetSelectedItem reads the choice
 * back after the dialog closes. The OK handler sets DialogResult to true.
 */
using System.Collections.Generic;
using System.Windows;

namespace FenvoDor.ViewClasses.WPF.ModularApplicationKit;

/// <summary>
/// Interaction logic for ConfirmationDialogBox.xaml
/// </summary>
public partial class ConfirmationDialogBox
{
    public ConfirmationDialogBox(string title, string text, List<HardwareNode> jx3Systembus = null)
    {
        InitializeComponent();
        ErrorDialog.Title = title;
        error.Content = text;
        // With null or empty input, nothing is added or selected, so GetSelectedItem returns null.
        if (jx3Systembus != null && jx3Systembus.Count > 0)
        {
            if(jx3Systembus.Count > 1)
            {
                foreach (var node in jx3Systembus)
                {
                    // Each label is the node name, with the bus ID in parentheses when it is set:
                    // name A with BusNodeID 3 shows as "A (3)".
                    Selection.Items.Add(
                        new KeyValuePair<string, HardwareNode>(
                            node.BusNodeID == null ? node.Name : node.Name + " (" + node.BusNodeID + ")", node));
                }
                Selection.SelectedValuePath = "Value";//use value property to assign values
                Selection.DisplayMemberPath = "Key";//use key property to display the values
                Selection.SelectedItem = Selection.Items[0];
            }
            else
            {
                Selection.Items.Add(
                    new KeyValuePair<string, HardwareNode>(
                        jx3Systembus[0].BusNodeID == null ? jx3Systembus[0].Name : jx3Systembus[0].Name + " (" + jx3Systembus[0].BusNodeID + ")", jx3Systembus[0]));
                // A single node is still selected even though the picker is hidden, so
                // GetSelectedItem returns it without any user input.
                Selection.SelectedItem = Selection.Items[0];
                Selection.Visibility = Visibility.Hidden;
            }
        }
        else
        {
            Selection.Visibility = Visibility.Hidden;
        }
    }

    void OKButton_Click(object sender, RoutedEventArgs e)
    {
        DialogResult = true;
    }

    public HardwareNode GetSelectedItem()
    {
        KeyValuePair<string, HardwareNode>? x = (KeyValuePair<string, HardwareNode>?)Selection.SelectedItem;
        if(x == null)
            return null;
        return x.Value.Value;
    }
}
