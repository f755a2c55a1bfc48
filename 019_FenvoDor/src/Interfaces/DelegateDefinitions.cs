/*
 * Declares the delegate types used to pass callbacks for controllers, axes, axis groups,
 * connection state and document state. Many take a project string and a configuration string
 * first, so a handler acts on one project configuration. Only GetPossibleControllerDataDelegate
 * and IsMotionGroupCascadingDelegate return bool, and three return strings. The rest return
 * nothing, so their outcome shows only through side effects or the objects passed in.
 */
namespace FenvoDor.Interfaces
{
    public delegate bool GetPossibleControllerDataDelegate(string strPrj, string strConfig, string strController, IControllerData cData, bool bIgnorePrjType);

    public delegate bool IsMotionGroupCascadingDelegate(string strSystemType);

    public delegate void RecalculateAxisOffsetDelegate(string strPrj, string strConfig, IAxisData axisData);

    /// <summary>
    /// Unlike the axis variant, this one also receives the previous controller type as an int.
    /// </summary>
    public delegate void RecalculateAxisGroupOffsetDelegate(string strPrj, string strConfig, int nOldControllerType, IAxisGroupData axisGroupData);

    public delegate void VerifyAxesDelegate(string strPrj, string strConfig);

    public delegate void GetAxisConfigurationDataDelegate(IAxisConfigurationData axisConfData, string strBusNodeID);

    public delegate void GetAxisGroupConfigurationDataDelegate(IAxisGroupConfigurationData axisGroupConfData);

    public delegate void ControllerVersionUpdateDelegate(string strProject, string strConfig, IControllerData controllerTestData, IControllerData controllerData, int nControllerVersion);

    public delegate string GetJetSymControllerNameDelegate(int nControllerType, bool bDisplayName);

    public delegate void UpdatedIpAddressDelegate();

    public delegate void SetMDIDocumentModifiedDelegate(bool bModified);

    public delegate string GetURLForAxisDelegate(string strPrj, string strConfig, string strAxisName);
    public delegate string GetURLForAxisGroupDelegate(string strPrj, string strConfig, string strAxisGroupName);

    public delegate void NotifyConnectedDelegate(bool bIsConnected);

    public delegate void DeleteControllerDelegate(string strPrj, string strConfig, string strPath);
}
