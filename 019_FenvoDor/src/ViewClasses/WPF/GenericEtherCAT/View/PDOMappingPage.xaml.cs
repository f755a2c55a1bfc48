/*
 * Hosts a PDO mapping editor page whose toolbar switches the central content control between an
 * overview view and the input and output PDO mapping views. The constructor stores the overview
 * view model and the view factory and makes the mapping view model the data context. On an STA
 * thread it also builds the toolbar, docks it on top and runs the first item's command, so the
 * overview is shown at start. Each toolbar command replaces ContentControl.Content and reports the
 * chosen view to the mapping view model through SetCurrentView. Each item's checked state is bound
 * one way to the view model's ViewType, so the highlight follows that value and not the click
 * itself.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using DevExpress.Xpf.Core.Native;
using Solnolia.Common.Hardware;
using Solnolia.Common.Hardware.EtherCAT.Generic.Model;
using Solnolia.Common.Hardware.EtherCAT.Generic.View;
using Solnolia.Common.Hardware.EtherCAT.Generic.ViewModel;
using Solnolia.Common.General.Converters;
using Solnolia.Controls.EditorToolbar;
using Solnolia.Controls.WPF;
using FenvoDor.EtherCat.Diagnosis.Converter;
using FenvoDor.ViewClasses.WPF.GenericEtherCAT.ViewModel;

namespace FenvoDor.ViewClasses.WPF.GenericEtherCAT.View
{
    /// <summary>
    /// Represents the interaction logic for PDOMappingPage.xaml
    /// </summary>
    public partial class PDOMappingPage
    {
        #region properties
        private IGenericEtherCATModel Model { get; }
        /// <summary>
        /// Given as data context to whichever overview control the Overview command creates, so the
        /// overview binds to this model and not to the page's mapping view model.
        /// </summary>
        private IGenericEtherCATOverviewViewModel OverviewViewModel { get; set; }
        /// <summary>
        /// Supplies the module or device overview view in the Overview command, chosen by the
        /// mapping view model's IsModule.
        /// </summary>
        private IGenericEtherCATOverviewViewFactory ViewOverviewFactory { get; set; }
        #endregion properties


        #region constructors

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="model">The model</param>
        public PDOMappingPage(IGenericEtherCATModel model, IGenericEtherCATOverviewViewModel overviewViewModel, IGenericEtherCATOverviewViewFactory viewOverviewFactory, PDOMappingViewModel mappingViewModel)
        {
            Model = model;
            OverviewViewModel = overviewViewModel;
            ViewOverviewFactory = viewOverviewFactory;
            // The mapping view model becomes the data context here, and the toolbar added later
            // inherits it, so its bindings to Name, ViewType and StateOfDevice read from this view
            // model.
            DataContext = mappingViewModel;
            InitializeComponent();
            // The toolbar creates WPF controls and SVG images, which need an STA thread; on any
            // other thread the page is built without a toolbar and no initial view is placed in
            // the content area.
            if (System.Threading.Thread.CurrentThread.GetApartmentState().Equals(System.Threading.ApartmentState.STA))
            {
                var tbEditorToolbar = CreateToolBar();
                DevExpress.Xpf.LayoutControl.DockLayoutControl.SetDock(tbEditorToolbar, DevExpress.Xpf.LayoutControl.Dock.Top);
                Dock.Children.Add(tbEditorToolbar);
                // Items[0] is the Overview item because CreateToolBar adds it first, so running
                // its command fills the content area with the overview on start; reordering the
                // items would change the start view.
                tbEditorToolbar.Items[0].Command.Execute(null);
            }
        }

        #endregion constructors

        /// <summary>
        /// Adds the items in the order Overview, PDO input, PDO output and status; the three view
        /// items share group 0, and the constructor relies on Overview being at index 0.
        /// </summary>
        private EditorToolBar CreateToolBar()
        {
            var editorToolbar = new EditorToolBar(new StateOfEtherCatToColorConverter());
            // The toolbar title shows the Name property of the inherited data context.
            editorToolbar.SetBinding(EditorToolBar.TitleProperty, new Binding("Name"));

            var overViewItem = new BarViewItem
            {
                Content = "Overview", 
                BarItemDisplayMode = DevExpress.Xpf.Bars.BarItemDisplayMode.ContentAndGlyph,
                Alignment = DevExpress.Xpf.Bars.BarItemAlignment.Near,
                Glyph = WpfSvgRenderer.CreateImageSource(new Uri("pack://application:,,,/ZenriLix;component/Setup/View.Xpf/Resources/Load.svg"), null, null, null, null, null, true, true),
                IsThreeState = false, GroupIndex = 0,
                Command = new ActionCommand(_ =>
                {
                    object overviewView;
                    // A module overview is used only when the data context is a
                    // PDOMappingViewModel with IsModule set; any other data context gets the
                    // device overview.
                    if (DataContext is PDOMappingViewModel pdoMappingViewModel && pdoMappingViewModel.IsModule)
                        overviewView = ViewOverviewFactory.CreateModule();
                    else
                        overviewView = ViewOverviewFactory.CreateDevice();

                    // The factory result is typed as the view interface, and only a UserControl
                    // can be placed in the content area; for any other result nothing changes and
                    // the current view stays.
                    if (overviewView is UserControl overviewControl)
                    {
                        ContentControl.Content = overviewControl;
                        overviewControl.DataContext = OverviewViewModel;
                        if (DataContext is PDOMappingViewModel mappingViewModel)
                            mappingViewModel.SetCurrentView(ViewType.OverView);
                    }
                })
            };
            // The checked state follows ViewType through EnumEqualityConverter with OverView as
            // the parameter; because the binding is OneWay, toggling the item never writes into
            // ViewType, which the commands change through SetCurrentView.
            overViewItem.SetBinding(DevExpress.Xpf.Bars.BarCheckItem.IsCheckedProperty, new Binding("ViewType") { Mode = BindingMode.OneWay, Converter = new EnumEqualityConverter(), ConverterParameter = ViewType.OverView });
            editorToolbar.Items.Add(overViewItem);

            var pdoInItem = new BarViewItem
            {
                Content = "PDO input",
                BarItemDisplayMode = DevExpress.Xpf.Bars.BarItemDisplayMode.ContentAndGlyph,
                Alignment = DevExpress.Xpf.Bars.BarItemAlignment.Near,
                Glyph = WpfSvgRenderer.CreateImageSource(new Uri("pack://application:,,,/ZenriLix;component/Setup/View.Xpf/Resources/Download.svg"), null, null, null, null, null, true, true),IsThreeState = false, GroupIndex = 0,
                Command = new ActionCommand(_ =>
                {
                    if (DataContext is PDOMappingViewModel mappingViewModel)
                    {
                        // Saves the current cursor so it can be put back once the input view has
                        // been built and the view type has been set.
                        var oldCursor = System.Windows.Forms.Cursor.Current;
                        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                        // A new view is built on each click; TxPdo selects the input direction,
                        // and the view's constructor also refreshes the view model's PDO entries.
                        ContentControl.Content = new PDOMappingView(mappingViewModel, EtherCATPDOTypeEnum.TxPdo);
                        mappingViewModel.SetCurrentView(ViewType.InputView);
                        System.Windows.Forms.Cursor.Current = oldCursor;
                    }
                })
            };
            pdoInItem.SetBinding(DevExpress.Xpf.Bars.BarCheckItem.IsCheckedProperty, new Binding("ViewType") { Mode = BindingMode.OneWay, Converter = new EnumEqualityConverter(), ConverterParameter = ViewType.InputView });
            editorToolbar.Items.Add(pdoInItem);

            var pdoOutItem = new BarViewItem
            {
                Content = "PDO output",
                BarItemDisplayMode = DevExpress.Xpf.Bars.BarItemDisplayMode.ContentAndGlyph,
                Alignment = DevExpress.Xpf.Bars.BarItemAlignment.Near,
                IsThreeState = false,
                GroupIndex = 0,
                Glyph = WpfSvgRenderer.CreateImageSource(new Uri("pack://application:,,,/ZenriLix;component/Setup/View.Xpf/Resources/Upload.svg"), null, null, null, null, null, true, true),
                Command = new ActionCommand(_ =>
                {
                    if (DataContext is PDOMappingViewModel mappingViewModel)
                    {
                        var oldCursor = System.Windows.Forms.Cursor.Current;
                        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                        // RxPdo selects the output direction, so the new view binds to the view
                        // model's RxPDOs.
                        ContentControl.Content = new PDOMappingView(mappingViewModel, EtherCATPDOTypeEnum.RxPdo);
                        mappingViewModel.SetCurrentView(ViewType.OutputView);
                        System.Windows.Forms.Cursor.Current = oldCursor;
                    }
                })
            };
            pdoOutItem.SetBinding(DevExpress.Xpf.Bars.BarCheckItem.IsCheckedProperty, new Binding("ViewType") { Mode = BindingMode.OneWay, Converter = new EnumEqualityConverter(), ConverterParameter = ViewType.OutputView });
            editorToolbar.Items.Add(pdoOutItem);

            // Far alignment places the status item at the right end; its content is the device
            // state passed through StateOfEtherCatToColorConverter, the same converter type that
            // is handed to the toolbar.
            var idleItem = new BarStatusItem(Visibility.Visible) { Alignment = DevExpress.Xpf.Bars.BarItemAlignment.Far };
            idleItem.SetBinding(DevExpress.Xpf.Bars.BarItem.ContentProperty, new Binding("StateOfDevice") {
                Converter = new StateOfEtherCatToColorConverter()
            });
            editorToolbar.Items.Add(idleItem);

            return editorToolbar;
        }

    }
}
