using System.Runtime.InteropServices;
using FenvoDor.Interfaces;

namespace FenvoDor
{

    /// <summary>
    /// Data of a module.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None),
     Guid("5D94FB42-E82D-4F97-9E56-5CA843209A09")]
    [ComVisible(true)]
    [System.Serializable]
    public class ModuleData : IModuleData
    {
        #region Properties

        /// <summary>
        /// Name of the module.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Previous name of the module.
        /// </summary>
        public string OldName { get; set; }

        #endregion
    }
}
