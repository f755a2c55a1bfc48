using Solnolia.Common.Hardware;

namespace FenvoDor
{
    /// <summary>
    /// Module description read from the group XML.
    /// </summary>
    public class Module
    {
        /// <summary>
        /// Module Constructor
        /// </summary>
        public Module()
        {
        }

        /// <summary>
        /// Copy constructor.
        /// </summary>
        /// <param name="module"></param>
        public Module(Module module)
        {
            ID = module.ID;
            Name = module.Name;
            DisplayName = module.DisplayName;
            EthernetModule = module.EthernetModule;
            Filename = module.Filename;
            SubGroupID = module.SubGroupID;
            MultipleAxis = module.MultipleAxis;
            // The AxisData reference is shared, not cloned.
            AxisData = module.AxisData;
            ModuleIdent = module.ModuleIdent;
            VendorID = module.VendorID;
            VendorLogo = module.VendorLogo;
            Disabled = module.Disabled;

        }

        #region public attributes and properties
        /// <summary>
        /// ID of module.
        /// </summary>
        public string ID
        {
            get;
            set;
        }

        /// <summary>
        /// Name of module.
        /// </summary>
        public string Name
        {
            get;
            set;
        }

        /// <summary>
        /// DisplayName of module.
        /// </summary>
        public string DisplayName
        {
            get;
            set;
        }

        public string NameOrDisplayName
        {
            get
            {
                // An empty DisplayName falls back to Name, which may itself be null.
                if (!string.IsNullOrEmpty(DisplayName)) return DisplayName;
                return Name;
            }
        }

        /// <summary>
        /// DEPRECIATED: Use Info.CompatibilityEtherCAT
        /// Is this module an Ethernet module?
        /// </summary>
        public bool EthernetModule
        {
            get;
            set;
        }

        // Filename of module.
        public string Filename
        {
            get;
            set;
        }

        // ID of subGroup of module.
        public string SubGroupID
        {
            get;
            set;
        }

        // Does the module have multiple type axisType)?
        public bool MultipleAxis
        {
            get;
            set;
        }

        // AxisType for this module if any.
        public IAxis AxisData
        {
            get;
            set;
        }

        public uint ModuleIdent
        {
            get;
            set;
        }

        public uint VendorID
        {
            get; 
            set;
        }

        public string VendorLogo
        {
            get;
            set;
        }

        public bool Disabled
        {
            get;
            set;
        }

        #endregion
    }
}
