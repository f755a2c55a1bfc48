/*
 * Wraps a Module so it can sit in a combobox: the list shows the module's Name through ToString,
 * and AxisInstance hands back the wrapped module.
 */
using Solnolia.Jet64DotNet;

namespace FenvoDor
{
    public class AxisComboboxEntry
    {
        #region Construction
        public AxisComboboxEntry(Module mod)
        {
            _module = mod;
        }
        #endregion

        #region Properties
        public override string ToString()
        {
            return _module.Name;
        }

        Module _module;
        public Module AxisInstance
        {
            get { return _module; }
            set { _module = value; }
        }
        #endregion
    }
}
