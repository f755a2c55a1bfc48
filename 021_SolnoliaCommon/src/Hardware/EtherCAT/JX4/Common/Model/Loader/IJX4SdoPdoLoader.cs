/*
 * Loads SDO or PDO entities from a file; the bool reports success and the results come out through
 * a list.
 */
namespace Solnolia.Common.Hardware.EtherCAT.JX4.Common.Model.Loader
{
    using System.Collections.Generic;

    public interface IJX4SdoPdoLoader
    {
        #region Methods

        bool LoadSdo(string filepath, out List<ISdoEntity> objects);

        bool LoadPdo(string filepath, out List<IPdoEntity> objects);

        #endregion
    }
}
