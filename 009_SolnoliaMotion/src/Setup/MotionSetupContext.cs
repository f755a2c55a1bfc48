using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using Solnolia.Common.DataTypes;
using Solnolia.Common.Jet32;
using Solnolia.Motion;
using Solnolia.Common.Setup;
using Solnolia.Motion.Setup;

namespace Solnolia.Motion.Setup
{
    /// <summary>
    /// Motion specific implementation of <see cref="ISetupContext"/>
    /// </summary>
    public class MotionSetupContext : ISetupContext
    {
        /// <summary>
        /// Signals that the connection to the controller has changed. A new controller has been connected or the current connection has been lost.
        /// </summary>
        public event EventHandler ConnectionStateChanged;
        /// <summary>
        /// Signals that the configuration of the Solnolia motion controller has changed
        /// </summary>
        public event EventHandler ConfigurationChanged;
        /// <summary>
        /// Signals that the operating state of a motion controller has changed
        /// </summary>
        public event EventHandler OperatingStateChanged;

        // data model for live access to Jet 32 controller configuration and operation
        private readonly SetupDataModelBase _model;

        /// <summary>
        /// Keeps the model for the lifetime of this context; the subscription below is never
        /// removed, so the model holds a reference to this instance as long as it lives.
        /// </summary>
        public MotionSetupContext(SetupDataModelBase model)
        {
            _model = model;
            // Subscribing here means views only see connection changes raised after construction;
            // the current state must be read from ConnectionState.
            _model.ConnectionStateChanged += NotifyConnectionStateChanged;
        }

        // transfer events from data model to view. Hides the data model API from view.
        private void NotifyConnectionStateChanged(object sender, EventArgs args)
        {
            // make a copy to enable thread safe null check
            var handler = ConnectionStateChanged;
            // With no subscribers the event is dropped, not queued, so a view that attaches later
            // misses it.
            if (handler != null)
            {
                // A throwing view handler is only traced, so the model raising the event is never
                // interrupted by view code.
                try
                {
                    // Forwards the model as sender, not this context, so handlers should not cast
                    // sender to this type.
                    handler.Invoke(sender, args); // bubble ConnectionStateChanged event to the views
                }
                catch (Exception e)
                {
                    // Any exception from one handler ends the invocation list, so subscribers
                    // after it are not called for this change.
                    System.Diagnostics.Trace.TraceError(e.ToString());
                }
            }
        }

        // called from MotionNodeContentViewModel instance only, thus internal to reduce noise in API
        internal void NotifyConfigurationChanged()
        {
            // make a copy to enable thread safe null check
            var handler = ConfigurationChanged;
            if (handler != null)
            {
                try
                {
                    // Unlike the connection event, the sender here is this context and the
                    // arguments are always fresh and empty.
                    handler.Invoke(this, new EventArgs());
                }
                catch (Exception e)
                {
                    // Same rule as for the connection event: a failing handler is traced and stops
                    // the remaining handlers.
                    Trace.TraceError(e.ToString());
                }
            }
        }

        // called from MotionNodeContentViewModel instance only, thus internal to reduce noise in API
        internal void NotifyOperatingStateChanged()
        {
            // make a copy to enable thread safe null check
            var handler = OperatingStateChanged;
            if (handler != null)
            {
                try
                {
                    // Raised on the caller's thread; views that touch UI must marshal themselves.
                    handler.Invoke(this, new EventArgs());
                }
                catch (Exception e)
                {
                    Trace.TraceError(e.ToString());
                }
            }
        }

        /// <summary>
        /// Connection state to a Solnolia motion controller
        /// </summary>
        public JetConnectionState ConnectionState { get { return _model.ConnectionState; } }

        /// <summary>
        /// Determines whether the connected Solnolia motion controller supports a motion object.
        /// </summary>
        /// <param name="itemInfo">data type descriptor</param>
        /// <returns>True, if the connected Solnolia motion controller supports the motion object</returns>
        public bool IsSupported(IJetDataItemInfo itemInfo)
        {
            return _model.IsSupported(itemInfo);
        }


        /// <summary>
        /// Determines whether the motion object is writeable
        /// </summary>
        /// <param name="itemInfo">data type descriptor</param>
        /// <returns>True, if the motion object has write access</returns>
        public bool IsWriteable(IJetDataItemInfo itemInfo)
        {
            return _model.IsWriteable(itemInfo);
        }


        /// <summary>
        /// Retrieves the translation of an engineering unit for a connected controller and current configuration.
        /// </summary>
        /// <param name="itemInfo">The engineering unit code</param>
        /// <returns>translation of the engineering unit (e.g. "mm/s")</returns>
        public string GetUnit (IJetDataItemInfo itemInfo)
        {
            return _model.GetUnit(itemInfo);
        }

        /// <summary>
        /// Retrieves a descriptive information of the Solnolia motion target, such as version and date information enclosed in the motion task.
        /// </summary>
        /// <param name="itemInfo">data type descriptor</param>
        /// <returns>descriptive information enclosed in the connected target, such as version information</returns>
        public string GetTargetInfo(IJetDataItemInfo itemInfo)
        {
            return _model.GetTargetInfo(itemInfo);
        }


        /// <summary>
        /// Retrieves the data type descriptor for the motion object with the requested Jet ID string
        /// </summary>
        /// <param name="jetID">Jet ID string of the motion object.</param>
        /// <returns>data type descriptor</returns>
        public IJetDataItemInfo GetDataItemInfo(string jetID)
        {
            return _model.GetDataItemInfo(jetID);
        }

        /// <summary>
        /// Retrieves a motion object for the requested Jet ID string
        /// </summary>
        /// <param name="jetID">Jet ID string of the motion object.</param>
        /// <returns>IJetDataItem&lt;TData&gt; instance</returns>
        public IJetDataItemBase GetDataItem(string jetID)
        {
            // Looks the item up through the model indexer; what an unknown ID yields depends on
            // the model.
            return _model[jetID];
        }



        /// <summary>
        /// Retrieves the default IJet32RemoteAccess instance for the requested motion object.
        /// </summary>
        /// <param name="itemInfo">data type descriptor</param>
        /// <returns>The IJet32RemoteAccess instance representing the default access to the motion object.</returns>
        public IJet32RemoteAccess GetDefaultAccessor(IJetDataItemInfo itemInfo)
        {
            // SingleOrDefault returns null when no accessor is marked default and throws when more
            // than one is, so at most one default accessor is allowed per item.
            return GetAccessors(itemInfo).SingleOrDefault(a => a.IsDefault);
        }

        /// <summary>
        /// Retrieves all IJet32RemoteAccess instances for the requested motion object.
        /// </summary>
        /// <param name="itemInfo">data type descriptor</param>
        /// <returns>all IJet32RemoteAccess instances representing counter parts to the motion object.</returns>
        public IEnumerable<IJet32RemoteAccess> GetAccessors(IJetDataItemInfo itemInfo)
        {
            // Enumerated lazily or not as the model decides, so callers repeating enumeration may
            // query the model again.
            return _model.GetAccessors(itemInfo);
        }
    }
}
