/*
 * Wraps one subscriber variable and its matching publisher variable as a binding source for a WPF
 * view: the plain properties read and write the subscriber, and the Remote ones the publisher.
 * Most setters act only when the value differs, then raise PropertyChanged and execute the
 * project-modified command. Active, RemoteType and SetValueOnError also raise DataHasChanged. The
 * register type list is a static field that every instance shares and every constructor call
 * adjusts.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Solnolia.Controls.WPF;

namespace FenvoDor.ViewClasses.WPF.PublisherSubscriber
{
    public class SubscriberPublisherVariable : INotifyPropertyChanged
    {
        public event EventHandler DataHasChanged;
        private readonly SubscriberVariable _subVar;
        private readonly PublisherVariable _pubVar;
        private readonly ActionCommand _setProjectModifiedCommand;
        private readonly bool _bUseRegFloat;
        /// <summary>
        /// Static, so every instance returns this same list; each constructor adds or removes
        /// "regFLOAT", and the most recently built instance decides the content for all of them.
        /// </summary>
        static readonly List<string> _listTypes = new List<string>() { "regINT", "regFLOAT" };

        public SubscriberPublisherVariable(SubscriberVariable subVar, PublisherVariable pubVar, ActionCommand setProjectModifiedCommand, bool bUseRegFloat)
        {
            _subVar = subVar;
            _pubVar = pubVar;
            _bUseRegFloat = bUseRegFloat;

            if (_bUseRegFloat)
            {
                // "regFLOAT" is added only when absent, so building many instances never
                // duplicates it.
                if (!_listTypes.Contains("regFLOAT"))
                {
                    _listTypes.Add("regFLOAT");
                }
            }
            else
            {
                _listTypes.Remove("regFLOAT");
            }

            _setProjectModifiedCommand = setProjectModifiedCommand;
        }

        public bool Active
        {
            get
            {
                return _subVar.Active;
            }

            set
            {
                if (_subVar.Active != value)
                {
                    _subVar.Active = value;
                    OnPropertyChanged("Active");
                    // DataHasChanged is raised with a null sender and null arguments, so handlers
                    // cannot tell which wrapper fired it.
                    DataHasChanged?.Invoke(null, null);

                    _setProjectModifiedCommand.Execute(null);
                }
            }
        }
        /// <summary>
        /// Sets Active without comparing, without DataHasChanged and without marking the project
        /// modified, but still raises PropertyChanged for "Active" so bindings refresh.
        /// </summary>
        public bool ActiveNoModify
        {
            get
            {
                return _subVar.Active;
            }

            set
            {
                _subVar.Active = value;
                OnPropertyChanged("Active");
            }
        }
        public string Name
        {
            get => _subVar.Name;

            set
            {
                if (_subVar.Name != value)
                {
                    _subVar.Name = value;
                    OnPropertyChanged("Name");

                    _setProjectModifiedCommand.Execute(null);
                }
            }
        }
        public string RemoteName
        {
            get => _pubVar.Name;

            set
            {
                if (_pubVar.Name != value)
                {
                    _pubVar.Name = value;
                    OnPropertyChanged("RemoteName");

                    _setProjectModifiedCommand.Execute(null);
                }
            }
        }

        public string RemoteType
        {
            get => _pubVar.DataType;

            set
            {
                // Writes the type to both variables and acts when either one differs, so a pair
                // with mismatched types is brought back in line even when the publisher already
                // holds the new value.
                if (_pubVar.DataType != value || _subVar.DataType != value)
                {
                    _pubVar.DataType = value;
                    _subVar.DataType = value;

                    OnPropertyChanged("RemoteType");
                    DataHasChanged?.Invoke(null, null);

                    _setProjectModifiedCommand.Execute(null);
                }
            }
        }

        public int RemoteRegister
        {
            get => _pubVar.Address;

            set
            {
                if (_pubVar.Address != value)
                {
                    _pubVar.Address = value;
                    OnPropertyChanged("RemoteRegister");

                    _setProjectModifiedCommand.Execute(null);
                }
            }
        }

        public int Address
        {
            get => _subVar.Address;

            set
            {
                if (_subVar.Address != value)
                {
                    _subVar.Address = value;
                    OnPropertyChanged("Address");

                    _setProjectModifiedCommand.Execute(null);
                }
            }
        }

        public string Mask
        {
            get => _subVar.Mask;

            set
            {
                if (_subVar.Mask != value)
                {
                    _subVar.Mask = value;
                    OnPropertyChanged("Mask");

                    _setProjectModifiedCommand.Execute(null);
                }
            }
        }
        public bool GenerateVariable
        {
            get => _subVar.GenerateVariable;

            set
            {
                if (_subVar.GenerateVariable != value)
                {
                    _subVar.GenerateVariable = value;
                    OnPropertyChanged("GenerateVariable");

                    _setProjectModifiedCommand.Execute(null);
                }
            }
        }
        public double ValueOnError
        {
            get => _subVar.ValueOnError;

            set
            {
                // Differences of 1e-10 or less count as no change; e.g. a new value 1e-11 away
                // from the stored one neither raises PropertyChanged nor marks the project
                // modified.
                if (Math.Abs(_subVar.ValueOnError - value) > 1e-10)
                {
                    _subVar.ValueOnError = value;
                    OnPropertyChanged("ValueOnError");

                    _setProjectModifiedCommand.Execute(null);
                }
            }
        }
        public uint ValueOnErrorMask
        {
            get => _subVar.ValueOnErrorMask;

            set
            {
                if (_subVar.ValueOnErrorMask != value)
                {
                    _subVar.ValueOnErrorMask = value;
                    OnPropertyChanged("ValueOnErrorMask");

                    _setProjectModifiedCommand.Execute(null);
                }
            }
        }
        public bool SetValueOnError
        {
            get => _subVar.SetValueOnError;

            set
            {
                if (_subVar.SetValueOnError != value)
                {
                    _subVar.SetValueOnError = value;
                    OnPropertyChanged("SetValueOnError");
                    DataHasChanged?.Invoke(null, null);

                    _setProjectModifiedCommand.Execute(null);
                }
            }
        }

        /// <summary>
        /// Returns the shared static list itself, not a copy, so its content follows the most
        /// recent constructor call.
        /// </summary>
        public List<string> AvailableRegisterTypes
        {
            get => _listTypes;
        }

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
