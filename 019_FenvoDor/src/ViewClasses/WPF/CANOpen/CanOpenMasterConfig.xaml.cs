/*
 * Edits the CANopen master settings of a hardware node. The user control puts the node-id text box
 * back to the last accepted value when focus leaves with bad input. The view model writes each
 * change straight into the node's CANopenMasterConfig and then calls the project-modified action.
 * The baud-rate list depends on whether the target is a mobile controller. Operating modes are
 * mapped between display names and CANBusOperatingMode values, and InitOperatingMode loads a mode
 * without marking the project modified.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FenvoDor.Properties;
using Solnolia.Common.Hardware;
using Solnolia.Controls;
using Solnolia.Controls.WPF;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace FenvoDor.ViewClasses.WPF.CANOpen
{
    /// <summary>
    /// Interaction logic for CanOpenMasterConfig.xaml
    /// </summary>
    public partial class CanOpenMasterConfig : WpfUserControl
    {
        public CanOpenMasterConfig()
        {
            try
            {
                InitializeComponent();
            }
            catch (Exception e)
            {
                // The exception is written to the console and rethrown with its original stack, so
                // a failing InitializeComponent still aborts construction.
                Console.WriteLine(e);
                throw;
            }
        }

        /// <summary>
        /// Runs when the node-id box loses focus. Text that is empty, not a whole number, or
        /// outside 1 to 127 is replaced by the view model's current CanNodeId, whose setter rejects
        /// the same range. With a current id of 5, typing 0, 200 or abc shows 5 again, while 42 is
        /// left as typed.
        /// </summary>
        private void OnFocusLostCanNodeId(object sender, RoutedEventArgs e)
        {
            var textBox = sender as TextBox;
            if (textBox == null)
                return;

            // Check validity of new node id
            var canNodeIdInvalid = true;
            long canNodeId;
            if (long.TryParse(textBox.Text, out canNodeId))
            {
                // The range is inclusive; when the parse fails the flag keeps its initial true, so
                // non-numeric text is treated as invalid.
                canNodeIdInvalid = canNodeId < 1 || canNodeId > 127;
            }

            // If greater than 127 or smaller than 1, restore last valid value
            if (canNodeIdInvalid || string.IsNullOrEmpty(textBox.Text))
            {
                // Without a CanOpenMasterConfigViewModel as DataContext the invalid text is left
                // as it is.
                var viewModel = this.DataContext as CanOpenMasterConfigViewModel;
                if (viewModel != null)
                {
                    // Restore last valid value
                    textBox.Text = viewModel.CanNodeId.ToString();
                }
            }
        }
    }

    public class CanOpenMasterConfigViewModel : ViewModelBase
    {
        #region structs

        /// <summary>
        /// Baud-rate choice whose Name is the display text and also the ToString result;
        /// IntBaudRate is the number the K-suffixed name stands for, e.g. 500K pairs with 500.
        /// </summary>
        public class CanBaudrateEntry
        {
            public string Name { get; set; }
            public int IntBaudRate { get; set; }

            /// <inheritdoc />
            public override string ToString()
            {
                return Name;
            }
        }

        /// <summary>
        /// Pairs a resource display name with its CANBusOperatingMode; ToString returns the name.
        /// </summary>
        public class CanOperatingModeEntry
        {
            public string Name { get; set; }
            public CANBusOperatingMode OperatingMode { get; set; }

            /// <inheritdoc />
            public override string ToString()
            {
                return Name;
            }
        }

        #endregion

        #region fields

        /// <summary>
        /// Node whose CANopenMasterConfig every setter below writes into.
        /// </summary>
        private readonly HardwareNode _hwNode;
        /// <summary>
        /// Invoked after each write to the node config so the project counts as changed.
        /// </summary>
        private readonly Action _actionSetPrjModified;
        private readonly bool _isMobileController;

        #region PageTitel

        private string _pageTitle;

        #endregion

        #region CanBaudrate

        private string _canBaudrate;

        #endregion

        #region NodeId

        private int _canNodeId;

       #endregion

        #region OperatingMode

        private string _canBusOperatingMode;

        #endregion

        #endregion

        public CanOpenMasterConfigViewModel(HardwareNode hwNode, Action setPrjModified, bool isMobileController)
        {
            _hwNode = hwNode;
            _actionSetPrjModified = setPrjModified;
            _pageTitle = string.Empty;
            _isMobileController = isMobileController;

            // Mobile controllers get nine rates from 10K to 1000K, while other targets get only
            // 500K and 1000K. The shared entries are added between the mobile-only blocks so the
            // list stays in ascending order.
            if (isMobileController)
            {
                this.CanBaudrateEntries.Add(new CanBaudrateEntry() { Name = "10K", IntBaudRate = 10 });
                this.CanBaudrateEntries.Add(new CanBaudrateEntry() { Name = "20K", IntBaudRate = 20 });
                this.CanBaudrateEntries.Add(new CanBaudrateEntry() { Name = "50K", IntBaudRate = 50 });
                this.CanBaudrateEntries.Add(new CanBaudrateEntry() { Name = "100K", IntBaudRate = 100 });
                this.CanBaudrateEntries.Add(new CanBaudrateEntry() { Name = "125K", IntBaudRate = 125 });
                this.CanBaudrateEntries.Add(new CanBaudrateEntry() { Name = "250K", IntBaudRate = 250 });
            }
            
            this.CanBaudrateEntries.Add(new CanBaudrateEntry() { Name = "500K", IntBaudRate = 500 });
            
            if (isMobileController)
            {
                this.CanBaudrateEntries.Add(new CanBaudrateEntry() { Name = "800K", IntBaudRate = 800 });
            }
            
            this.CanBaudrateEntries.Add(new CanBaudrateEntry() { Name = "1000K", IntBaudRate = 1000 });
        }

        public List<CanBaudrateEntry> CanBaudrateEntries { get; } = new List<CanBaudrateEntry>();

        /// <summary>
        /// The first entry is also the fallback name in InitOperatingMode, so the DevMgr entry must
        /// stay first.
        /// </summary>
        public List<CanOperatingModeEntry> CanOperatingModeEntries { get; } = new List<CanOperatingModeEntry>()
        {
            new CanOperatingModeEntry()
            {
                Name = Resources.CanBusOperatingModeDevMgr,
                OperatingMode = CANBusOperatingMode.DevMgr
            },
            new CanOperatingModeEntry()
            {
                Name = Resources.CanBusOperatingModeStx,
                OperatingMode = CANBusOperatingMode.STX
            }
        };

        public string PageTitle
        {
            get { return _pageTitle; }
            set { Set(ref _pageTitle, value); }
        }

        public string CanBaudrate
        {
            get { return _canBaudrate; }
            set
            {
                // The K suffix is stripped and the rest parsed, so 500K writes 500 to
                // TransmissionRate; text that does not parse writes 0. The project-modified action
                // runs on every set, whether or not the value changed.
                Set(ref _canBaudrate, value);
                int tmpInt;
                int.TryParse(value.Replace("K", ""), out tmpInt);
                _hwNode.CANopenMasterConfig.TransmissionRate = tmpInt;
                _actionSetPrjModified.Invoke();
            }
        }


        public int CanNodeId
        {
            get { return _canNodeId; }
            set
            {
                // Check validity of node id
                if (value < 1 || value > 127)
                    throw new ArgumentException("CanNodeId");
                
                Set(ref _canNodeId, value);

                _hwNode.CANopenMasterConfig.NodeID = value;
                _actionSetPrjModified.Invoke();
            }
        }

        public string OperatingMode
        {
            get { return _canBusOperatingMode; }
            set
            {
                Set(ref _canBusOperatingMode, value);
                // The entry is found by display name; a name matching no entry stores DevMgr in
                // the node config.
                var opMode = this.CanOperatingModeEntries.FirstOrDefault(e => Equals(e.Name, value));
                _hwNode.CANopenMasterConfig.OperatingMode = opMode?.OperatingMode ?? CANBusOperatingMode.DevMgr;
                _actionSetPrjModified.Invoke();
            }
        }

        /// <summary>
        /// Loads a mode from the configuration by writing the backing field directly, bypassing the
        /// OperatingMode setter so the node config is not rewritten and the project is not marked
        /// modified. A mode with no entry shows the first entry's name, and the notification lets
        /// bound controls refresh.
        /// </summary>
        public void InitOperatingMode(CANBusOperatingMode opMode)
        {
            var item = this.CanOperatingModeEntries.FirstOrDefault(e => e.OperatingMode == opMode);
            _canBusOperatingMode = item?.Name ?? CanOperatingModeEntries[0].Name;
            this.NotifyPropertyChanged(nameof(this.OperatingMode));
        }

        /// <summary>
        /// The operating-mode choice is offered only for non-mobile controllers.
        /// </summary>
        public bool OperatingModeVisible => !_isMobileController;
    }
}
