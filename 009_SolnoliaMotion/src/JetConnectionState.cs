namespace Solnolia.Motion
{
    /// <summary>
    /// Connection state of a motion object as the setup data items and catalogues see it. The
    /// names of the earlier generations of this part stand for the same states: None, Offline,
    /// Disconnected and NotConnected mean no connection; Online and Connected mean connected.
    /// </summary>
    public enum JetConnectionState
    {
        None = 0,
        Offline = None,
        Disconnected = None,
        NotConnected = None,
        Online = 1,
        Connected = Online,
        NotReady = 2,
    }
}
