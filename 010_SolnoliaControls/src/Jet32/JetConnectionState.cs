namespace Solnolia.Controls.Jet32
{
    /// <summary>
    /// Connection state of a setup control as it is shown (JetSetupControl.UpdateState): connected
    /// to the controller, offline (values edited without a controller) or disconnected (the
    /// connection is lost or no item is bound).
    /// </summary>
    public enum JetConnectionState
    {
        Disconnected,
        Offline,
        Connected
    }
}
