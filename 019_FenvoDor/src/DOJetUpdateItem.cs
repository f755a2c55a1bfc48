/*
 * Holds the latest integer or double value of one update item, identified by a numeric ID, with
 * the remote-access register and data-type text supplied at construction. UpdateOnlineValue routes
 * an incoming value by its static type to one of the two value properties. These raise
 * ValueChanged when the value differs or on the very first write. ForceValueChangedEvent raises
 * the same event without a new value.
 */
using System;
using System.Globalization;
using Solnolia.Common.Jet32;

namespace FenvoDor
{
    public class DOJetUpdateItem : IJetUpdateItem, IComparable<IJetUpdateItem>
    {
        private readonly int _nID;
        private readonly IJet32RemoteAccess _jet32RemoteAccessRegister;
        private readonly string _dataType;

        // Define the function delegate.
        public delegate void DOValueChangedEventHandler(object sender, EventArgs e);

        // Define the event.
        public event DOValueChangedEventHandler ValueChanged;


        public int CompareTo(IJetUpdateItem other)
        {
            // IDs are compared as strings, ordinally, so "10" sorts before "9".
            return String.Compare(ID, other.ID, StringComparison.Ordinal);
        }
 
        public int OnlineValue
        {
            get { return this._nValue; }
            set
            {
                // _firstTime starts true, so the first write raises ValueChanged even when it
                // equals the default 0; the flag is shared with OnlineValueDouble, so the first
                // write to either clears it for both.
                if (_nValue != value || _firstTime)
                {
                    _firstTime = false;
                    
                    // just to synchronize
                    lock (_syncWriteOnlineValue)
                        _nValue = value;

                    // The event is raised outside the lock, after the store, and carries no value;
                    // handlers read OnlineValue or OnlineValueDouble themselves.
                    NotifyValueChanged();
                }
            }
        }

        public double OnlineValueDouble
        {
            get { return this._dValue; }
            set
            {
                if (this._dValue != value || _firstTime)
                {
                    _firstTime = false;
                    // just to synchronize
                    lock (_syncWriteOnlineValueDouble)
                        this._dValue = value;
                    NotifyValueChanged();
                }
            }
        }

        public string ID
        {
            get { return _nID.ToString(CultureInfo.InvariantCulture); }
        }


        public IJet32RemoteAccess RemoteAccess
        {
            get { return _jet32RemoteAccessRegister; }
        }


        public string DataType
        {
            get { return _dataType; }
        }

        /// <summary>Raises ValueChanged with the current value (the IO pages send the initial values this way).</summary>
        public void ForceValueChangedEvent()
        {
            NotifyValueChanged();
        }

        protected void NotifyValueChanged()
        {
            DOValueChangedEventHandler handler = ValueChanged;
            if (handler != null)
            {
                handler(this, new EventArgs());
            }
        }

        private int _nValue;
        private double _dValue;
        private bool _firstTime;

        private readonly object _syncWriteOnlineValue = new object();
        private readonly object _syncWriteOnlineValueDouble = new object();

        public DOJetUpdateItem(IJet32RemoteAccess jet32RemoteAccessRegister, string dataType, int nID = 0)
        {
            _jet32RemoteAccessRegister = jet32RemoteAccessRegister;
            _dataType = dataType;
            _nID = nID;
            _firstTime = true;
        }

        #region IJetUpdateItem members


        public void UpdateOnlineValue<T>(T value)
        {
            // Only T exactly Int32 or double is handled; any other T, such as long or float,
            // leaves both values unchanged and raises nothing.
            if (typeof(T) == typeof(Int32))
            {
                OnlineValue =Convert.ToInt32(value);
            }

            if (typeof(T) == typeof(double))
            {
                OnlineValueDouble = Convert.ToDouble(value);
            }
        }
        #endregion
    }
}
