/*
 * Callback signature for model notifications: a ModelChanges kind plus an untyped parameter.
 */
using FenvoDor.ViewClasses.WPF.BusNodeManager.Model;
using Solnolia.Common.Hardware;

namespace FenvoDor.ViewClasses.WPF.BusNodeManager.ViewModel
{
    public delegate void DelegateOnModelChanged(ModelChanges modelChange, object parameter);
}
