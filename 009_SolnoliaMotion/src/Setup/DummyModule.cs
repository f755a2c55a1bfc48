/*
 * Placeholder module whose name, type and family are all the same fixed text "Dummy-Module", set
 * once in the constructor.
 */
using Solnolia.Common.Hardware;

namespace Solnolia.Motion.Setup
{
    class DummyModule : IJetModule
    {
        public DummyModule()
        {
            Name = "Dummy-Module";
            ModuleType = Name;
            ModuleFamily = Name;
        }

        public string Name
        {
            get;
            private set;
        }

        public string ModuleType
        {
            get;
            private set;
        }

        public string ModuleFamily
        {
            get;
            private set;
        }
    }
}
