/*
 * Holds the editable settings of the live view properties dialog as bindable properties, each
 * stored through the inherited Set helper, and validates two of them through IDataErrorInfo.
 * Drop-down lists supply the font-size and content-alignment choices. The indexer returns an error
 * message for an update interval below 100 or a structural element limit below 1000, and returns
 * null when a value passes.
 */
using Solnolia.JetLiveView.Model;
using Solnolia.JetLiveView.Properties;
using Solnolia.JetLiveView.View;
using System.Collections.Generic;

namespace Solnolia.JetLiveView.ViewModel
{
    internal class LiveViewPropertiesViewModel : Controls.WPF.ViewModelBase, System.ComponentModel.IDataErrorInfo
    {
        private int _updateInterval;
        private bool _enableUpdate;
        private bool _lockInput;
        private bool _updateProperties;
        private bool _autoResolveRowsWithErrors;
        private bool _autoResolveRowsWithPointers;
        private uint _maxStructuralElements;
        private int _alignment;
        private int _fontSize;

        /// <summary>
        /// Fixed font-size choices. Each Id equals the number shown in Name, so binding to the
        /// selected Id gives the font size directly.
        /// </summary>
        public List<DropDownEntry> FontSizeEntries { get; } = new List<DropDownEntry>
        {
            new DropDownEntry { Name = "8", Id = 8},
            new DropDownEntry { Name = "10", Id = 10 },
            new DropDownEntry { Name = "12", Id = 12 },
            new DropDownEntry { Name = "14", Id = 14 },
            new DropDownEntry { Name = "16", Id = 16 }
        };

        public LiveViewPropertiesViewModel(ILiveViewModel model)
        {
        }

        public int UpdateInterval
        {
            get
            {
                return _updateInterval;
            }
            set
            {
                Set(ref _updateInterval, value);
            }
        }
        public bool EnableUpdate
        {
            get
            {
                return _enableUpdate;
            }
            set
            {
                Set(ref _enableUpdate, value);
            }
        }
        public bool LockInput
        {
            get
            {
                return _lockInput;
            }
            set
            {
                Set(ref _lockInput, value);
            }
        }
        public bool UpdateProperties
        {
            get
            {
                return _updateProperties;
            }
            set
            {
                Set(ref _updateProperties, value);
            }
        }
        public bool AutoResolveRowsWithErrors
        {
            get
            {
                return _autoResolveRowsWithErrors;
            }
            set
            {
                Set(ref _autoResolveRowsWithErrors, value);
            }
        }

        public bool AutoResolveRowsWithPointers
        {
            get
            {
                return _autoResolveRowsWithPointers;
            }
            set
            {
                Set(ref _autoResolveRowsWithPointers, value);
            }
        }

        public uint MaxStructuralElements
        {
            get
            {
                return _maxStructuralElements;
            }
            set
            {
                Set(ref _maxStructuralElements, value);
            }
        }
        /// <summary>
        /// Rebuilt on every read, so each access returns a new list. The Ids come from the Settings
        /// alignment constants and the names from localized resources.
        /// </summary>
        public List<DropDownEntry> AlignmentEntries
        {
            get
            {
                return new List<DropDownEntry>
                {
                    new DropDownEntry { Name = Solnolia.JetLiveView.Properties.Resources.AlignmentLeft, Id = Settings.contentAlignLeft},
                    new DropDownEntry { Name = Solnolia.JetLiveView.Properties.Resources.AlignmentRight, Id =Settings.contentAlignRight }
                };
            }
        }

        public int Alignment
        {
            get
            {
                return _alignment;
            }
            set
            {
                Set(ref _alignment, value);
            }
        }
        /// <summary>
        /// Shares the _alignment backing field with Alignment, so writing either one changes the
        /// value both return.
        /// </summary>
        public int BoundAlignment
        {
            get
            {
                return _alignment;
            }
            set
            {
                Set(ref _alignment, value);
            }
        }

        public int FontSize
        {
            get
            {
                return _fontSize;
            }
            set
            {
                Set(ref _fontSize, value);
            }
        }
        /// <summary>
        /// Always empty: no object-level error is reported, only per-property messages from the
        /// indexer.
        /// </summary>
        string System.ComponentModel.IDataErrorInfo.Error
        {
            get
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// IDataErrorInfo lookup, which returns null when the named property is valid or is not
        /// validated here. Example: an UpdateInterval of 50 yields the constraint message and 100
        /// yields null; a MaxStructuralElements of 999 yields a message and 1000 yields null.
        /// </summary>
        public string this[string property]
        {
            get
            {
                string message = null;
                switch (property)
                {
                    case "UpdateInterval":
                        if (UpdateInterval < 100)
                        {
                            message = Resources.UpdateIntervalConstraintMsg;
                        }
                        break;
                    case "MaxStructuralElements":
                        if (MaxStructuralElements < 1000)
                        {
                            message = Resources.UpdateIntervalConstraintMsg;
                        }
                        break;
                }
                // Refreshes AreNoErrors from the count of the inherited _errors collection each
                // time any property is validated.
                AreNoErrors = _errors.Count == 0;
                return message;
            }
        }

        /// <summary>
        /// Display entry for the drop-downs: Name is what the user sees and Id is the value stored.
        /// ToString returns Name, so a list without a display template shows the name.
        /// </summary>
        public class DropDownEntry
        {
            public string Name { get; set; }
            public int Id { get; set; }

            public override string ToString()
            {
                return Name;
            }
        }
    }

}
