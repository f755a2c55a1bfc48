using System;

namespace Solnolia.Motion.McxProxy
{
    /// <summary>
    /// Exposes the online state of the link to the controller.
    /// </summary>
    public interface IMcxConnection
    {
        /// <summary>
        /// Read this from a ConnectionStateChanged handler to get the new state.
        /// </summary>
        bool IsOnline { get; }

        // this event is fired by presenter-operator, when its connection to sdk and mc2 changes
        // handlers may call IsOnline to get the presenter state
        event EventHandler ConnectionStateChanged;
    }
}
