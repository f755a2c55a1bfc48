using System.Windows.Forms;

namespace FenvoDor
{
    /// <summary>
    /// Entry in the ListBox
    /// </summary>
    public class ListBoxEntry
    {
        /// <summary>
        /// Constructor of ListBoxEntry.
        /// </summary>
        /// <param name="strValue">value of entry</param>
        /// <param name="cont">Controller that is used to create the device included in the list.</param>
        /// <param name="module">Module that is used to create the device included in the list.</param>
        public ListBoxEntry(string strValue, Controller cont, Module module)
        {
            // Keeps the controller and module that create the listed device. Neither is checked
            // for null.
            Value = strValue;
            Controller = cont;
            Module = module;
        }

        /// <summary>
        /// overwritten ToString function
        /// </summary>
        /// <returns>string the content</returns>
        public override string ToString()
        {
            // A ListBox without a display member shows each item through ToString, so this text is
            // what the user sees.
            return Value;
        }

        /// <summary>
        /// Value of the entry
        /// </summary>
        public string Value { get; set; }

        /// <summary>
        /// Controller
        /// </summary>
        public Controller Controller { get; set; }

        /// <summary>
        /// Module
        /// </summary>
        public Module Module { get; set; }
    }
}
