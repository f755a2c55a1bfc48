/*
 * Inert IJetModule whose constructor sets Name, ModuleType and ModuleFamily to one fixed text; Uid
 * has no setter and stays 0.
 */
using Solnolia.Common.Hardware;

namespace Solnolia.Motion
{
    internal class DummyModule : IJetModule
    {
        public DummyModule()
        {
            Name = "Dummy-Module";
            ModuleType = Name;
            ModuleFamily = Name;
        }

        public string Name { get; private set; }
        public string ModuleType { get; private set; }
        public string ModuleFamily { get; private set; }
        public int Uid { get; }
    }
}
