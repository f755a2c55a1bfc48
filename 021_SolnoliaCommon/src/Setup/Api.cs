using Solnolia.Common.DataTypes;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Solnolia.Common.Jet32;
using Solnolia.Common.Hardware;
using IJetModule = Solnolia.Common.Hardware.IJetModule;

namespace Solnolia.Common.Setup
{
    /// <summary>
    /// Signature shared by ValueChanged on every data item; src is the item that raised it.
    /// </summary>
    public delegate void ValueChangedEventHandler(object src, ValueChangedEventArgs e);

    /// <summary>
    ///     Interface to access all JetSetup relevant properties.
    /// </summary>
    public interface IJetDataItemBase : INotifyPropertyChanged
    {
        /// <summary>
        ///     DataItemInfo
        /// </summary>
        IJetDataItemInfo ItemInfo { get; }

        /// <summary>
        ///     Name
        /// </summary>
        string Name { get; }

        /// <summary>
        ///     TargetInfo
        /// </summary>
        string TargetInfo { get; }

        /// <summary>
        ///     Unit
        /// </summary>
        string Unit { get; }

        /// <summary>
        ///     ConnectionState
        /// </summary>
        JetConnectionState ConnectionState { get; }

        /// <summary>
        ///     Can edit
        /// </summary>
        bool CanEdit { get; }

        /// <summary>
        ///     Availabilty
        /// </summary>
        bool IsAvailable { get; }

        /// <summary>
        ///     default remote accessor
        /// </summary>
        IJet32RemoteAccess RemoteAccess { get; }

        /// <summary>
        ///  Alle möglichen Accessor zum Zugriff zu diesem Item
        /// </summary>
        IEnumerable<IJet32RemoteAccess> RemoteAccessList { get; }

        /// <summary>
        ///     refreshed the component.
        ///     The component is able to refresh itself automatically (i.e cyclic update).
        ///     However, the consumer cares for particular components by calling refresh manually.
        /// </summary>
        bool Refresh();

        /// <summary>
        /// ValueChanged event handling
        /// </summary>
        event ValueChangedEventHandler ValueChanged;
    }

    /// <summary>
    ///     Interface to access the setup data model.
    /// </summary>
    public interface ISetupDataModel : IJetDataItemInfoSource, INotifyPropertyChanged
    {
        /// <summary>
        ///     sets model on- or off-line
        /// </summary>
        void SetOnline(bool online);

        /// <summary>
        ///     Connected flag
        /// </summary>
        bool Connected { get; }

        /// <summary>
        ///     ConnectionState
        /// </summary>
        JetConnectionState ConnectionState { get; }

        /// <summary>
        ///     JetModule
        /// </summary>
        IJetModule JetModule { get; }

        /// <summary>
        ///     creates a new datacontext
        /// </summary>
        IJetDataItemGroup CreateGroup(string name);
    }


    /// <summary>
    /// Base lookup contract shared by the data model, groups and data sources; items are keyed by
    /// jet ID strings.
    /// </summary>
    public interface IJetDataItemInfoSource
    {
        /// <summary>
        ///     Alle verfügbaren Jet-Features mit ihren ItemInfo
        /// </summary>
        IEnumerable<IJetDataItemInfo> GetDataItemInfos();

        /// <summary>
        ///     The info what is behind a jet-id.
        /// </summary>
        IJetDataItemInfo GetDataItemInfo(string jetID);
    }
    /// <summary>
    ///     Interface to access the setup data context.
    /// </summary>
    public interface IJetDataItemGroup : ISetupDataSource, IJetDataItemInfoSource, IDisposable
    {
        /// <summary>
        /// Name der DataItem Gruppe
        /// </summary>
        string Name { get; }

        /// <summary>
        ///     cyclic update is enabled or not.
        ///     If this flag is set, monitoring components should refresh
        ///     themselves cyclically.
        ///     The application may decide to suspend updates temporarily.
        ///     However, on each range of a cyclic update, refresh should be
        ///     triggered anyway on all events, not only on changes.
        /// </summary>
        bool CyclicUpdateEnabled { get; set; }
    }

    /// <summary>
    /// Reads and writes go by jet ID; while IsCyclicUpdateActive is true another thread updates
    /// values, so callers must synchronize reads with it.
    /// </summary>
    public interface ISetupDataSource : IJetDataItemInfoSource
    {
        /// <summary>
        ///     Informs, if cyclic update is currently running or not.
        ///     A separate thread is running to update components cyclically,
        ///     which means that reading must be synchronized with updating.
        /// </summary>
        bool IsCyclicUpdateActive { get; }

        /// <summary>
        /// T must match the type of the value behind jetID; the conversion rule belongs to the
        /// implementation.
        /// </summary>
        T GetValue<T>(string jetID);
        /// <summary>
        /// Writes to the value behind jetID over the connection that the implementation uses.
        /// </summary>
        void SetValue<T>(string jetID, T value);

        /// <summary>
        /// Returns the item as its base interface; cast to IJetDataItem&lt;T&gt;,
        /// IJetNumericDataItem&lt;T&gt; or IJetEnumDataItem for typed access.
        /// </summary>
        IJetDataItemBase GetDataItem(string jetID);

        /// <summary>
        /// Reads dataJetID for each index from idxFrom to idxTo, selected through indexJetID; one
        /// element per index is expected, whether idxTo is inclusive is up to the implementation.
        /// </summary>
        T[] GetIndexedValue<T>(string indexJetID, string dataJetID, int idxFrom, int idxTo);
    }

    /// <summary>
    ///     Interface to access a data item.
    ///     description see IJetDataItemBase
    /// </summary>
    public interface IJetDataItem<T> : IJetDataItemBase
    {
        /// <summary>
        /// Value to use when the item has no valid value read from the controller.
        /// </summary>
        T DefaultValue { get; }

        /// <summary>
        ///     Gets the curent value. if the component is valid
        /// </summary>
        T Value { get; set; }

        /// <summary>
        /// Check a value with this before assigning Value; the set rule lies with the
        /// implementation.
        /// </summary>
        bool IsValidValue(T value);
    }

    /// <summary>
    ///     Interface to access a scaled Int data item.
    /// </summary>
    public interface IJetNumericDataItem<T> : IJetDataItem<T>
    {
        /// <summary>
        /// MaxValue and MinValue give the allowed range for IsValidValue and editing.
        /// </summary>
        T MaxValue { get; }

        T MinValue { get; }

        /// <summary>
        /// Extra text about the current value, for display.
        /// </summary>
        string ValueDetails { get; }
    }

    /// <summary>
    ///     Interface to access an Enum data item.
    /// </summary>
    public interface IJetEnumDataItem : IJetDataItemBase
    {
        /// <summary>
        /// Enum definition behind the item.
        /// </summary>
        IJetEnumItem EnumItem { get; }

        /// <summary>
        /// Only these options may be offered for selection; this set can be smaller than all
        /// options of EnumItem.
        /// </summary>
        IEnumerable<IJetEnumOption> ValidEnumOptions { get; }

    }

    /// <summary>
    ///     Interface to call a setup command.
    /// </summary>
    public interface ISetupCommand : INotifyPropertyChanged
    {
        /// <summary>
        ///     User Text to display in a button
        /// </summary>
        string Name { get; }

        /// <summary>
        ///     Description to display in a tooltip (possibly multiline).
        /// </summary>
        string Description { get; }

        /// <summary>
        ///     Tooltiptext
        /// </summary>
        string ToolTipText { get; }

        /// <summary>
        ///     Availabilty
        /// </summary>
        bool IsAvailable { get; }

        /// <summary>
        ///     implicit validation of the system state to execute command
        /// </summary>
        bool CanExecute { get; }
        /// <summary>
        ///     executes the command
        /// </summary>
        void Execute();
    }


    /// <summary>
    ///     Interface to access the setup measurement functions.
    ///     Messen Funktionen sind für einen der IJet32InstallationsAccess erstellt.
    /// </summary>
    public interface ISetupContext
    {
        /// <summary>
        ///     Connection state - refreshed in OnConnectionStateChanged
        /// </summary>
        JetConnectionState ConnectionState { get; }

        /// <summary>
        /// Wird geworfen, wenn eine Verbindung geöffnet oder trennt.
        /// </summary>
        event EventHandler ConnectionStateChanged;

        /// <summary>
        /// Wird geworfen, wenn die Konfigurationsliste verändert wird.
        /// </summary>
        event EventHandler ConfigurationChanged;

        /// <summary>
        ///   wird geworfen, wenn sich der OperatingState verändert werden soll
        /// </summary>
        event EventHandler OperatingStateChanged;

        /// <summary>
        ///     gibt an, ob das Feature von (wenigstens diesem) Antrieb/Modul unterstützt wird oder nicht.
        ///     (Zuerst, den richtigen Accessor mit GetAccessor suchen und diesen anschliesssend verwenden)
        /// </summary>
        bool IsSupported(IJetDataItemInfo itemInfo);

        /// <summary>
        ///     gibt an, ob das Feature von (wenigstens diesem) Antrieb/Modul las RW zugreifbar ist
        ///     (Zuerst, den richtigen Accessor mit GetAccessor suchen und diesen anschliesssend verwenden)
        /// </summary>
        bool IsWriteable(IJetDataItemInfo itemInfo);
        /// <summary>
        /// Unit text for the item as given by the accessor used, which may differ between
        /// accessors.
        /// </summary>
        string GetUnit(IJetDataItemInfo itemInfo);

        /// <summary>
        ///     Jet-Wertinformationen zum DataItem
        /// </summary>
        /// <param name="itemInfo"></param>
        /// <returns></returns>
        IValueInfo GetValueInfo(IJetDataItemInfo itemInfo);

        /// <summary>
        ///      Dieser hier unabhängige Info-Text beschreibt, welche Jet32-Komponente für diesen Zugriff verwendet wird:
        ///     Gerät, Modul, Antriebsachse
        /// </summary>
        string GetTargetInfo(IJetDataItemInfo itemInfo);

        /// <summary>
        ///     gibt das GetDataItemInfo-Objekt mit der übergebenen JetID zurück.
        ///     Verwendet wird der IJet32RemoteAccess der aktuellen Verbindung.
        /// </summary>
        IJetDataItemInfo GetDataItemInfo(string jetID);

        /// <summary>
        ///     gibt das GetDataItem-Objekt mit der übergebenen JetID zurück.
        ///     Verwendet wird der IJet32RemoteAccess der aktuellen Verbindung.
        /// </summary>
        IJetDataItemBase GetDataItem(string jetID);

        /// <summary>
        ///     Der standard accessor für diesen Zugriff (verschiedene Accessoren haben unterschiedliche Eigenschaften bzg.
        ///     Sichtbarkeit von Werten oder Einstellungen.
        /// </summary>
        IJet32RemoteAccess GetDefaultAccessor(IJetDataItemInfo itemInfo);

        /// <summary>
        ///     Alle möglichen Accessor zum Zugriff zu diesem Item,
        ///     Bsp: Antriebsachse, wird mit Achse 1 und als ganzes Achsmodul einen Zugriff liefern.
        /// </summary>
        IEnumerable<IJet32RemoteAccess> GetAccessors(IJetDataItemInfo itemInfo);
    }
}
