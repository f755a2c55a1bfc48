/*
 * Lists the license IDs as explicit integer values, grouped into device licenses and
 * compatibility-package licenses.
 */
namespace Solnolia.Common.HardwareLicenses
{
    /// <summary>
    /// Enum with all licensing license IDs
    /// </summary>
    public enum LicenseType
    {
        #region Solnolia device licenses

        JCFx_M_AX = 1,
        JCFx_M_PTP = 2,
        JCFx_M_TECHNO = 3,
        JCFx_M_PATH = 4,
        /// <summary>
        /// Values are not ordered by region: the device group holds 1 to 4 and 18, the package
        /// group 5 to 17, so the next free number is 19.
        /// </summary>
        JCFx_M_SV1 = 18,

        #endregion

        #region Solnolia compatibility package licenses

        JCFx_C_ETHERCAT_MASTER = 5,
        JCFx_C_CANOPEN_MASTER = 6,
        JCFx_C_OPCUA_CLIENT = 7,
        JCFx_C_OPCUA_SERVER = 8,
        JCFx_C_MODBUS_TCP = 9,
        JCFx_C_HTTP = 10,
        JCFx_C_SMTP = 11,
        JCFx_C_FTP_CLIENT = 12,
        JCFx_C_ETH_PRIM = 13,
        JCFx_C_MQTT = 14,
        JCFx_C_WEBSOCKETS = 15,
        JCFx_C_JSON = 16,
        JCFx_C_TSN = 17

        #endregion
    }
}
