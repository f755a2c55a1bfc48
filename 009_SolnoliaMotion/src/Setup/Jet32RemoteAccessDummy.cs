/*
 * Implements IJet32RemoteAccess by looking up one data item, whose stored value type is S, in a
 * JetDataItemManager by its ID on every read and write. Values are converted between the caller's
 * type T and S with Convert.ChangeType. Writes are refused with an exception when the instance was
 * built read-only. DisplayName and ClipboardText stay empty unless the motion setup developer mode
 * option is on, which sets only DisplayName.
 */
namespace Solnolia.Motion.Setup
{
    using Solnolia.Common;
    using Solnolia.Common.DataTypes;
    using Solnolia.Common.Jet32;
    using Solnolia.Common.Setup;
    using System;

    internal class Jet32RemoteAccessDummy<S> : IJet32RemoteAccess
    {
        private readonly JetDataItemManager _itemMgr;
        private readonly IJetDataItemInfo _itemInfo;
        private readonly bool _isReadonly;

        public Jet32RemoteAccessDummy(JetDataItemManager itemMgr, IJetDataItemInfo itemInfo, bool isReadonly, bool isDefault)
        {
            _itemMgr = itemMgr;
            _itemInfo = itemInfo;
            _isReadonly = isReadonly;

            IsDefault = isDefault;
            DisplayName = string.Empty;
            ClipboardText = string.Empty;

            if (SpecialOptions.Motion.Eval.MotionSetupDeveloperMode)
            {
                // Only in developer mode does the dummy get a visible name, built from the item
                // ID, which ToString also returns.
                DisplayName = string.Format("Remote Access Dummy ({0})", itemInfo.ID);
            }
        }

        /// <summary>not used here</summary>
        public bool IsDefault { get; private set; }

        /// <summary>display name</summary>
        public string DisplayName { get; private set; }

        /// <summary>not used here</summary>
        public string ClipboardText { get; private set; }

        /// <summary>read value</summary>
        /// <typeparam name="T">value type</typeparam>
        /// <returns>value</returns>
        public T ReadValue<T>()
        {
            // The item is fetched fresh on each call rather than cached, so the read sees the
            // manager's current entry for this ID.
            IJetDataItem<S> dataItem = (IJetDataItem<S>)_itemMgr[_itemInfo.ID];
            // Convert.ChangeType throws if the stored S value cannot be converted to T, for
            // example a non-numeric string read as int.
            T t = (T)Convert.ChangeType(dataItem.Value, typeof(T));
            return t;
        }

        /// <summary>write value</summary>
        /// <typeparam name="T">value type</typeparam>
        /// <param name="value">value</param>
        public void WriteValue<T>(T value)
        {
            // The item is looked up before the read-only check so that the exception message can
            // name its ID.
            IJetDataItem<S> dataItem = (IJetDataItem<S>)_itemMgr[_itemInfo.ID];
            if (!_isReadonly)
            {
                // The incoming T value is converted to the item's own type S before assignment.
                S t = (S)Convert.ChangeType(value, typeof(S));
                dataItem.Value = t;
            }
            else
            {
                throw new InvalidOperationException("RemoteAccess: write not allowed for " + dataItem.ItemInfo.ID);
            }
        }

        /// <summary>display name</summary>
        /// <returns>display name</returns>
        public override string ToString()
        {
            return DisplayName;
        }
    }
}
