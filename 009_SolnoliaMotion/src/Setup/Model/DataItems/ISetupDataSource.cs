using Solnolia.Common.Jet32;

namespace Solnolia.Motion.Setup.Model.DataItems
{
    /// <summary>
    /// A data source provides access to its data items using <see cref="ISetupContext"/>
    /// and checks if data exists within the containing data items.
    /// </summary>
    public interface ISetupDataSource : IJetDataItemInfoSource
    {
        /// <summary>
        /// Returns true, if cyclic update of data is activated.
        /// </summary>
        bool IsCyclicUpdateActive { get; }

        /// <summary>
        /// Gets the actual value of the data item specified by the Jet ID.
        /// The value is read from default access point specified in the info class.
        /// </summary>
        /// <typeparam name="T">The data type of the data item.</typeparam>
        /// <param name="jetID">The identifier used for the instance.</param>
        /// <returns>The value of the data.</returns>
        T GetValue<T>(string jetID);

        /// <summary>
        /// Sets the value of the data item specified by the Jet ID.
        /// The value is set using the default acces point specified in the info class.
        /// </summary>
        /// <typeparam name="T">The data type of the data item.</typeparam>
        /// <param name="jetID">The identifier used for the instance.</param>
        /// <param name="value">The to be set value.</param>
        void SetValue<T>(string jetID, T value);

        /// <summary>
        /// Returns the item object for a Jet ID, as opposed to GetValue, which returns only its
        /// value.
        /// </summary>
        IJetDataItemBase GetDataItem(string jetID);

        //
        // Array access methods
        //
        T[] GetIndexedValue<T>(string indexJetID, string dataJetID, int idxFrom, int idxTo);
    }
}
