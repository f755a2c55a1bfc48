/*
 * Gives remote read and write access to a single data item held by a JetDataItemManager. The item
 * is looked up by its ID on every call, and values are converted between the caller's type T and
 * the item's stored type S with Convert.ChangeType. The read-only flag blocks writes. DisplayName
 * and ClipboardText are empty unless motion setup developer mode is on.
 */
using System;
using Solnolia.Common;
using Solnolia.Common.Jet32;
using Solnolia.Common.DataTypes;
using Solnolia.Motion.Setup.Model.DataItems;

namespace Solnolia.Motion.Setup.Model
{
  #region class Jet32RemoteAccessDummy

  class Jet32RemoteAccessDummy<S> : IJet32RemoteAccess
  {
    /// <summary>
    /// Looked up on every read and write with _itemInfo.ID, so the accessor always sees the item
    /// the manager currently holds under that ID.
    /// </summary>
    private readonly JetDataItemManager _itemMgr;
    private readonly IJetDataItemInfo _itemInfo;
    private readonly bool _isReadonly;

    public Jet32RemoteAccessDummy (JetDataItemManager itemMgr, IJetDataItemInfo itemInfo, bool isReadonly = false, bool isDefault = false)
    {
      _itemMgr = itemMgr;
      _itemInfo = itemInfo;
      _isReadonly = isReadonly;

      IsDefault = isDefault;

      DisplayName = string.Empty;
      ClipboardText = string.Empty;

      if (SpecialOptions.Motion.Eval.MotionSetupDeveloperMode)
      {
        // In developer mode the label carries the item ID, and ToString returns this same text.
        DisplayName = string.Format("Remote Access Dummy ({0})", itemInfo.ID);
      }
    }

    #region IJet32RemoteAccess Members

    public bool IsDefault
    {
      get;
      private set;
    }

    public string DisplayName
    {
      get;
      private set;
    }

    public string ClipboardText
    {
      get;
      private set;
    }

    public T ReadValue<T>()
    {
      // The cast throws InvalidCastException if the stored item is not an IJetDataItem<S>.
      // Example: with S = int and a stored 5, ReadValue<double>() returns 5.0.
      return (T) Convert.ChangeType(((IJetDataItem<S>) _itemMgr[_itemInfo.ID]).Value, typeof (T));
    }

    public void WriteValue<T>(T value)
    {
      // The item is fetched before the read-only check so the exception message can name its ID.
      IJetDataItem<S> item = (IJetDataItem<S>) _itemMgr[_itemInfo.ID];
      if (!_isReadonly)
      {
        // A failed conversion throws before the assignment, which leaves the item unchanged.
        // Example: with S = int, WriteValue(3.7) stores 4 because Convert rounds to the nearest
        // integer.
        S converted = (S) Convert.ChangeType(value, typeof (S));
        item.Value = converted;
      }
      else
      {
        throw new InvalidOperationException("RemoteAccess: write not allowed for " + item.ItemInfo.ID);
      }
    }

    #endregion

    public override string ToString() {
      return DisplayName;
    }
  }
  #endregion
}
