/*
 * Validates a proposed value for a named property and handles rejected values.
 */
namespace FenvoDor.ViewClasses.WPF.BusNodeManager.ViewModel
{
    public interface IValidateBusNodeItem
    {
        bool Validate(object value, string property);
        void OnInvalidValue(string property);
    }
}
