/*
 * Keeps the latest online value of one remote item, identified by an ID, a remote access object
 * and a data type string, and reports changes to bindings. UpdateOnlineValue writes Value, which
 * raises PropertyChanged through OnPropertyChanged, and then fills at most one of the typed
 * nullable copies according to the value's runtime type. CompareTo treats two items as matching
 * only when all three identifying parts are equal.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Solnolia.Common.Hardware.EtherCAT.JX4.Common.Model.Jet32;
using Solnolia.Common.Jet32;


namespace FenvoDor.EtherCatJX4.Common.Model.Jet32
{
    public class JetUpdateItemWPF : IJetUpdateItemWPF
    {
        #region Fields

        private object _value;

        #endregion

        #region Constructors

        public JetUpdateItemWPF(string id, IJet32RemoteAccess remoteAccess, string dataType)
        {
            ID = id;
            RemoteAccess = remoteAccess;
            DataType = dataType;
        }

        #endregion

        #region IJetUpdateItem

        public string ID { get; }

        public IJet32RemoteAccess RemoteAccess { get; }

        public string DataType { get; }

        public object Value
        {
            get => _value;

            set
            {
                // Both operands are object, so == compares references. A newly boxed 5 differs
                // from a stored boxed 5 and still raises the event; only the same reference, or
                // two nulls, returns early.
                if (value == _value)
                {
                    return;
                }

                _value = value;

                OnPropertyChanged();
            }
        }

        public void UpdateOnlineValue<T>(T value)
        {
            Value = value;

            // All three are cleared first, so only the copy matching the new value's type is left
            // set. A null value, or a type such as float or string, leaves all three null.
            ValueBool = null;
            ValueInt = null;
            ValueDouble = null;

            if (value == null)
            {
                return;
            }

            if (value.GetType() == typeof(bool))
            {
                // The cast goes through object because generic code can't cast T straight to bool;
                // it unboxes the value.
                ValueBool = (bool) (object) value;
            }
            else if (value.GetType() == typeof(int))
            {
                ValueInt = (int) (object) value;
            }
            else if (value.GetType() == typeof(double))
            {
                ValueDouble = (double) (object) value;
            }
        }

        public bool? ValueBool { get; private set; }

        public int? ValueInt { get; private set; }

        public double? ValueDouble { get; private set; }

        /// <summary>
        /// Returns 0 for a match and -1 otherwise, never a positive value, so it signals equality
        /// rather than an order. A null argument or another implementation of the interface always
        /// gives -1.
        /// </summary>
        public int CompareTo(IJetUpdateItem other)
        {
            var isEqual = false;

            if (other is JetUpdateItemWPF otherStandard)
            {
                isEqual = ID.Equals(otherStandard.ID) && RemoteAccess.Equals(otherStandard.RemoteAccess) &&
                             DataType.Equals(otherStandard.DataType);
            }

            return isEqual ? 0 : -1;
        }

        #endregion

        #region INotifyPropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion
    }
}
