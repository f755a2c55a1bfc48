/*
 * Observable list of OsRecord rows bound to the module table, with public wrappers that let
 * outside code raise and subscribe to the collection's own PropertyChanged event.
 */
using System.ComponentModel;

using Solnolia.Controls.WPF;

namespace Solnolia.Controls.OsUpdate.ViewModel
{
    public class OsTable : ObservableCollectionEx<OsRecord>
    {
        //---------------------------------------------------------
        public void RaisePropertyChanged(string propertyName)
        {
            // Exposes the protected OnPropertyChanged so callers can make bindings on the table
            // refresh.
            OnPropertyChanged(new PropertyChangedEventArgs(propertyName));
        }

        //---------------------------------------------------------
        public void SubscribePropertyChanged(PropertyChangedEventHandler onPropertyChanged)
        {
            PropertyChanged += onPropertyChanged;
        }

        //---------------------------------------------------------
        public void UnsubscribePropertyChanged(PropertyChangedEventHandler onPropertyChanged)
        {
            PropertyChanged -= onPropertyChanged;
        }
    }
}
