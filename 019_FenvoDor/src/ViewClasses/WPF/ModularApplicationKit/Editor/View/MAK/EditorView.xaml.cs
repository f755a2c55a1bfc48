/*
 * Builds an editor toolbar in code, adds it to the XAML-defined dock panel, and docks it at the
 * top. Three view items share group 0. Each item binds its checked state one way to a view-model
 * flag and routes clicks to a command, so the view model decides which view is active. A filter
 * item and a status item sit at the far end. All bindings use plain paths, so they resolve against
 * the data context the toolbar inherits once it is added to the visual tree. The toolbar is fully
 * built before InitializeComponent, and it is attached only after that call.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Bars;
using DevExpress.Xpf.Core;
using System.Windows.Data;
using System.Windows.Media.Imaging;
using Solnolia.Controls.EditorToolbar;
using Solnolia.Controls.ToolBar;
using Solnolia.Common.Jet32;

namespace FenvoDor.ViewClasses.WPF.ModularApplicationKit.Editor.View.MAK
{
    /// <summary>
    /// Interaction logic for EditorView.xaml
    /// </summary>
    public partial class EditorView : UserControl
    {
        public EditorView()
        {
            EditorToolBar editorToolBar = new EditorToolBar(new StatusToColorConverter());

            // Der Titel wird nicht angezeigt, daher benutzen wir er den Platz anderweitig
            editorToolBar.TitleWidth = 0;

            // The beta badge item has a glyph with custom size but no content, binding or command.
            Solnolia.Controls.EditorToolbar.BarViewItem barViewItemBeta = new Solnolia.Controls.EditorToolbar.BarViewItem();
            barViewItemBeta.BarItemDisplayMode = BarItemDisplayMode.ContentAndGlyph;
            barViewItemBeta.Alignment = BarItemAlignment.Near;
            // Pack URI pointing to a resource compiled into the FenvoDor assembly; the path must
            // match the resource's project location.
            barViewItemBeta.Glyph = new BitmapImage(new Uri("pack://application:,,,/FenvoDor;component/ViewClasses/WPF/ModularApplicationKit/Editor/View/MAK/Resources/BetaBadge.bmp"));
            barViewItemBeta.GlyphSize = DevExpress.Xpf.Bars.GlyphSize.Custom;

            editorToolBar.Items.Add(barViewItemBeta);

            BarViewItem barViewItemMachineview = new BarViewItem();
            barViewItemMachineview.Content = "Machine view";
            barViewItemMachineview.BarItemDisplayMode = BarItemDisplayMode.ContentAndGlyph;
            barViewItemMachineview.Alignment = BarItemAlignment.Near;
            barViewItemMachineview.Margin = new Thickness(5);
            // Machine view is the only item in group 0 that allows unchecking.
            barViewItemMachineview.AllowUncheckInGroup = true;
            barViewItemMachineview.IsThreeState = false;
            barViewItemMachineview.GroupIndex = 0;
            // One-way binding: the check state mirrors IsMachineView and is never written back;
            // changes go through the bound command.
            barViewItemMachineview.SetBinding(BarViewItem.IsCheckedProperty, new Binding("IsMachineView") { Mode = BindingMode.OneWay });
            barViewItemMachineview.SetBinding(BarViewItem.CommandProperty, new Binding("setMachineviewCommand"));
            editorToolBar.Items.Add(barViewItemMachineview);

            BarViewItem barViewItemModuleview = new BarViewItem();
            barViewItemModuleview.Content = "Module view";
            barViewItemModuleview.BarItemDisplayMode = BarItemDisplayMode.ContentAndGlyph;
            barViewItemModuleview.Alignment = BarItemAlignment.Near;
            barViewItemModuleview.Margin = new Thickness(5);
            barViewItemModuleview.AllowUncheckInGroup = false;
            barViewItemModuleview.IsThreeState = false;
            barViewItemModuleview.GroupIndex = 0;
            barViewItemModuleview.SetBinding(BarViewItem.IsCheckedProperty, new Binding("IsModuleView") { Mode = BindingMode.OneWay });
            // Module view is enabled only while IsMachineSelected is true; the machine view item
            // has no such binding.
            barViewItemModuleview.SetBinding(BarViewItem.IsEnabledProperty, new Binding("IsMachineSelected") { Mode = BindingMode.OneWay });
            barViewItemModuleview.SetBinding(BarViewItem.CommandProperty, new Binding("setModuleviewCommand"));
            editorToolBar.Items.Add(barViewItemModuleview);

            BarViewItem barViewItemIOview = new BarViewItem();
            barViewItemIOview.Content = "I/O view";
            barViewItemIOview.BarItemDisplayMode = BarItemDisplayMode.ContentAndGlyph;
            barViewItemIOview.Alignment = BarItemAlignment.Near;
            barViewItemIOview.Margin = new Thickness(5);
            barViewItemIOview.AllowUncheckInGroup = false;
            barViewItemIOview.IsThreeState = false;
            barViewItemIOview.GroupIndex = 0;
            barViewItemIOview.SetBinding(BarViewItem.IsCheckedProperty, new Binding("IsIOView") { Mode = BindingMode.OneWay });
            // Like module view, I/O view stays disabled until a machine is selected.
            barViewItemIOview.SetBinding(BarViewItem.IsEnabledProperty, new Binding("IsMachineSelected") { Mode = BindingMode.OneWay });
            barViewItemIOview.SetBinding(BarViewItem.CommandProperty, new Binding("setIOviewCommand"));
            editorToolBar.Items.Add(barViewItemIOview);

            BarFilterItem barFilterItemShowConnectedIOs = new BarFilterItem();
            barFilterItemShowConnectedIOs.Content = "Only show connected I/Os";
            barFilterItemShowConnectedIOs.BarItemDisplayMode = BarItemDisplayMode.ContentAndGlyph;
            barFilterItemShowConnectedIOs.Alignment = BarItemAlignment.Far;
            barFilterItemShowConnectedIOs.Margin = new Thickness(5);
            barFilterItemShowConnectedIOs.IsThreeState = false;
            // The filter appears only while the I/O view is active, following the same IsIOView
            // flag as the I/O view check state.
            barFilterItemShowConnectedIOs.SetBinding(BarFilterItem.IsVisibleProperty, new Binding("IsIOView") { Mode = BindingMode.OneWay });
            barFilterItemShowConnectedIOs.SetBinding(BarFilterItem.CommandProperty, new Binding("OnlyShowConnectedIOsCommand"));
            // The item passes itself as the command parameter, so the command receives the filter
            // item rather than a plain value.
            barFilterItemShowConnectedIOs.CommandParameter = barFilterItemShowConnectedIOs;
            editorToolBar.Items.Add(barFilterItemShowConnectedIOs);

            BarStatusItem barStatusItem = new BarStatusItem(Visibility.Hidden);
            barStatusItem.Alignment = BarItemAlignment.Far;
            barStatusItem.Margin = new Thickness(5);
            // If the binding cannot resolve, for example with no data context yet, the status
            // shows JetConnectionState.Defective.
            barStatusItem.SetBinding(BarStatusItem.ContentProperty, new Binding("Jet32AdapterState") { Mode = BindingMode.OneWay, FallbackValue = JetConnectionState.Defective });
            editorToolBar.Items.Add(barStatusItem);

            // Dock is an attached property, so it can be set before the toolbar has a parent.
            DevExpress.Xpf.LayoutControl.DockLayoutControl.SetDock(editorToolBar, DevExpress.Xpf.LayoutControl.Dock.Top);
            InitializeComponent();
            // The dock field is assigned by InitializeComponent. Adding the toolbar before that
            // call would dereference null.
            dock.Children.Add(editorToolBar);
        }
    }
}
