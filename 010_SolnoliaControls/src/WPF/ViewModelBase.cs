/*
 * A base view model that raises PropertyChanged and offers setters that validate a value before
 * storing it. When a value is rejected, the validating setters record a message for that property
 * in _errors; when a value is accepted, they remove it. Each of them then recomputes AreNoErrors
 * from the error count. A rejected value throws ArgumentException unless
 * InhibitArgumentExceptions(true) was called, in which case the value is stored and announced
 * anyway. Every validating setter ends in Set<T>, which assigns and notifies only when the value
 * changes.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Runtime.CompilerServices;

using Solnolia.Controls;
using Solnolia.Controls.Properties;

namespace Solnolia.Controls.WPF
{
    public class ViewModelBase : INotifyPropertyChanged
    {
        #region protected Methods

        /// <summary>
        /// When true, the validating setters keep the rejected value and report it only through
        /// _errors and AreNoErrors.
        /// </summary>
        protected bool _inhibitArgumentExceptions;

        protected void InhibitArgumentExceptions(bool inhibit)
        {
            _inhibitArgumentExceptions = inhibit;
        }

        #endregion protected Methods

        #region public Properties

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// True when _errors is empty; each validating setter recomputes it.
        /// </summary>
        public bool AreNoErrors
        {
            get { return _areNoErrors; }
            set { Set(ref _areNoErrors, value, nameof(AreNoErrors)); }
        }

        #endregion public Properties

        #region public Methods
        public void NotifyPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Compares with object.Equals and returns whether the field changed.
        /// </summary>
        public bool Set<T>(ref T oldValue, T newValue, [CallerMemberName] string property = null)
        {
            if (!Equals(oldValue, newValue))
            {
                oldValue = newValue;
                NotifyPropertyChanged(property);
                return true;
            }
            return false;
        }

        /// <summary>
        /// The bounds are inclusive. Example with min 1 and max 10: 10 is accepted and clears the
        /// entry, while 11 records constraintTip and throws with the field left unchanged, or is
        /// stored when exceptions are inhibited.
        /// </summary>
        public void Set(ref int oldValue, int newValue, string property, int min, int max, string constraintTip)
        {
            if (newValue < min || newValue > max)
            {
                // Only the first message for a property is kept; later rejections do not overwrite
                // it.
                if (!_errors.ContainsKey(property))
                {
                    _errors.Add(property, constraintTip);
                }

                // AreNoErrors is recomputed before the throw, so the error state is visible even
                // though the assignment below is skipped.
                AreNoErrors = _errors.Count == 0;

                if (!_inhibitArgumentExceptions)
                {
                    throw new System.ArgumentException(constraintTip);
                }
            }
            else
            {
                _errors.Remove(property);
                AreNoErrors = _errors.Count == 0;
            }

            Set(ref oldValue, newValue, property);
        }

        public void SetPath(ref string oldValue, string newValue, [CallerMemberName] string property = null)
        {
            // The conditions short-circuit, so the later checks only see non-empty text; values
            // over 248 characters are rejected.
            if (string.IsNullOrEmpty(newValue) || newValue.IndexOfAny(Path.GetInvalidPathChars()) >= 0 || newValue.Length > 248)
            {
                if (!_errors.ContainsKey(property))
                {
                    _errors.Add(property, Resources.PathInvalid);
                }
                AreNoErrors = _errors.Count == 0;
                if (!_inhibitArgumentExceptions)
                {
                    throw new System.ArgumentException(Resources.PathInvalid);
                }
            }
            else
            {
                _errors.Remove(property);
                AreNoErrors = _errors.Count == 0;
            }

            Set(ref oldValue, newValue, property);
        }
        public void SetFileName(ref string oldValue, string newValue, [CallerMemberName] string property = null)
        {
            // GetFileNameWithoutExtension runs only after the invalid-character check. A value
            // such as ".txt", or a folder path ending in a separator, gives an empty name and is
            // rejected.
            if (string.IsNullOrEmpty(newValue) || newValue.IndexOfAny(Path.GetInvalidPathChars()) >= 0 || newValue.Length > 248 || string.IsNullOrEmpty(Path.GetFileNameWithoutExtension(newValue)))
            {
                if (!_errors.ContainsKey(property))
                {
                    _errors.Add(property, Resources.PathInvalid);
                }
                AreNoErrors = _errors.Count == 0;
                if (!_inhibitArgumentExceptions)
                {
                    throw new System.ArgumentException(Resources.PathInvalid);
                }
            }
            else
            {
                _errors.Remove(property);
                AreNoErrors = _errors.Count == 0;
            }

            Set(ref oldValue, newValue, property);
        }

        public void SetIpAddress(ref string oldValue, string newValue, [CallerMemberName] string property = null)
        {
            bool validate(string s)
            {
                var elements = newValue.Split(new [] {'.'});
                if (elements.Length != 4)
                {
                    return false;
                }
                foreach (var element in elements)
                {
                    if (string.IsNullOrEmpty(element))
                    {
                        return false;
                    }
                }
                return true;
            }
            if (string.IsNullOrEmpty(newValue) || !validate(newValue))
            {
                if (!_errors.ContainsKey(property))
                {
                    _errors.Add(property, Resources.OptionEthernetIpAddressMsg);
                }

                AreNoErrors = _errors.Count == 0;

                if (!_inhibitArgumentExceptions)
                {
                    throw new System.ArgumentException(Resources.OptionEthernetIpAddressMsg);
                }
            }
            else
            {
                _errors.Remove(property);
                AreNoErrors = _errors.Count == 0;
            }
            Set(ref oldValue, newValue, property);
        }
        #endregion public Methods

        # region Private
        private bool _areNoErrors = true;

        /// <summary>
        /// Maps each property name to its current validation message; its count drives AreNoErrors.
        /// </summary>
        protected Dictionary<string, string> _errors = new Dictionary<string, string>();
        #endregion
    }

}
