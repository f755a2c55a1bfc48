/*
 * Code-behind for the machine overview. It starts drag operations from the machine tree, draws
 * accordion items with a separator line, and passes the localization click on to its view model.
 */
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using DevExpress.Xpf.Grid;
using DevExpress.XtraBars.Navigation;
using FenvoDor.ViewClasses.WPF.ModularApplicationKit.Models;
using FenvoDor.ViewClasses.WPF.ModularApplicationKit.Overwiew.ViewModel.MAK;

namespace FenvoDor.ViewClasses.WPF.ModularApplicationKit.Overwiew.View.MAK;

public partial class OverviewMachineView
{
    public OverviewMachineView()
    {
        InitializeComponent();
    }

    void moveMachine(object sender, MouseEventArgs e)
    {
        // While the left button is held, starts a copy drag of the selected MachineModel under the
        // Serializable format. DoDragDrop blocks until the drop ends. Nothing happens if the
        // selection is not a MachineModel.
        if (sender is TreeViewControl && e.LeftButton == MouseButtonState.Pressed)
        {
            // The object that will be dragged and dropped
            if (machineTree.SelectedItem is MachineModel dragData)
            {
                // Copy the data to the "Clipboard"
                DragDrop.DoDragDrop(machineTree, new DataObject(DataFormats.Serializable, dragData), DragDropEffects.Copy);
            }
        }
    }
        
    private void AccordionControl1_CustomDrawElement(object sender, CustomDrawElementEventArgs e)
    {
        if (e.Element.Style == ElementStyle.Item) {
            e.DrawImage();
            e.DrawText();
            e.DrawContextButtons();
            // After the default parts are drawn, a line in the fore color runs along the bottom
            // edge of the header. Handled stops the control from drawing the item itself.
            e.Cache.DrawLine(e.Cache.GetPen(e.Appearance.ForeColor), new System.Drawing.Point(e.ObjectInfo.HeaderBounds.Left, e.ObjectInfo.HeaderBounds.Bottom), new System.Drawing.Point(e.ObjectInfo.HeaderBounds.Right, e.ObjectInfo.HeaderBounds.Bottom));
            e.Handled = true;
        }
    }

    
    static readonly Regex _regex = new Regex("[^0-9]"); //regex that matches disallowed text
    /// <summary>
    /// True only if no character outside 0-9 appears: "123" passes, "12a" fails.
    /// </summary>
    private static bool IsTextAllowed(string text)
    {
        return !_regex.IsMatch(text);
    }

    
    void addLocalization(object sender, RoutedEventArgs e)
    {
        if (DataContext is OverviewMachineViewModel context)
        {
            context.addLocalization(sender, e);
        }
            
    }
}
