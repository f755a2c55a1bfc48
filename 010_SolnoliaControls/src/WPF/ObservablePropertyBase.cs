using System.ComponentModel;
using System.Runtime.CompilerServices;


namespace Solnolia.Controls.WPF
{
    /// <summary>
    /// Extiende la clase INotifyPropertyChanged
    /// Se espera que las propiedades virtuales se definan de esta forma:
    /// 
    ///  public virtual int PropertyName
    ///        {
    ///            get { return   _PropertyName; }
    ///            set
    ///            {
    ///                _PropertyName = SetValueNotified (ref _PropertyName, ref value, nameof (PropertyName));
    ///            }
    ///        }
    /// </summary>
    public class ObservablePropertyBase : INotifyPropertyChanged
    {
        /// <summary>
        /// This class declares INotifyPropertyChanged, so WPF bindings subscribe
        /// to this event through the interface.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Levanta el evento que notifica un cambio a las propiedades.
        /// </summary>
        /// <param name="prop"></param> 
        public void OnPropertyChanged(string prop)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(prop));
            }
        }

        protected ObservablePropertyBase()
        {
        }

        /// <summary>
        /// Define el campo oldValue con newValue y notifica
        /// </summary>
        /// <param name="oldValue"></param>
        /// <param name="newValue"></param>
        /// <param name="property"></param>
        /// <returns></returns>

        public T SetValueNotified<T>(ref T oldValue, in T newValue, [CallerMemberName] string property = null)
        {
            // An equal value returns early with no notification, so re-setting the same value
            // never raises PropertyChanged.
            if (!Equals(oldValue, newValue))
            {
                if (!ValidateValue(newValue, property))
                {
                    // A rejected value still raises PropertyChanged so bindings re-read the
                    // unchanged field and the view drops the rejected input.
                    OnPropertyChanged(property);
                    OnInvalidValue(property);
                }
                else
                {
                    oldValue = newValue;
                    OnPropertyChanged(property);
                }
            }

            // Callers assign this return value back to the field, so on rejection it is the old
            // value.
            return oldValue;
        }

        protected virtual bool ValidateValue(object value, string property)
        {
            return true;
        }

        protected virtual void OnInvalidValue(string property)
        {
        }
    }
}
