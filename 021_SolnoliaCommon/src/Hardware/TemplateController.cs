/*
 * Holds a controller entry's ID, name, icon name and hardware ID, settable only within this
 * assembly.
 */
using System.IO.Compression;

namespace Solnolia.Common.Hardware
{
    public class TemplateController
    {
        #region Properties

        public string ID { get; internal set; }
        public string Name { get; internal set; }
        public string IconName { get; internal set; }
        public int PcomHardwareId { get; internal set; }

        #endregion
    }
}
