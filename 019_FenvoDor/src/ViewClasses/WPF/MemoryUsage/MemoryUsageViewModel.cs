/*
 * Backs the memory chart with six MemoryUsageDetail rows plus totals, filled on demand through
 * UpdateCommand. The command asks MemoryUsageInfoProvider for a snapshot, unpacks it into byte
 * counts and pushes them into the rows and into the total, used and free properties, each of which
 * raises PropertyChanged only when its value changes. Clear resets everything to zero and restores
 * the initial prompt. In the designer, fixed sample numbers are shown instead.
 */
namespace FenvoDor.ViewClasses.WPF.MemoryUsage
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Linq;
    using System.Windows;
    using System.Windows.Input;
    using static Solnolia.Common.Jet32.Jet32Adapter;

    public class MemoryUsageViewModel : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// A fixed set of six rows, one per memory type, wrapped read-only so bindings cannot add
        /// or remove rows; only their Size values change. The types must stay distinct because
        /// Update builds a dictionary keyed by Type.
        /// </summary>
        private readonly ReadOnlyObservableCollection<MemoryUsageDetail> _memUsageItems = new ReadOnlyObservableCollection<MemoryUsageDetail>(new ObservableCollection<MemoryUsageDetail>
        {
            new MemoryUsageDetail(MemoryType.eMEM_CODE, Properties.Resources.MemoryCode),
            new MemoryUsageDetail(MemoryType.eMEM_DATA, Properties.Resources.MemoryData),
            new MemoryUsageDetail(MemoryType.eMEM_CONST, Properties.Resources.MemoryConst),
            new MemoryUsageDetail(MemoryType.eMEM_JIT, Properties.Resources.MemoryJIT),
            new MemoryUsageDetail(MemoryType.eMEM_SYS, Properties.Resources.MemorySystem),
            new MemoryUsageDetail(MemoryType.eMEM_STACK, Properties.Resources.MemoryStack)
        });


        private long _totalMemory;

        private long _systemMemory;

        private long _userMemory;

        private long _totalUsed;

        private string _totalMemoryInfo;

        private string _lastUpdateMessage;

        private readonly ICommand _cmdUpdate;

        public MemoryUsageViewModel()
        {
            _totalMemory = 0;
            _totalUsed = 0;

            _cmdUpdate = new Solnolia.Controls.WPF.ActionCommand(this.Update);

            _totalMemoryInfo = string.Empty;
            _lastUpdateMessage = FenvoDor.Properties.Resources.ChartClickToRefresh;

            if (IsInDesignMode)
            {
                SetSampleData();
            }
        }
        
        private bool IsInDesignMode
        {
            // Reads the design-mode flag from a fresh DependencyObject, so no element of this
            // control's tree is needed.
            get { return DesignerProperties.GetIsInDesignMode(new DependencyObject()); }
        }

        /// <summary>
        /// Must be assigned by the host before the update command runs; while it is null, the
        /// command only shows an error box.
        /// </summary>
        public IMemoryUsageInfoProvider MemoryUsageInfoProvider { get; set; }

        private void SetSampleData()
        {
            // The arguments follow the long overload's order: code, data, const, stack, JIT,
            // system, user total, system total. This gives 11754535 bytes used of 34603008 total,
            // so 22848473 free.
            Update(2883584, 314572, 1237319, 2076180, 2097152, 3145728, 33554432, 1048576);
        }

        /// <summary>
        /// Command action; the parameter is ignored. An exception from the provider or from
        /// unpacking the snapshot, such as a memory type missing from DetailedUsage, is shown in a
        /// message box before any value is changed, so the previous values and last-refresh text
        /// stay.
        /// </summary>
        private void Update(object obj)
        {
            if (MemoryUsageInfoProvider == null)
            {
                MessageBox.Show(FenvoDor.Properties.Resources.CannotConnectToController, Solnolia.Controls.Properties.Resources.CaptionError, MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }

            try
            {
                StxMemoryUsageInfo info = MemoryUsageInfoProvider.GetStxMemoryUsageInfo();
                
                this.Update(info);

                LastUpdateMessage = string.Format(FenvoDor.Properties.Resources.ChartLastRefresh, DateTime.Now);
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("{0} - {1}", FenvoDor.Properties.Resources.CannotConnectToController, ex.Message), Solnolia.Controls.Properties.Resources.CaptionError, MessageBoxButton.OK, MessageBoxImage.Hand);
            }
        }

        /// <summary>
        /// The argument order must match the long overload, which places stack before JIT and
        /// system, unlike the order of the rows.
        /// </summary>
        private void Update(StxMemoryUsageInfo stxMemoryUsageInfo)
        {
            this.Update(
                stxMemoryUsageInfo.DetailedUsage[MemoryType.eMEM_CODE],
                stxMemoryUsageInfo.DetailedUsage[MemoryType.eMEM_DATA],
                stxMemoryUsageInfo.DetailedUsage[MemoryType.eMEM_CONST],
                stxMemoryUsageInfo.DetailedUsage[MemoryType.eMEM_STACK],
                stxMemoryUsageInfo.DetailedUsage[MemoryType.eMEM_JIT],
                stxMemoryUsageInfo.DetailedUsage[MemoryType.eMEM_SYS],
                stxMemoryUsageInfo.User.TotalMemory,
                stxMemoryUsageInfo.System.TotalMemory);
        }

        /// <summary>
        /// Used memory is the sum of the six categories, while total is user plus system memory.
        /// FreeMemory is their difference, so it is negative whenever the categories add up to more
        /// than the totals.
        /// </summary>
        private void Update(long codeSize, long dataSize, long constSize, long stackSize, long jitSize, long systemSize, long totalUserMemory, long totalSystemMemory)
        {
            this.UsedMemory = codeSize + dataSize + constSize + stackSize + jitSize + systemSize;

            this.UserMemory = totalUserMemory;
            this.SystemMemory = totalSystemMemory;
            
            this.TotalMemory = totalUserMemory + totalSystemMemory;

            // Rebuilt on each call from the read-only rows; ToDictionary throws if two rows share
            // a Type.
            Dictionary<MemoryType, MemoryUsageDetail> memDetailLookup = _memUsageItems.ToDictionary(m => m.Type, m => m);
            memDetailLookup[MemoryType.eMEM_CODE].Size = codeSize;
            memDetailLookup[MemoryType.eMEM_DATA].Size = dataSize;
            memDetailLookup[MemoryType.eMEM_CONST].Size = constSize;
            memDetailLookup[MemoryType.eMEM_STACK].Size = stackSize;
            memDetailLookup[MemoryType.eMEM_JIT].Size = jitSize;
            memDetailLookup[MemoryType.eMEM_SYS].Size = systemSize;

            // Megabytes with at most two decimals; for example, 1572864 user bytes and 0 system
            // bytes give "1.5+0 MB".
            this.TotalMemoryInfo = String.Format("{0:0.##}+{1:0.##} MB", totalUserMemory/(1024.0 * 1024), totalSystemMemory/(1024.0*1024));
        }

        public void Clear()
        {
            // Zeroing through Update also clears each row's Size. The "0+0 MB" text it writes is
            // then replaced by the empty string, and the refresh prompt is restored.
            Update(0,0,0,0,0,0, 0, 0);

            this.TotalMemory = 0;
            this.UsedMemory = 0;
            this.TotalMemoryInfo = string.Empty;
            this.LastUpdateMessage = FenvoDor.Properties.Resources.ChartClickToRefresh;
        }

        public ICommand UpdateCommand
        {
            get { return _cmdUpdate; }
        }

        public ReadOnlyObservableCollection<MemoryUsageDetail> MemoryUsageDetails
        {
            get { return _memUsageItems; }
        }

        /// <summary>
        /// Changing used or total memory also raises FreeMemory, which has no setter and is
        /// computed from both.
        /// </summary>
        public long UsedMemory
        {
            get { return _totalUsed; }
            set
            {
                if (_totalUsed != value)
                {
                    _totalUsed = value;
                    this.OnPropertyChanged("UsedMemory");
                    this.OnPropertyChanged("FreeMemory");
                }
            }
        }

        public long FreeMemory
        {
            get { return _totalMemory - _totalUsed; }
        }

        /// <summary>
        /// User and system memory are set apart from TotalMemory, so their setters notify only
        /// themselves.
        /// </summary>
        public long UserMemory
        {
            get { return _userMemory; }
            set
            {
                if (_userMemory != value)
                {
                    _userMemory = value;
                    this.OnPropertyChanged("UserMemory");
                }
            }
        }

        public long SystemMemory
        {
            get { return _systemMemory; }
            set
            {
                if (_systemMemory != value)
                {
                    _systemMemory = value;
                    this.OnPropertyChanged("SystemMemory");
                }
            }
        }

        public long TotalMemory
        {
            get { return _totalMemory; }
            set
            {
                if (_totalMemory != value)
                {
                    _totalMemory = value;
                    this.OnPropertyChanged("TotalMemory");
                    this.OnPropertyChanged("FreeMemory");
                }
            }
        }

        public string TotalMemoryInfo
        {
            get { return _totalMemoryInfo; }
            private set
            {
                if (_totalMemoryInfo != value)
                {
                    _totalMemoryInfo = value;
                    this.OnPropertyChanged("TotalMemoryInfo");
                }
            }
        }

        public string LastUpdateMessage
        {
            get { return _lastUpdateMessage; }
            private set
            {
                if (_lastUpdateMessage != value)
                {
                    _lastUpdateMessage = value;
                    this.OnPropertyChanged("LastUpdateMessage");
                }
            }
        }
        
        /// <summary>
        /// Copying the handler first means a subscriber removed on another thread cannot leave a
        /// null delegate between the check and the call.
        /// </summary>
        private void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
