/*
 * Backs the task variable context menu with the same pattern as the cell menu: each entry has a
 * lazily created, cached ActionCommand and an Enabled flag read from the LiveViewViewModel passed
 * in. Go to source, restart, break and continue call methods on that view model and are enabled
 * only while its model is online. Paste and the expand and collapse entries just raise
 * notifications named after the action. Insert variable and properties call the view model
 * directly and are always available.
 */
using System.Windows.Input;

namespace Solnolia.JetLiveView.ViewModel
{
    public class LiveViewTaskVarMenuViewModel
    {
        /// <summary>
        /// Target of every command and source of every Enabled flag. It is stored without a null
        /// check, so a null reference fails on first use.
        /// </summary>
        private LiveViewViewModel _liveViewViewModel;
        private ICommand _pasteCommand;
        private ICommand _goToSourceCommand;
        private ICommand _restartCommand;
        private ICommand _breakCommand;
        private ICommand _continueCommand;
        private ICommand _insertVariableCommand;
        private ICommand _expandAllCommand;
        private ICommand _expand2LevelsCommand;
        private ICommand _collapseAllLinesCommand;
        private ICommand _propertiesCommand;

        /// <summary>
        /// Only stores the view model; the commands are built on first access.
        /// </summary>
        public LiveViewTaskVarMenuViewModel(LiveViewViewModel liveViewViewModel)
        {
            _liveViewViewModel = liveViewViewModel;
        }

        #region Paste
        /// <summary>
        /// Raises a Paste notification on the live view view model, and the paste is carried out by
        /// its listener.
        /// </summary>
        public void Paste()
        {
            _liveViewViewModel.NotifyPropertyChanged("Paste");
        }
        /// <summary>
        /// Created once on first read and reused afterwards. The command parameter is ignored. All
        /// command properties in this class follow this pattern.
        /// </summary>
        public ICommand PasteCommand
        {
            get
            {
                if (_pasteCommand == null)
                {
                    _pasteCommand = new ActionCommand(param => this.Paste());
                }
                return _pasteCommand;
            }
        }
        public bool PasteEnabled
        {
            get
            {
                return true;
            }
        }
        #endregion

        #region GoToSource
        /// <summary>
        /// Calls GoToSource on the live view view model with no arguments, so the source location
        /// comes from that view model's current state.
        /// </summary>
        public void GoToSource()
        {
            _liveViewViewModel.GoToSource();
        }
        public ICommand GoToSourceCommand
        {
            get
            {
                if (_goToSourceCommand == null)
                {
                    _goToSourceCommand = new ActionCommand(param => this.GoToSource());
                }
                return _goToSourceCommand;
            }
        }
        /// <summary>
        /// The model's online state gates this entry, as it also gates Restart, Break and Continue.
        /// Each read queries _model.Online afresh.
        /// </summary>
        public bool GoToSourceEnabled
        {
            get
            {
                return _liveViewViewModel._model.Online;
            }
        }
        #endregion

        #region Restart
        /// <summary>
        /// Restart, Break and Continue map one-to-one onto RestartTask, BreakTask and ContinueTask
        /// of the live view view model. No check is made here on whether the task is running or
        /// stopped.
        /// </summary>
        public void Restart()
        {
            _liveViewViewModel.RestartTask();
        }
        public ICommand RestartCommand
        {
            get
            {
                if (_restartCommand == null)
                {
                    _restartCommand = new ActionCommand(param => this.Restart());
                }
                return _restartCommand;
            }
        }
        public bool RestartEnabled
        {
            get
            {
                return _liveViewViewModel._model.Online;
            }
        }
        #endregion

        #region Break
        public void Break()
        {
            _liveViewViewModel.BreakTask();
        }
        public ICommand BreakCommand
        {
            get
            {
                if (_breakCommand == null)
                {
                    _breakCommand = new ActionCommand(param => this.Break());
                }
                return _breakCommand;
            }
        }
        public bool BreakEnabled
        {
            get
            {
                return _liveViewViewModel._model.Online;
            }
        }
        #endregion

        #region Continue
        public void Continue()
        {
            _liveViewViewModel.ContinueTask();
        }
        public ICommand ContinueCommand
        {
            get
            {
                if (_continueCommand == null)
                {
                    _continueCommand = new ActionCommand(param => this.Continue());
                }
                return _continueCommand;
            }
        }
        public bool ContinueEnabled
        {
            get
            {
                return _liveViewViewModel._model.Online;
            }
        }
        #endregion

        #region InsertVariable
        /// <summary>
        /// Calls InsertVariable(-1) with no favorite-filter check, unlike the cell context menu,
        /// which skips insertion while that filter is active.
        /// </summary>
        public void InsertVariable()
        {
            _liveViewViewModel.InsertVariable(-1);
        }
        public ICommand InsertVariableCommand
        {
            get
            {
                if (_insertVariableCommand == null)
                {
                    _insertVariableCommand = new ActionCommand(param => this.InsertVariable());
                }
                return _insertVariableCommand;
            }
        }

        /// <summary>
        /// Named InsertEnabled rather than InsertVariableEnabled, so bindings for this menu must
        /// use that name. It always returns true.
        /// </summary>
        public bool InsertEnabled
        {
            get
            {
                return true;
            }
        }
        #endregion

        #region ExpandAll
        /// <summary>
        /// The expand and collapse entries only raise notifications named ExpandAll, Expand2Levels
        /// and CollapseAllLines. The tree changes happen in the handler of those notifications, and
        /// all three entries are always enabled.
        /// </summary>
        public void ExpandAll()
        {
            _liveViewViewModel.NotifyPropertyChanged("ExpandAll");
        }
        public ICommand ExpandAllCommand
        {
            get
            {
                if (_expandAllCommand == null)
                {
                    _expandAllCommand = new ActionCommand(param => this.ExpandAll());
                }
                return _expandAllCommand;
            }
        }
        public bool ExpandAllEnabled
        {
            get
            {
                return true;
            }
        }
        #endregion

        #region Expand2Levels
        public void Expand2Levels()
        {
            _liveViewViewModel.NotifyPropertyChanged("Expand2Levels");
        }
        public ICommand Expand2LevelsCommand
        {
            get
            {
                if (_expand2LevelsCommand == null)
                {
                    _expand2LevelsCommand = new ActionCommand(param => this.Expand2Levels());
                }
                return _expand2LevelsCommand;
            }
        }
        public bool Expand2LevelsEnabled
        {
            get
            {
                return true;
            }
        }
        #endregion

        #region CollapseAllLines
        public void CollapseAllLines()
        {
            _liveViewViewModel.NotifyPropertyChanged("CollapseAllLines");
        }
        public ICommand CollapseAllLinesCommand
        {
            get
            {
                if (_collapseAllLinesCommand == null)
                {
                    _collapseAllLinesCommand = new ActionCommand(param => this.CollapseAllLines());
                }
                return _collapseAllLinesCommand;
            }
        }
        public bool CollapseAllLinesEnabled
        {
            get
            {
                return true;
            }
        }
        #endregion

        #region Properties
        /// <summary>
        /// Opens the properties dialog through ShowPropertiesDialog. This entry is always enabled,
        /// whatever the online state.
        /// </summary>
        public void Properties()
        {
            _liveViewViewModel.ShowPropertiesDialog();
        }
        public ICommand PropertiesCommand
        {
            get
            {
                if (_propertiesCommand == null)
                {
                    _propertiesCommand = new ActionCommand(param => this.Properties());
                }
                return _propertiesCommand;
            }
        }
        public bool PropertiesEnabled
        {
            get
            {
                return true;
            }
        }
        #endregion
    }
}
