/*
 * Drives one EtherCAT JX4 slave's editor page. It loads the slave's SDO parameters and PDO process
 * data from a setup file into the shared slave model. It builds the overview, parameter and
 * process data child view models through the supplied factories and switches among their views via
 * toolbar tabs. Init fills the model, creates the views, selects the Overview tab and creates the
 * tab commands; UpdateIsVisible tears down or rebuilds the toolbar and views, while the remembered
 * tab survives. The device state is read live from the data service, whose change events are
 * relayed as StateOfDevice changes.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using Solnolia.Common.Hardware.EtherCAT.JX4;
using Solnolia.Common.Hardware.EtherCAT.JX4.Common.Model;
using Solnolia.Common.Hardware.EtherCAT.JX4.Common.Model.Loader;
using Solnolia.Common.Hardware.EtherCAT.JX4.Common.Services;
using Solnolia.Common.Hardware.EtherCAT.JX4.Common.ViewModel;
using Solnolia.Common.Hardware.EtherCAT.JX4.Slave.Model;
using Solnolia.Common.Hardware.EtherCAT.JX4.Slave.ViewModel;
using Solnolia.Controls.EditorToolbar;
using FenvoDor.EtherCatJX4.Common.View;
using FenvoDor.EtherCatJX4.Common.ViewModel.Converter;
using FenvoDor.EtherCatJX4.Slave.Model;
using FenvoDor.ViewClasses.Utilities;
using RASClient.Contracts.Enums;

namespace FenvoDor.EtherCatJX4.Slave.ViewModel
{
    public class JX4SlavePageViewModel : IJX4SlavePageViewModel
    {
        #region Private Fields

        private readonly IJX4DataService _jx4DataService;
        /// <summary>
        /// Passed to the loader for both the SDO and the PDO load; the page factory supplies it
        /// from its hardwareDir argument.
        /// </summary>
        private readonly string _setupFilePath;

        private bool _showSearchBar;
        private string _searchValue;

        private readonly IJX4SdoPdoLoader _sdoPdoLoader;

        private bool _isVisible;
        /// <summary>
        /// Last selected tab; it is kept while the page is hidden so UpdateIsVisible(true) can
        /// restore it.
        /// </summary>
        private JX4SlavePageTab _visibleTab;

        private readonly IJX4ModuleOverviewViewModel _overviewViewModel;
        /// <summary>
        /// The two grid view models both receive every SearchValue assignment as their
        /// SearchFilter.
        /// </summary>
        private readonly IJX4ModuleGridViewModel _parameterViewModel;
        private readonly IJX4ModuleGridViewModel _processDataViewModel;

        private UserControl _currentSectionView;

        /// <summary>
        /// Views exist only while the page is visible: InitViews creates new ones and
        /// UpdateIsVisible(false) sets them to null.
        /// </summary>
        private JX4ModuleOverviewView _overviewView;
        private JX4ModuleGridView _parameterView;
        private JX4ModuleGridView _processDataView;

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="JX4SlavePageViewModel"/> class.
        /// </summary>
        /// <param name="setupFilePath">The setup file path.</param>
        /// <param name="jx4DataService">The data service.</param>
        /// <param name="jx4SlaveModel">The module.</param>
        /// <param name="slaveFactories">The factories.</param>
        public JX4SlavePageViewModel(string setupFilePath, IJX4DataService jx4DataService, IJX4SlaveModel jx4SlaveModel,
            IJX4SlaveFactories slaveFactories)
        {
            _jx4DataService = jx4DataService;

            // One loader is built here from the entity and sub-item factories and reused by every
            // Init call.
            _sdoPdoLoader = slaveFactories.Jx4SdoPdoLoaderFactory.Create(slaveFactories.SdoEntityFactory, slaveFactories.SdoSubItemFactory,
                slaveFactories.PdoEntityFactory, slaveFactories.PdoSubItemFactory);

            SlaveModel = jx4SlaveModel;
            _setupFilePath = setupFilePath;

            // All three child view models are given the same slave model instance and data service
            // as this page.
            _overviewViewModel =
                slaveFactories.Jx4ModuleOverviewViewModelFactory.Create(SlaveModel, _jx4DataService, slaveFactories);

            _parameterViewModel =
                slaveFactories.Jx4SlaveParameterViewModelFactory.Create(SlaveModel, _jx4DataService, slaveFactories);

            _processDataViewModel =
                slaveFactories.Jx4SlaveProcessDataViewModelFactory.Create(SlaveModel, _jx4DataService, slaveFactories);

            //Listener for Events, in this case Ethercat state
            _jx4DataService.PropertyChanged += Jx4DataServiceOnPropertyChanged;
        }

        #endregion

        #region private methods

        /// <summary>
        /// Jx4DataServices property is changing
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Jx4DataServiceOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // nameof yields the plain name Jx4EtherCatSubDeviceState; any other service property
            // change is ignored, and this one is re-raised as a StateOfDevice change so the
            // toolbar bindings re-read the state.
            if (e.PropertyName == nameof(_jx4DataService.Jx4EtherCatSubDeviceState))
            {
                OnPropertyChanged(nameof(StateOfDevice));
            }
        }

        #endregion

        #region IJX4SlavePageViewModel

        public virtual void InitViews()
        {
            // WPF controls must be created on an STA thread, so the toolbar is built only there;
            // on other threads ToolBar keeps its previous value.
            if (Thread.CurrentThread.GetApartmentState() == ApartmentState.STA)
            {
                ToolBar = CreateToolBar();
            }

            // Every call creates new view instances bound to the existing child view models, so
            // the data behind the views outlives a hide and show cycle.
            _overviewView = new JX4ModuleOverviewView {DataContext = _overviewViewModel};
            _parameterView = new JX4ModuleGridView { DataContext = _parameterViewModel};
            _processDataView = new JX4ModuleGridView { DataContext = _processDataViewModel };
        }

        /// <inheritdoc />
        public void Init()
        {
            // If loading fails, the model keeps its current Parameters collection.
            if (_sdoPdoLoader.LoadSdo(_setupFilePath, out List<ISdoEntity> sdoEntities))
            {
                // AdjustIndexes adds SlaveNumber shifted left by 4, i.e. SlaveNumber × 16, to each
                // entity's Index before wrapping; for slave 2 an entity at 0x6000 becomes 0x6020.
                sdoEntities.ForEach(AdjustIndexes);
                SlaveModel.Parameters = new ObservableCollection<ISdoEntity>(sdoEntities);
            }

            // A failed PDO load leaves ProcessData unchanged, independent of the SDO result.
            if (_sdoPdoLoader.LoadPdo(_setupFilePath, out List<IPdoEntity> pdoEntities))
            {
                pdoEntities.ForEach(AdjustIndexes);
                SlaveModel.ProcessData = new ObservableCollection<IPdoEntity>(pdoEntities);
            }

            // Marking the page visible lets later SwitchTab calls from the commands pass their
            // visibility check; Overview is the starting tab, matching the toolbar tab that starts
            // checked.
            _isVisible = true;
            _visibleTab = JX4SlavePageTab.Overview;
            InitViews();

            // Must follow InitViews, otherwise CurrentSectionView would be set to a null view.
            SwitchTabView();

            // The children are initialised after their views exist, and SwitchTabViewModel then
            // makes only the Overview view model visible.
            _overviewViewModel.Init();
            _parameterViewModel.Init();
            _processDataViewModel.Init();

            SwitchTabViewModel();

            // Create commands
            ShowOverviewPageCommand = new RelayCommand(_ => { SwitchTab(JX4SlavePageTab.Overview);});
            // Each command records its tab and, while the page is visible, swaps the shown view
            // and the child visibility; the command parameter is ignored.
            ShowParameterPageCommand = new RelayCommand(_ => { SwitchTab(JX4SlavePageTab.Parameter); });
            ShowProcessDataPageCommand = new RelayCommand(_ => { SwitchTab(JX4SlavePageTab.ProcessData); });

        }

        /// <inheritdoc />
        public void Exit()
        {
            // Hiding first drops the toolbar, views and child visibility, then the data service is
            // told to exit; the null-conditional skips that call when no service was given.
            UpdateIsVisible(false);
            _jx4DataService?.Exit();
        }

        /// <summary>
        /// Adjusts the indexes.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="obj">The object which should be modified.</param>
        private void AdjustIndexes<T>(ISdoEntityBase<T> obj) where T : ISdoSubItem
        {
            // offset the index depending on the slave number
            obj.Index = obj.Index + (SlaveModel.SlaveNumber << 4);
        }

        /// <inheritdoc />
        public void UpdateIsVisible(bool isVisible)
        {
            // The flag is stored first so SwitchTab below sees the new state.
            _isVisible = isVisible;

            if (isVisible)
            {
                // Views and toolbar were discarded when the page was hidden, so they are rebuilt
                // before the remembered tab is shown again.
                InitViews();
                SwitchTab(_visibleTab);
            }
            else
            {
                // _visibleTab is left unchanged here, so the next UpdateIsVisible(true) returns to
                // the same tab.
                ToolBar = null;

                _overviewView = null;
                _parameterView = null;
                _processDataView = null;

                _overviewViewModel.UpdateIsVisible(false);
                _parameterViewModel.UpdateIsVisible(false);
                _processDataViewModel.UpdateIsVisible(false);
            }
        }

        #endregion

        #region private methods

        private void SwitchTab(JX4SlavePageTab tab)
        {
            // The tab is recorded even while hidden and only takes effect on screen once the page
            // becomes visible again.
            _visibleTab = tab;

            if (!_isVisible)
            {
                return;
            }

            SwitchTabView();
            SwitchTabViewModel();
        }

        private void SwitchTabView()
        {
            // Maps the tab to its view; Unknown or any other value throws
            // ArgumentOutOfRangeException.
            switch (_visibleTab)
            {
                case JX4SlavePageTab.Overview:
                    CurrentSectionView = _overviewView;
                    break;
                case JX4SlavePageTab.Parameter:
                    CurrentSectionView = _parameterView;
                    break;
                case JX4SlavePageTab.ProcessData:
                    CurrentSectionView = _processDataView;
                    break;
                case JX4SlavePageTab.Unknown:
                default:
                    throw new ArgumentOutOfRangeException(nameof(_visibleTab), _visibleTab, null);
            }
        }

        private void SwitchTabViewModel()
        {
            // Exactly one child view model is made visible per tab and the other two are hidden;
            // Unknown throws as in SwitchTabView.
            switch (_visibleTab)
            {
                case JX4SlavePageTab.Overview:
                    _overviewViewModel.UpdateIsVisible(true);
                    _parameterViewModel.UpdateIsVisible(false);
                    _processDataViewModel.UpdateIsVisible(false);
                    break;
                case JX4SlavePageTab.Parameter:
                    _overviewViewModel.UpdateIsVisible(false);
                    _parameterViewModel.UpdateIsVisible(true);
                    _processDataViewModel.UpdateIsVisible(false);
                    break;
                case JX4SlavePageTab.ProcessData:
                    _overviewViewModel.UpdateIsVisible(false);
                    _parameterViewModel.UpdateIsVisible(false);
                    _processDataViewModel.UpdateIsVisible(true);
                    break;
                case JX4SlavePageTab.Unknown:
                default:
                    throw new ArgumentOutOfRangeException(nameof(_visibleTab), _visibleTab, null);
            }
        }

        #endregion

        #region IJX4CommonPageViewModel

        /// <inheritdoc />
        public EditorToolBar ToolBar { get; private set; }

        /// <inheritdoc />
        public IJX4SlaveModel SlaveModel { get; }

        /// <inheritdoc />
        public void UpdateSymbols(string symbolDevicePrefix, Dictionary<string, string> symbols)
        {
            // Symbols are forwarded only to the process data view model, and only when it
            // implements IJX4SlaveProcessDataViewModel; otherwise the call does nothing.
            if (_processDataViewModel is IJX4SlaveProcessDataViewModel slaveProcessDataViewModel)
            {
                slaveProcessDataViewModel.UpdateSymbols(symbolDevicePrefix, symbols);
            }
        }

        #endregion

        #region IJX4SlavePageViewModel

        /// <summary>
        /// Exposes the same slave model instance through the general module interface.
        /// </summary>
        public IJX4ModuleModel Module => SlaveModel;

        public void ResetInvalidModuleName()
        {
            // Delegates to the overview view model only.
            _overviewViewModel.ResetInvalidModuleName();
        }

        #endregion

        #region Properties

        /// <inheritdoc />
        public UserControl CurrentSectionView
        {
            get => _currentSectionView;
            set
            {
                // Runs before SetField and whether or not the view changed, so every assignment
                // clears the search text and both filters.
                UpdateSearchBar(value);
                SetField(ref _currentSectionView, value);
            }
        }

        /// <inheritdoc />
        public bool ShowSearchBar
        {
            get => _showSearchBar;
            set => SetField(ref _showSearchBar, value);
        }

        /// <inheritdoc />
        public string SearchValue
        {
            get => _searchValue;
            set
            {
                // Both grid filters are updated on every assignment, even when the value equals
                // the current one; only the change notification depends on a real change.
                _parameterViewModel.SearchFilter = value;
                _processDataViewModel.SearchFilter = value;
                SetField(ref _searchValue, value);
            }
        }

        /// <summary>
        /// State of ethercat sub device
        /// </summary>
        public StateOfEtherCat StateOfDevice
        {
            // Read straight from the data service on each access; change notification comes from
            // Jx4DataServiceOnPropertyChanged.
            get => _jx4DataService.Jx4EtherCatSubDeviceState;
        }

        #region for overview diagram

        /// <summary>
        /// Device icon for overview (from Ressource folder of module)
        /// </summary>
        public System.Windows.Media.ImageSource DeviceIcon
        { 
            get {
                // A new BitmapImage is created on every read from a PNG resource named after the
                // model's TypeName, so a different TypeName selects a different icon file.
                return new System.Windows.Media.Imaging.BitmapImage(new Uri($"pack://application:,,,/FenvoDor;component/EtherCatJX4/Resources/{SlaveModel.TypeName}.png"));
            }
        }
        #endregion

        #endregion

        #region private methods

        /// <summary>
        /// Updates the search bar.
        /// </summary>
        /// <param name="value">The new value.</param>
        private void UpdateSearchBar(UserControl value)
        {
            // Clearing SearchValue also clears both grid filters, so a filter never carries over
            // to the next view.
            SearchValue = string.Empty;

            // The search bar shows only when the new view implements IJX4ModuleGridView; a null
            // view gives false.
            ShowSearchBar = value is IJX4ModuleGridView;
        }

        private EditorToolBar CreateToolBar()
        {
            var toolbar = new EditorToolBar(new StateOfDeviceToColorConverter())
            {
                TitleWidth = 150,
                TitleColor = Solnolia.Common.General.Rules.DesignConstants.DefaultForeground,
                ModuleNameColor = Solnolia.Common.General.Rules.DesignConstants.DefaultForeground,
                ModuleNameFontWeight = FontWeights.SemiBold,
            };

            // Two-way with the PropertyChanged trigger, so each edit of the toolbar title is
            // written into the model's TypeName at once.
            toolbar.SetBinding(EditorToolBar.TitleProperty,
                new Binding(nameof(SlaveModel.TypeName)) {Source = SlaveModel, Mode = BindingMode.TwoWay, UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged});

            // The same two-way binding writes module name edits straight into the model's
            // ModuleName.
            toolbar.SetBinding(EditorToolBar.ModuleNameProperty,
               new Binding(nameof(SlaveModel.ModuleName))
                { Source = SlaveModel, Mode = BindingMode.TwoWay, UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged });

            // The same group index goes to all three tab items; the Overview tab starts checked to
            // match the starting tab set in Init.
            var groupIndex = 1234;

            // Tab Overview
            var tabOverview = new BarTabItem
            {
                Margin = new Thickness(0, 0, 20, 0),
                Content = Properties.Resources.Overview,
                GroupIndex = groupIndex,
                IsChecked = true,
                BarItemDisplayMode = DevExpress.Xpf.Bars.BarItemDisplayMode.ContentAndGlyph,
                Alignment = DevExpress.Xpf.Bars.BarItemAlignment.Left,
                Glyph = DevExpress.Xpf.Core.Native.WpfSvgRenderer.CreateImageSource(
                    new Uri("pack://application:,,,/FenvoDor;component/EtherCatJX4/Resources/svg/info.svg"),
                    null, null, null, null, null, true, true)
            };
            // The binding has no Source, so ShowOverviewPageCommand is resolved against the
            // toolbar's DataContext, as are the other tab commands.
            tabOverview.SetBinding(DevExpress.Xpf.Bars.BarItem.CommandProperty, new Binding(nameof(ShowOverviewPageCommand)));
            toolbar.Items.Add(tabOverview);

            // Tab Parameter
            var tabParameter = new BarTabItem
            {
                Margin = new Thickness(0, 0, 20, 0),
                Content = Properties.Resources.ParametersSdo,
                GroupIndex = groupIndex,
                BarItemDisplayMode = DevExpress.Xpf.Bars.BarItemDisplayMode.ContentAndGlyph,
                Alignment = DevExpress.Xpf.Bars.BarItemAlignment.Left,
                Glyph = DevExpress.Xpf.Core.Native.WpfSvgRenderer.CreateImageSource(
                    new Uri(
                        "pack://application:,,,/FenvoDor;component/EtherCatJX4/Resources/svg/settings.svg"),
                    null, null,
                    null, null, null, true, true)
            };
            tabParameter.SetBinding(DevExpress.Xpf.Bars.BarItem.CommandProperty,
                new Binding(nameof(ShowParameterPageCommand)));
            toolbar.Items.Add(tabParameter);

            // Tab ProcessData

            var tabProcessData = new BarTabItem
            {
                Margin = new Thickness(0, 0, 20, 0),
                Content = Properties.Resources.ProcessDataPdo,
                GroupIndex = groupIndex,
                BarItemDisplayMode = DevExpress.Xpf.Bars.BarItemDisplayMode.ContentAndGlyph,
                Alignment = DevExpress.Xpf.Bars.BarItemAlignment.Left,
                Glyph = DevExpress.Xpf.Core.Native.WpfSvgRenderer.CreateImageSource(
                    new Uri(
                        "pack://application:,,,/FenvoDor;component/EtherCatJX4/Resources/svg/lineGraph.svg"),
                    null, null,
                    null, null, null, true, true)
            };
            tabProcessData.SetBinding(DevExpress.Xpf.Bars.BarItem.CommandProperty,
                new Binding(nameof(ShowProcessDataPageCommand)));
            toolbar.Items.Add(tabProcessData);

            // Search
            var searchObject = new BarSearchItem { Alignment = DevExpress.Xpf.Bars.BarItemAlignment.Right };
            // Search text flows to SearchValue, and the item's visibility follows ShowSearchBar,
            // which UpdateSearchBar sets on each view change.
            searchObject.SetBinding(DevExpress.Xpf.Bars.BarEditItem.EditValueProperty, nameof(SearchValue));
            searchObject.SetBinding(DevExpress.Xpf.Bars.BarItem.IsVisibleProperty, nameof(ShowSearchBar));
            toolbar.Items.Add(searchObject);

            // A fixed label for the operating state, followed by the state itself.
            DevExpress.Xpf.Bars.BarStaticItem staticItemName = new() { Content = Properties.Resources.OperatingState, Alignment = DevExpress.Xpf.Bars.BarItemAlignment.Right };
            toolbar.Items.Add(staticItemName);

            DevExpress.Xpf.Bars.BarStaticItem staticItem = new() { Alignment = DevExpress.Xpf.Bars.BarItemAlignment.Right };
            // StateOfDevice is shown twice: as text here and as a color in the status item below,
            // each through its own converter.
            staticItem.SetBinding(DevExpress.Xpf.Bars.BarItem.ContentProperty, new Binding(nameof(StateOfDevice))
            { 
                Converter = new EtherCat.Diagnosis.Converter.StateOfEtherCatToStringConverter(),
            });
            toolbar.Items.Add(staticItem);

            // Updates whenever StateOfDevice is raised, which happens when the data service
            // reports a sub device state change.
            BarStatusItem barStatusItem = new(Visibility.Visible) { Alignment = DevExpress.Xpf.Bars.BarItemAlignment.Right };
            barStatusItem.SetBinding(DevExpress.Xpf.Bars.BarItem.ContentProperty, new Binding(nameof(StateOfDevice))
            {
                Converter = new EtherCat.Diagnosis.Converter.StateOfEtherCatToColorConverter(),
            });
            toolbar.Items.Add(barStatusItem);

            return toolbar;
        }

        #endregion

        #region commands

        /// <inheritdoc />
        public ICommand ShowOverviewPageCommand { get; private set; }

        /// <inheritdoc />
        public ICommand ShowParameterPageCommand { get; private set; }

        /// <inheritdoc />
        public ICommand ShowProcessDataPageCommand { get; private set; }

        #endregion

        #region Event: PropertyChanged

        /// <inheritdoc />
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Returns false and raises nothing when the values are equal by the default comparer;
        /// otherwise it stores the value and notifies with the caller's property name.
        /// </summary>
        protected bool SetField<T>(ref T field, T value, [System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            if (EqualityComparer<T>.Default.Equals(field, value)) return false;
            field = value;
            OnPropertyChanged(propertyName);
            return true;
        }

        #endregion
    }
}
