/*
 * Exposes a SetupDataModelBase through the ISetupContext interface, forwarding each query
 * (connection state, support, writeability, units, value info, target info, data items and
 * accessors) to the model. It also republishes three change events. ConnectionStateChanged is
 * relayed straight from the model's own event, while ConfigurationChanged and
 * OperatingStateChanged fire only when other code in the assembly calls the internal Notify
 * methods. Exceptions thrown by subscribers are traced and swallowed, so they never reach whoever
 * raised the change.
 */
using Solnolia.Common.Jet32;
using Solnolia.Common.DataTypes;
using Solnolia.Motion.Setup.Model;
using Solnolia.Motion.Setup.Model.DataItems;
using Solnolia.Motion.Setup.ViewModel;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

namespace Solnolia.Motion.Setup
{
    public class SetupContext : ISetupContext
    {
        private readonly SetupDataModelBase _model;

        public event EventHandler ConnectionStateChanged;
        public event EventHandler ConfigurationChanged;
        public event EventHandler OperatingStateChanged;

        public SetupContext(SetupDataModelBase model)
        {
            _model = model;

            // Relays the model's event from construction on, so subscribers to this context are
            // notified without the model being visible to them.
            _model.ConnectionStateChanged += NotifyConnectionStateChanged;
        }

        private void NotifyConnectionStateChanged(object sender, EventArgs args)
        {
            // Copying the delegate to a local keeps an unsubscribe on another thread between the
            // null check and the call from causing a null invocation.
            var listener = ConnectionStateChanged;
            if (listener != null)
            {
                try
                {
                    // The model's sender and args are passed through unchanged, so handlers see
                    // the model as sender, unlike the other two events, which send this context.
                    listener(sender, args);
                }
                catch (Exception ex)
                {
                    // If one handler throws, the remaining handlers in the multicast list are not
                    // called, but the error is only traced.
                    Trace.TraceError(ex.ToString());
                }
            }
        }

        internal void NotifyConfigurationChanged()
        {
            var listener = ConfigurationChanged;
            if (listener != null)
            {
                try
                {
                    // Raised with this context as sender and empty args; callers must invoke this
                    // after a configuration change, since nothing here detects one.
                    listener(this, new EventArgs());
                }
                catch (Exception ex)
                {
                    Trace.TraceError(ex.ToString());
                }
            }
        }

        internal void NotifyOperatingStateChanged()
        {
            var listener = OperatingStateChanged;
            if (listener != null)
            {
                try
                {
                    listener(this, new EventArgs());
                }
                catch (Exception ex)
                {
                    Trace.TraceError(ex.ToString());
                }
            }
        }

        #region Implementation of ISetupContext

        public JetConnectionState ConnectionState
        {
            get { return _model.ConnectionState; }
        }

        public bool IsSupported(IJetDataItemInfo itemInfo)
        {
            return _model.IsSupported(itemInfo);            
        }

        public bool IsWriteable(IJetDataItemInfo itemInfo)
        {
            return _model.IsWriteable(itemInfo);
        }

        public string GetUnit(IJetDataItemInfo itemInfo)
        {
            return _model.GetUnit(itemInfo);
        }

        public IValueInfo GetValueInfo(IJetDataItemInfo itemInfo)
        {
            return _model.GetValueInfo(itemInfo);
        }

        public string GetTargetInfo(IJetDataItemInfo itemInfo)
        {
            return _model.GetTargetInfo(itemInfo);
        }

        public IJetDataItemInfo GetDataItemInfo(string jetID)
        {
            return _model.GetDataItemInfo(jetID);
        }

        public IJetDataItemBase GetDataItem(string jetID)
        {
            return _model[jetID];
        }

        public IJet32RemoteAccess GetDefaultAccessor(IJetDataItemInfo itemInfo)
        {
            // Yields null when no accessor is flagged default, and throws
            // InvalidOperationException when more than one is.
            return GetAccessors(itemInfo).SingleOrDefault(a => a.IsDefault);
        }

        public IEnumerable<IJet32RemoteAccess> GetAccessors(IJetDataItemInfo itemInfo)
        {
            return _model.GetAccessors(itemInfo);
        }

        #endregion
    }
}
