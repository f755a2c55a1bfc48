/*
 * Plain data holder for one sub-module of a sub-device; ID and ModuleCode are fixed at
 * construction, Name and Notes stay writable, and no change notification is raised.
 */
using RASClient.Contracts.Model;
using System.Diagnostics;

namespace RASClient.Impl.Model
{
    [DebuggerDisplay("{Name}, ModuleCode: {ModuleCode}, Notes: {Notes}")]
    public class ECatSubModuleView :  IECatSubModuleView
    {
        public ECatSubModuleView(string id, string name, int moduleCode, string notes)
        {
            Name = name;
            ID = id;
            ModuleCode = moduleCode;
            Notes = notes;
        }
        public string ID { get; }

        public string Name {
            get;
            set;
        }

        public int ModuleCode {
            get;
        }

        public string Notes {
            get;
            set;
        }
    }
}
