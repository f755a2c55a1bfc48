/*
 * Exposes a settable configuration of type T, limited to IMcxObjectConfig, with change
 * notification and update groups.
 */
using Solnolia.Common.Jet32;
using Solnolia.Motion.Interfaces;
using Solnolia.Motion.Setup.Model.DataItems;
using System.ComponentModel;

namespace Solnolia.Motion.Setup.ViewModel
{
    public interface IMcxObjectViewModel<T> : INotifyPropertyChanged, IUpdateItems where T : IMcxObjectConfig
    {
        T Config { get; set; }
    }
}
