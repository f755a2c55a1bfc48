/*
 * Shows EtherCAT diagnosis for a hardware configuration in a borderless form that hosts a WPF
 * view. The constructor creates one diagnosis model, a data service for it built from a set of
 * factories, and a diagnosis view model and page view model over the same model, then binds the
 * page view model to the hosted view. A VisibilityObserver on the host reports visibility to the
 * data service, and RAS notifications from the service are written to the trace as warnings.
 * FormIsClosing detaches these handlers and stops the service and the observer, so it has to be
 * called when the page goes away.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using FenvoDor.EtherCat.Diagnosis.Model.Factories;
using FenvoDor.EtherCat.Diagnosis.Services.Factories;
using FenvoDor.EtherCat.Diagnosis.ViewModel.Factories;
using Solnolia.Common.Hardware.EtherCAT.Diagnosis.Model;
using Solnolia.Common.Hardware.EtherCAT.Diagnosis.Services;
using Solnolia.Common.Hardware.EtherCAT.Diagnosis.ViewModel;
using Solnolia.Common.Services;
using Solnolia.Common.Services.Interfaces;
using Solnolia.Common.Wrapper.Implementation.Factories;
using RASClient.Contracts.EthercatRasClient;
using RASClient.Impl.Model.Factories;
using VisibilityObserver = Solnolia.Controls.WPF.VisibilityObserver;

namespace FenvoDor.ViewClasses
{
    public partial class EtherCATDiagnosisPage : Form
    {
        /// <summary>
        /// Created in the constructor and used by the view model and by the setup-mode, visibility
        /// and closing calls below.
        /// </summary>
        private readonly IEtherCatDiagnosisDataService _dataService;

        /// <summary>
        /// Watches the element host; FormIsClosing stops it and sets it to null.
        /// </summary>
        private VisibilityObserver _visibilityObserver;

        public EtherCATDiagnosisPage(HardwareConfiguration hwConfig)
        {
            _dataService = null;
            InitializeComponent();
            EtherCatDiagnosisDataServiceFactory etherCatDiagnosisDataServiceFactory = new EtherCatDiagnosisDataServiceFactory();
            EtherCatDiagnosisModelFactory etherCatDiagnosisModelFactory = new EtherCatDiagnosisModelFactory();
            EtherCatDiagnosisPageViewModelFactory etherCatDiagnosisPageViewModelFactory = new EtherCatDiagnosisPageViewModelFactory();
            EtherCatDiagnosisViewModelFactory etherCatDiagnosisViewModelFactory = new EtherCatDiagnosisViewModelFactory();
            Jet32AdapterFactory jet32AdapterFactory = new Jet32AdapterFactory();
            EtherCATInfoServiceFactory etherCatInfoServiceFactory = new EtherCATInfoServiceFactory();
            SystemWrapperFactory systemWrapperFactory = new SystemWrapperFactory();
            ECatSubDeviceViewFactory eCatSubDeviceViewFactory = new ECatSubDeviceViewFactory();
            ECatSubModuleViewFactory eCatSubModuleViewFactory = new ECatSubModuleViewFactory();
            ECatSubModuleViewComparerFactory eCatSubModuleViewComparerFactory = new ECatSubModuleViewComparerFactory();
            ThreadSleepServiceFactory threadSleepServiceFactory = new ThreadSleepServiceFactory();
            IMessageBoxService messageBoxService = new MessageBoxService();

            // The model is created once and handed to the data service and both view models, so
            // they all share the same state.
            IEtherCatDiagnosisModel etherCatDiagnosisModel = etherCatDiagnosisModelFactory.Create();
            _dataService = etherCatDiagnosisDataServiceFactory.Create(etherCatDiagnosisModel, jet32AdapterFactory, hwConfig, messageBoxService, etherCatInfoServiceFactory, systemWrapperFactory,
                eCatSubDeviceViewFactory, eCatSubModuleViewFactory, eCatSubModuleViewComparerFactory,
                threadSleepServiceFactory);
            // The handler is attached before Init is called below and detached again in
            // FormIsClosing.
            _dataService.EcRasNotification += _dataService_ErrorNotification;

            IEtherCatDiagnosisViewModel etherCatDiagnosisViewModel = etherCatDiagnosisViewModelFactory.Create(etherCatDiagnosisModel, _dataService);
            IEtherCatDiagnosisPageViewModel etherCatDiagnosisPageViewModel = etherCatDiagnosisPageViewModelFactory.Create(etherCatDiagnosisModel);
            // Links the diagnosis view model into the page view model that becomes the view's
            // DataContext.
            etherCatDiagnosisPageViewModel.Init(etherCatDiagnosisViewModel);

            // create XAML UI Content
            EtherCatDiagnosisPageView etherCatDiagnosisView = new EtherCatDiagnosisPageView();
            etherCatDiagnosisView.DataContext = etherCatDiagnosisPageViewModel;

            // Init runs after the view's DataContext is set and before the view is placed in the
            // host.
            _dataService.Init();

            elementHostConfiguration.Child = etherCatDiagnosisView;

            // track visibility of the UI content element
            _visibilityObserver = new VisibilityObserver(elementHostConfiguration);
            _visibilityObserver.VisibilityChanged += OnVisibilityChanged;
            // From here on, each visibility change updates HasVisibleObserver on the data service
            // with the host's current state.
            _visibilityObserver.Start();
        }

        private void OnVisibilityChanged(object sender, EventArgs e)
        {
            // indicate visible state to data service (e.g. for polling only if required)
            _dataService.HasVisibleObserver = _visibilityObserver.IsVisible;
        }

        /// <summary>
        /// Builds a warning from the notification message; a non-negative SubDeviceStationAddress
        /// appends a second part naming that station. Example: address 0 still gets the extra part,
        /// while -1 does not.
        /// </summary>
        private void _dataService_ErrorNotification(object sender, EcRasNotificationArgs e)
        {
            string msg = string.Format(Properties.Resources.EthercatRasClientErrorMessage, e.Message);
            if(e.SubDeviceStationAddress >= 0)
            {
                msg += string.Format(Properties.Resources.EthercatRasClientErrorMessageAdditionalPart, e.SubDeviceStationAddress);
            }
            Trace.TraceWarning(msg);
        }

        /// <summary>
        /// Sizes the whole form to the given width and height.
        /// </summary>
        public void NotifyResize(int width, int height)
        {
            Size = new Size(width, height);
        }

        /// <summary>
        /// Forwards the setup mode to the data service, doing nothing if there is none.
        /// </summary>
        public void SetSetupMode(bool bSetupMode)
        {
            _dataService?.SetSetupMode(bSetupMode);
        }

        /// <summary>
        /// Detaches the notification handler and exits the data service, then stops and unhooks the
        /// observer and drops it so visibility changes no longer reach the service. A second call
        /// skips the observer part because the field is then null.
        /// </summary>
        public void FormIsClosing()
        {
            if (_dataService != null)
            {
                _dataService.EcRasNotification -= _dataService_ErrorNotification;
                _dataService.Exit();
            }

            if (_visibilityObserver != null)
            {
                _visibilityObserver.Stop();
                _visibilityObserver.VisibilityChanged -= OnVisibilityChanged;
                _visibilityObserver = null;
            }
        }
    }
}
