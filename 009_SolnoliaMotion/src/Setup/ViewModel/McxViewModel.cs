/*
 * Builds axis, techno and geo child view models from a controller config and exposes them as
 * observable collections. It also creates a nested McxProcessData that keeps a list of faulty
 * motion objects. Each change of a watched numeric data item queues UpdateFaultyObjects on the
 * dispatcher of the thread that created the process data. That method asks the controller for
 * faulty object ids and maps each one to a child view model through FindMotionObjectModel, passed
 * in as a delegate. So the faulty list can only hold models that the outer view model currently
 * holds.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Windows.Threading;
using Solnolia.Motion.Interfaces;
using Solnolia.Motion.Setup.Model.DataItems;
using Solnolia.Motion.Setup.ViewModel.McxAxis;
using Solnolia.Motion.Setup.ViewModel.McxGeo;
using Solnolia.Motion.Setup.ViewModel.McxTechno;
using Solnolia.Motion.McxProxy;

namespace Solnolia.Motion.Setup.ViewModel
{
    /// <summary>
    /// view model for motion controller setup
    /// </summary>
    public class McxViewModel : McxObjectViewModel<IMcxConfig>
    {
        #region ctor 

        public McxViewModel(IMcxProjectContext projectContext, IMcxConfig mcxConfig, McxConnection mcxConnection)
            :
            base(projectContext.McxInfo, mcxConfig, mcxConnection, projectContext.ApiReference)
        {
            _mcxConnection = mcxConnection;
            Version = this.GetUpdateItem<IJetDataItem<string>>("VIRT.MC.Version");
            // Created before Configure runs, so a lookup made before the children exist finds
            // nothing and that id is skipped.
            ProcessData = new McxProcessData(_mcxConnection, _itemProvider, FindMotionObjectModel);

            Configure(projectContext, mcxConfig);
        }

        private void Configure(IMcxProjectContext projectContext, IMcxConfig mcxConfig)
        {
            // This locks the view model instance, while UpdateFaultyObjects locks the
            // McxProcessData instance, so the two locks do not block each other.
            lock (this)
            {
                // Clearing first makes a repeated call rebuild the lists rather than append to
                // them; a null config leaves all three empty.
                _axisModels.Clear();
                _technoModels.Clear();
                _geoModels.Clear();
                if (mcxConfig != null)
                {
                    //--------------------------------
                    // create children models
                    //
                    foreach (IMcxAxisConfig axisConfig in mcxConfig.AxisList)
                    {
                        McxAxisViewModel model = new McxAxisViewModel(projectContext, axisConfig, _mcxConnection);
                        _axisModels.Add(model);
                    }
                    foreach (IMcxTechnoConfig technoConfig in mcxConfig.TechnoList)
                    {
                        // Each techno model gets the whole axis config list, not only its own
                        // axes.
                        McxTechnoViewModel model = new McxTechnoViewModel(projectContext, technoConfig, _mcxConnection, mcxConfig.AxisList);
                        _technoModels.Add(model);
                    }
                    foreach (IMcxGeoConfig geoConfig in mcxConfig.GeoList)
                    {
                        // Geo models get the same full axis list as techno models.
                        McxGeoViewModel model = new McxGeoViewModel(projectContext, geoConfig, _mcxConnection, mcxConfig.AxisList);
                        _geoModels.Add(model);
                    }
                }
            }
        }

        #endregion

        #region properties
        
        public ObservableCollection<McxAxisViewModel> Axes { get { return _axisModels; } }
        public ObservableCollection<McxTechnoViewModel> Technos { get { return _technoModels; } }
        public ObservableCollection<McxGeoViewModel> Geos { get { return _geoModels; } }
        public IJetDataItem<string> Version { get; }
        public McxProcessData ProcessData { get; }
        #endregion

        #region internal implementation

        private readonly McxConnection _mcxConnection;
        private readonly ObservableCollection<McxAxisViewModel> _axisModels = new ObservableCollection<McxAxisViewModel>();
        private readonly ObservableCollection<McxTechnoViewModel> _technoModels = new ObservableCollection<McxTechnoViewModel>();
        private readonly ObservableCollection<McxGeoViewModel> _geoModels = new ObservableCollection<McxGeoViewModel>();

        /// <summary>
        /// Maps a controller class number and object id to a child model. For example, class 2 with
        /// id 5 returns the first techno model whose ObjectId is 5. An unknown class or an id with
        /// no match returns null, and with duplicate ids only the first model is found.
        /// </summary>
        private IMcxMotionObjectViewModel FindMotionObjectModel(int mcClass, int mcObjID)
        {
            switch (mcClass)
            {
                case 1: // axis
                    return _axisModels.FirstOrDefault(m => m.ObjectId == mcObjID);
                case 2: // techno
                    return _technoModels.FirstOrDefault(m => m.ObjectId == mcObjID);
                case 3: // geo
                    return _geoModels.FirstOrDefault(m => m.ObjectId == mcObjID);
                default:
                    return null;
            }
        }
        #endregion

        #region McxProcessData

        public class McxProcessData
        {
            private readonly Func<int, int, IMcxMotionObjectViewModel> _fctFindMotionObjectModel;
            private readonly McxCommunication _mcxCommunication;
            private readonly McxUserApi _mcxUserApi;

            private readonly Dispatcher _dispatcher;
            /// <summary>
            /// creates a new instance of <see cref="McxProcessData"/>
            /// </summary>
            /// <param name="mcxConnection"></param>
            /// <param name="itemProvider"></param>
            /// <param name="fctFindMotionObjectModel">a reference to the function to get MotionObjectModels by a given class id and a object id</param>
            protected internal McxProcessData(McxConnection mcxConnection, IItemProvider itemProvider, Func<int, int, IMcxMotionObjectViewModel> fctFindMotionObjectModel)
            {
                // Dispatcher.FromThread returns null when the creating thread has no dispatcher.
                // In that case the null-conditional call below means value changes never refresh
                // the faulty list.
                _dispatcher = Dispatcher.FromThread(Thread.CurrentThread);
                _mcxCommunication = new McxCommunication(mcxConnection);
                _mcxUserApi = new McxUserApi(_mcxCommunication);
                _fctFindMotionObjectModel = fctFindMotionObjectModel;
                // Only this item's ValueChanged event triggers a refresh; its value itself is
                // never read here.
                FaultyObjectCount = itemProvider.GetUpdateItem<IJetNumericDataItem<int>>("MC009101");
                FaultyObjectCount.ValueChanged += (src, args) =>
                {
                    // do in background: updating of collections within the event handling thread may cause unexpected behavior
                    _dispatcher?.BeginInvoke(new Action(UpdateFaultyObjects));
                };
            }

            public IJetNumericDataItem<int> FaultyObjectCount
            {
                get;
            }

            /// <summary>
            /// returns a list of faulty motion objects retrieved from controller
            /// </summary>
            private readonly ObservableCollection<IMcxMotionObjectViewModel> _faultyObjects =
                new ObservableCollection<IMcxMotionObjectViewModel>();

            public ObservableCollection<IMcxMotionObjectViewModel> FaultyObjects
            {
                get { return _faultyObjects; }
            }

            /// <summary>
            /// gets list of faulty moton object and updates collection
            /// </summary>
            private void UpdateFaultyObjects()
            {
                lock (this)
                {
                    // The list is cleared before the online check, so going offline empties the
                    // faulty list at the next refresh.
                    _faultyObjects.Clear();

                    if (!_mcxCommunication.IsOnline)
                    {
                        return;
                    }
                    // Any exception from the controller query is swallowed, leaving whatever
                    // models were added before the failure.
                    try
                    {
                        var faultyObjectUids = _mcxUserApi.GetFaultyObjects();
                        // ToList takes a snapshot of the returned ids before iterating.
                        foreach (var mcObjUid in faultyObjectUids.ToList())
                        {
                            // The class value is cast to int to match the switch in
                            // FindMotionObjectModel; ids with no matching model are dropped
                            // silently.
                            var fm = _fctFindMotionObjectModel((int)mcObjUid.Class, mcObjUid.ID);
                            if (fm != null)
                            {
                                _faultyObjects.Add(fm);
                            }
                        }
                    }
                    catch (Exception)
                    {
                        // ignore
                    }
                }
            }
        }
        #endregion
    }
}
