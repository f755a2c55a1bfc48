/*
 * Observable collection of bus node rows that exposes raising and subscribing to its property
 * changes, and finds rows by ID.
 */
using System.ComponentModel;
using System.Linq;
using Solnolia.Controls.WPF;

namespace FenvoDor.ViewClasses.WPF.BusNodeManager.ViewModel
{
  public class BusNodeTable : ObservableCollectionEx<BusNodeRecord>
  {
    public void RaisePropertyChanged(string propertyName)
    {
      OnPropertyChanged(new PropertyChangedEventArgs(propertyName));
    }

    public BusNodeRecord FindRecord(int ID)
    {
      // Returns the first row with that ID, or null; scan-only rows all have ID -1, so
      // FindRecord(-1) returns only the first of them.
      return (from busNodeRecord in Items where (busNodeRecord.ID == ID) select busNodeRecord).FirstOrDefault();
    }

    public void SubscribePropertyChanged(PropertyChangedEventHandler onPropertyChanged) 
    {
      base.PropertyChanged += onPropertyChanged;
    }

    public void UnsubscribePropertyChanged(PropertyChangedEventHandler onPropertyChanged) 
    {
      base.PropertyChanged -= onPropertyChanged;
    }
  }
}
