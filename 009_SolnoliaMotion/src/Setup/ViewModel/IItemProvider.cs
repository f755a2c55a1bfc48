/*
 * Supplies MCX info and typed update items by Jet ID, where the requested type must implement
 * IJetDataItemBase.
 */
using Solnolia.Motion.Interfaces;
using Solnolia.Motion.Setup.Model.DataItems;

namespace Solnolia.Motion.Setup.ViewModel
{
    public interface IItemProvider
    {
        IMcxInfo McxInfo { get; }

        V GetUpdateItem<V>(string jetID)
            where V : IJetDataItemBase;
    }
}
