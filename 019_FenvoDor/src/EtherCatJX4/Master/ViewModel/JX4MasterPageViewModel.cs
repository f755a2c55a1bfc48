/*
 * Drives the master device page by building three section views (overview, SDO parameter grid and
 * topology) over child view models made by factories, switching which one is shown and marked
 * visible, and assembling the toolbar whose tab buttons call back through commands. Init must run
 * first: it loads SDO entities into the master model, selects the Overview tab, builds the views,
 * initializes the children and creates the commands. UpdateIsVisible then tears down or rebuilds
 * the views and toolbar, while the chosen tab survives in a field. Device state is read from the
 * data service, and its change notifications are relayed to this page's own listeners.
 */
using System;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using DevExpress.Xpf.Bars;
using DevExpress.Xpf.Core.Native;
using FenvoDor.EtherCat.Diagnosis.Converter;
using FenvoDor.EtherCatJX4.Common.View;
using FenvoDor.EtherCatJX4.Common.ViewModel.Converter;
using FenvoDor.ViewClasses.Utilities;
using Solnolia.Common.General.Rules;
using Solnolia.Common.Hardware.EtherCAT.JX4;
using Solnolia.Common.Hardware.EtherCAT.JX4.Common.Model;
using Solnolia.Common.Hardware.EtherCAT.JX4.Common.Model.Loader;
using Solnolia.Common.Hardware.EtherCAT.JX4.Common.Services;
using Solnolia.Common.Hardware.EtherCAT.JX4.Common.ViewModel;
using Solnolia.Common.Hardware.EtherCAT.JX4.Master.Model;
using Solnolia.Common.Hardware.EtherCAT.JX4.Master.Services;
using Solnolia.Common.Hardware.EtherCAT.JX4.Master.ViewModel;
using Solnolia.Controls.EditorToolbar;
using RASClient.Contracts.Enums;
using BarTabItem = FenvoDor.EtherCatJX4.Common.View.BarTabItem;
using BarSearchItem = FenvoDor.EtherCatJX4.Common.View.BarSearchItem;
using FenvoDor.EtherCatJX4.Master.View;

namespace FenvoDor.EtherCatJX4.Master.ViewModel
{
    public class JX4MasterPageViewModel : IJX4MasterPageViewModel, IJX4ModulePageViewModel, System.ComponentModel.INotifyPropertyChanged
    {
        #region private fields

        private readonly IJX4DataService _jx4DataService;
        private readonly string _setupFilePath;
        private bool _showSearchBar;
        private string _searchValue;
        private readonly IJX4SdoPdoLoader _sdoPdoLoader;
        private readonly ISlaveLoaderService _slaveLoaderService;

        #region device view

        /// <summary>
        /// Gates SwitchTab: while false, a tab choice is stored but no view or child view model is
        /// switched.
        /// </summary>
        private bool _isVisible;
        /// <summary>
        /// Last chosen tab; it is kept while the page is hidden, so showing the page again returns
        /// to the same tab.
        /// </summary>
        private JX4MasterPageTab _visibleTab;

        private readonly IJX4ModuleOverviewViewModel _overviewViewModel;
        private readonly IJX4MasterParameterViewModel _parameterViewModel;
        private readonly IJX4MasterTopologyViewModel _topologyViewModel;

        #endregion

        #region section view
        private UserControl _currentSectionView;
        private JX4ModuleOverviewView _overviewView;
        private JX4ModuleGridView _parameterView;
        private JX4MasterTopologyView _topologyView;
        #endregion

        #endregion

        #region ctor
        public JX4MasterPageViewModel(
            string setupFilePath,
            IJX4DataService jx4DataService,
            IJX4MasterModel masterModel,
            IJX4MasterFactories masterFactories,
            ISlaveLoaderService configDataService,
            IRuntimeDataService runtimeDataService)
        {
            _jx4DataService = jx4DataService;

            MasterModel = masterModel;
            _setupFilePath = setupFilePath;

            // The loader is built once from the four SDO and PDO entity and sub-item factories,
            // and Init later uses it to read SDO entities from the setup file.
            _sdoPdoLoader = masterFactories.Jx4SdoPdoLoaderFactory.Create(
                masterFactories.SdoEntityFactory,
                masterFactories.SdoSubItemFactory,
                masterFactories.PdoEntityFactory,
                masterFactories.PdoSubItemFactory
            );

            _slaveLoaderService = configDataService;

            // All three child view models share the master model; overview and parameter also
            // receive the data service, while topology receives the runtime data service instead.
            _overviewViewModel = masterFactories.Jx4ModuleOverviewViewModelFactory.Create(MasterModel, _jx4DataService, masterFactories);

            _parameterViewModel = masterFactories.Jx4MasterParameterViewModelFactory.Create(MasterModel, _jx4DataService, masterFactories);

            _topologyViewModel = masterFactories.Jx4MasterTopologyViewModelFactory.Create(MasterModel, runtimeDataService, masterFactories);

            // Subscribed in the constructor, so device-state changes are relayed even before Init
            // runs.
            _jx4DataService.PropertyChanged += Jx4DataServiceOnPropertyChanged;
        }
        #endregion

        private void Jx4DataServiceOnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // nameof yields just the member name Jx4EtherCatSubDeviceState, and it is compared
            // with the name the service raises; every other property name is ignored.
            if (e.PropertyName == nameof(_jx4DataService.Jx4EtherCatSubDeviceState))
            {
                // StateOfDevice reads straight through to the service, so only the notification
                // needs forwarding for the toolbar bindings to refresh.
                OnPropertyChanged(nameof(StateOfDevice));
            }
        }

        #region page control
        public virtual void InitViews()
        {
            // WPF controls are created on an STA thread; on any other thread the toolbar is
            // skipped and ToolBar keeps whatever value it had before.
            if (Thread.CurrentThread.GetApartmentState() == ApartmentState.STA)
            {
                ToolBar = CreateToolBar();
            }

            // Each view gets its child view model as DataContext, and new instances are made on
            // every call, replacing the earlier views.
            _overviewView = new JX4ModuleOverviewView
            {
                DataContext = _overviewViewModel
            };

            _parameterView = new JX4ModuleGridView

            {
                DataContext = _parameterViewModel
            };

            _topologyView = new JX4MasterTopologyView
            {
                DataContext = _topologyViewModel
            };

        }

        public void Init()
        {
            // If loading fails, MasterModel.Entities is left as it was; on success the entities
            // are wrapped in a new ObservableCollection that replaces the previous collection.
            if (_sdoPdoLoader.LoadSdo(_setupFilePath, out var entities))
            {
                MasterModel.Entities = new System.Collections.ObjectModel.ObservableCollection<ISdoEntity>(entities);
            }

            // Visibility and tab are set directly here rather than through UpdateIsVisible or
            // SwitchTab; InitViews must come before SwitchTabView, or CurrentSectionView would be
            // set to null.
            _isVisible = true;
            _visibleTab = JX4MasterPageTab.Overview;
            InitViews();
            // Setting the current view also clears SearchValue, which pushes an empty filter into
            // the parameter view model before its Init has run.
            SwitchTabView();

            _slaveLoaderService.Load();

            _overviewViewModel.Init();

            _parameterViewModel.Init();

            _topologyViewModel.Init();

            // Visibility of the child view models is applied only after each has been initialized;
            // with the Overview default the overview one is switched on and the other two off.
            SwitchTabViewModel();

            // Each command ignores its parameter and goes through SwitchTab, which only records
            // the tab while the page is hidden.
            ShowOverviewPageCommand = new RelayCommand(_ =>
            {
                SwitchTab(JX4MasterPageTab.Overview);
            });
            ShowParameterPageCommand = new RelayCommand(_ =>
            {
                SwitchTab(JX4MasterPageTab.Parameter);
            });
            ShowTopologyPageCommand = new RelayCommand(_ =>
            {
                SwitchTab(JX4MasterPageTab.Topology);
            });
        }

        public void Exit()
        {
            // Hiding first drops the views and toolbar and marks every child view model invisible,
            // and only then is the data service told to exit; the null-conditional covers a
            // missing service.
            UpdateIsVisible(false);
            _jx4DataService?.Exit();
        }

        public void UpdateIsVisible(bool isVisible)
        {
            _isVisible = isVisible;

            // Showing rebuilds the views and toolbar from scratch, reloads the slave list and
            // reapplies the remembered tab, which sets both CurrentSectionView and child
            // visibility.
            if (isVisible == true)
            {
                InitViews();

                _slaveLoaderService.Load();

                SwitchTab(_visibleTab);
            }
            else
            {
                // Hiding releases the toolbar and views but keeps _visibleTab, so showing the page
                // again restores the same tab.
                ToolBar = null;

                _overviewView = null;

                _parameterView = null;

                _topologyView = null;

                _overviewViewModel.UpdateIsVisible(false);
                _parameterViewModel.UpdateIsVisible(false);
                _topologyViewModel.UpdateIsVisible(false);
            }
        }

        private void SwitchTab(JX4MasterPageTab tab)
        {
            // The tab is recorded before the visibility check, so a choice made while hidden takes
            // effect on the next UpdateIsVisible(true).
            _visibleTab = tab;

            if (_isVisible == false)
            {
                return;
            }

            SwitchTabView();
            SwitchTabViewModel();
        }

        private void SwitchTabView()
        {
            // Unknown, or any value outside the three tabs, throws ArgumentOutOfRangeException;
            // for example, Init's default Overview picks _overviewView.
            switch (_visibleTab)
            {
                case JX4MasterPageTab.Overview:
                    CurrentSectionView = _overviewView;
                    break;

                case JX4MasterPageTab.Parameter:
                    CurrentSectionView = _parameterView;
                    break;

                case JX4MasterPageTab.Topology:
                    CurrentSectionView = _topologyView;
                    break;

                case JX4MasterPageTab.Unknown:
                default:
                    throw new ArgumentOutOfRangeException(nameof(_visibleTab), _visibleTab, null);
            }
        }

        private void SwitchTabViewModel()
        {
            // Exactly one child view model is marked visible per case, matching the view picked by
            // SwitchTabView for the same tab.
            switch (_visibleTab)
            {
                case JX4MasterPageTab.Overview:
                    _overviewViewModel.UpdateIsVisible(true);

                    _parameterViewModel.UpdateIsVisible(false);

                    _topologyViewModel.UpdateIsVisible(false);
                    break;

                case JX4MasterPageTab.Parameter:
                    _overviewViewModel.UpdateIsVisible(false);

                    _parameterViewModel.UpdateIsVisible(true);

                    _topologyViewModel.UpdateIsVisible(false);
                    break;

                case JX4MasterPageTab.Topology:
                    _overviewViewModel.UpdateIsVisible(false);

                    _parameterViewModel.UpdateIsVisible(false);

                    _topologyViewModel.UpdateIsVisible(true);
                    break;

                case JX4MasterPageTab.Unknown:
                default:
                    throw new ArgumentOutOfRangeException(nameof(_visibleTab), _visibleTab, null);
            }
        }
        #endregion


        #region IJX4MasterPageViewModel

        #region toolbar
        /// <summary>
        /// Null until InitViews runs on an STA thread, and set back to null when the page is
        /// hidden.
        /// </summary>
        public EditorToolBar ToolBar { get; private set; }
        #endregion

        #region model
        public IJX4MasterModel MasterModel { get; }
        #endregion

        #region module
        /// <summary>
        /// The master model is exposed a second time, through the generic module interface.
        /// </summary>
        public IJX4ModuleModel Module => MasterModel;
        public void ResetInvalidModuleName()
        {
            _overviewViewModel.ResetInvalidModuleName();
        }
        #endregion


        #region section view
        public UserControl CurrentSectionView
        {
            get => _currentSectionView;
            set
            {
                // Runs before SetField whether or not the view changed, so every assignment clears
                // the search text and recomputes the search bar's visibility.
                UpdateSearchBar(value);
                SetField(ref _currentSectionView, value);
            }
        }

        public bool ShowSearchBar
        {
            get => _showSearchBar;
            set => SetField(ref _showSearchBar, value);
        }

        public string SearchValue
        {
            get => _searchValue;
            set
            {
                // The filter is pushed to the parameter view model on every set, even when the
                // value is unchanged and SetField raises nothing.
                _parameterViewModel.SearchFilter = value;
                SetField(ref _searchValue, value);
            }
        }

        #endregion


        #region state of device
        /// <summary>
        /// Read through on each access; change notification comes from
        /// Jx4DataServiceOnPropertyChanged.
        /// </summary>
        public StateOfEtherCat StateOfDevice => _jx4DataService.Jx4EtherCatSubDeviceState;
        #endregion

        #region icon
        /// <summary>
        /// A new BitmapImage is created on every read.
        /// </summary>
        public ImageSource DeviceIcon => new BitmapImage(new Uri("pack://application:,,,/FenvoDor;component/EtherCatJX4/Resources/JX4-BN-EC.png"));
        #endregion

        #region module overview viewmodel
        public IJX4ModuleOverviewViewModel OverviewViewModel => _overviewViewModel;
        #endregion

        #endregion

        private void UpdateSearchBar(UserControl value)
        {
            SearchValue = string.Empty;
            // The bar is shown only when the new view is a JX4ModuleGridView, which here is the
            // parameter view; for example, switching to topology hides it and empties SearchValue.
            ShowSearchBar = value is JX4ModuleGridView;
        }

        private EditorToolBar CreateToolBar()
        {
            var toolBar = new EditorToolBar(new StateOfDeviceToColorConverter())
            {
                TitleWidth = 150,
                TitleColor = DesignConstants.DefaultForeground,
                ModuleNameColor = DesignConstants.DefaultForeground,
                ModuleNameFontWeight = FontWeights.SemiBold
            };
            // Two-way with a PropertyChanged trigger, so edits to the title in the toolbar write
            // back to the model's TypeName on every change rather than on focus loss.
            toolBar.SetBinding(EditorToolBar.TitleProperty, new Binding("TypeName")
            {
                Source = MasterModel,
                Mode = BindingMode.TwoWay,
                UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged
            });

            toolBar.SetBinding(EditorToolBar.ModuleNameProperty, new Binding("ModuleName")
            {
                Source = MasterModel,
                Mode = BindingMode.TwoWay,
                UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged
            });

            // The same value goes to all three tab items so they share one group, with Overview
            // checked at first to match Init's default tab.
            var groupIndex = 1234;

            // TAB GROUP
            var overview = new BarTabItem
            {
                Margin = new Thickness(0, 0, DesignConstants.Toolbar.SpaceBetweenBarItems, 0),
                Content = "Overview",
                GroupIndex = groupIndex,
                IsChecked = true,
                BarItemDisplayMode = BarItemDisplayMode.ContentAndGlyph,
                Alignment = BarItemAlignment.Near,
                Glyph = WpfSvgRenderer.CreateImageSource(
                    new Uri("pack://application:,,,/FenvoDor;component/EtherCatJX4/Resources/svg/info.svg"))
            };

            // The binding has no Source, so the command is looked up by name on the DataContext
            // the item ends up with.
            overview.SetBinding(BarItem.CommandProperty, new Binding("ShowOverviewPageCommand"));

            toolBar.Items.Add(overview);

            var parameter = new BarTabItem
            {
                Margin = new Thickness(0, 0, DesignConstants.Toolbar.SpaceBetweenBarItems, 0),
                Content = "Parameter (SDO)",
                GroupIndex = groupIndex,
                BarItemDisplayMode = BarItemDisplayMode.ContentAndGlyph,
                Alignment = BarItemAlignment.Near,
                Glyph = WpfSvgRenderer.CreateImageSource(
                    new Uri("pack://application:,,,/FenvoDor;component/EtherCatJX4/Resources/svg/settings.svg"))
            };

            parameter.SetBinding(BarItem.CommandProperty, new Binding("ShowParameterPageCommand"));

            toolBar.Items.Add(parameter);

            var topology = new BarTabItem
            {
                Margin = new Thickness(0, 0, DesignConstants.Toolbar.SpaceBetweenBarItems, 0),
                Content = "Topology",
                GroupIndex = groupIndex,
                BarItemDisplayMode = BarItemDisplayMode.ContentAndGlyph,
                Alignment = BarItemAlignment.Near,
                Glyph = WpfSvgRenderer.CreateImageSource(
                    new Uri("pack://application:,,,/FenvoDor;component/EtherCatJX4/Resources/svg/topology.svg"))
            };

            topology.SetBinding(BarItem.CommandProperty, new Binding("ShowTopologyPageCommand"));

            toolBar.Items.Add(topology);

            // SEARCH ITEM
            var searchItem = new BarSearchItem
            {
                Alignment = BarItemAlignment.Far
            };
            // Search text and bar visibility are bound by name, with no Source, to SearchValue and
            // ShowSearchBar on the inherited DataContext.
            searchItem.SetBinding(BarEditItem.EditValueProperty, nameof(SearchValue));
            searchItem.SetBinding(BarItem.IsVisibleProperty, nameof(ShowSearchBar));
            toolBar.Items.Add(searchItem);

            // OPERATING STATE
            var operatingState = new BarStaticItem
            {
                Content = "Operating state:",
                Alignment = BarItemAlignment.Far
            };
            toolBar.Items.Add(operatingState);

            var operatingStateString = new BarStaticItem
            {
                Alignment = BarItemAlignment.Far
            };

            // The same StateOfDevice value feeds two items: this one shows it as text, and the
            // next one shows it as a color.
            operatingStateString.SetBinding(BarItem.ContentProperty, new Binding(nameof(StateOfDevice))
            {
                Converter = new StateOfEtherCatToStringConverter()
            });
            toolBar.Items.Add(operatingStateString);

            var stateItem = new BarStatusItem
            {
                Alignment = BarItemAlignment.Far
            };
            stateItem.SetBinding(BarItem.ContentProperty, new Binding(nameof(StateOfDevice))
            {
                Converter = new StateOfEtherCatToColorConverter()
            });

            toolBar.Items.Add(stateItem);

            return toolBar;
        }

        /// <summary>
        /// Only the slave list is reloaded; the views and the selected tab stay as they are.
        /// </summary>
        public void OnHardwareConfigChanged()
        {
            _slaveLoaderService.Load();
        }

#region commands
        public ICommand ShowOverviewPageCommand { get; private set; }
        public ICommand ShowParameterPageCommand { get; private set; }
        public ICommand ShowTopologyPageCommand { get; private set; }
#endregion

        #region INotifyPropertyChanged
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// CallerMemberName fills in the name of the calling property, so setters need not pass it.
        /// </summary>
        protected virtual void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        protected bool SetField<T>(ref T field, T value, [System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            // Values that are equal under the default comparer for T return false without raising
            // PropertyChanged; for example, setting ShowSearchBar to true twice notifies only
            // once.
            if (System.Collections.Generic.EqualityComparer<T>.Default.Equals(field, value))
            {
                return false;
            }

            field = value;
            OnPropertyChanged(propertyName);
            return true;
        }
        #endregion
    }
}
