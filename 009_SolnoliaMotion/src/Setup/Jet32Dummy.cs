/*
 * Offers an adapter, connection and cyclic-update surface that does nothing: it never connects,
 * reports no connection, hands out null for file system, register and RPC access, and accepts
 * update groups without keeping them. The shared Instance is built from a fixed Ethernet parameter
 * set on the loopback address, while the public constructor lets callers supply their own
 * parameters.
 */
using System;
using System.Collections.Generic;
using Solnolia.Common.Jet32;
using System.Net;

namespace Solnolia.Motion.Setup
{
    /// <summary>
    /// Dummy-Adapter ermöglicht den Offline-Modus.
    /// </summary>
    class Jet32Dummy : IJet32Adapter, IJet32Connection, IJet32CyclicUpdate
    {
        /// <summary>
        /// Must stay declared above Instance: static initializers run in textual order and the
        /// private constructor reads this field, so swapping the two would pass null.
        /// </summary>
        private static readonly JetConnectionParam.Ethernet DummyConnectionParam = new JetConnectionParam.Ethernet(-1, IPAddress.Loopback, 0, 2000, true, false, false);

        public static readonly IJet32Adapter Instance = new Jet32Dummy();

        public event EventHandler ConnectionStateChanged;

        private Jet32Dummy()
            : this(DummyConnectionParam)
        { }

        public bool IsSimulation
        {
            get { return true; }
        }

        public void TestCommunication()
        { }

        public Jet32Dummy(JetConnectionParam connectionParam)
        {
            this.connectionParam = connectionParam;
        }

        public IJet32FileSystem FileSystem
        {
            get { return null; }
        }

        public IJet32Register Register
        {
            get { return null; }
        }

        public IJet32Rpc RPC
        {
            get { return null; }
        }

        /// <summary>
        /// Returns the object itself, so cyclic-update calls land on the empty methods below.
        /// </summary>
        public IJet32CyclicUpdate CyclicUpdate
        {
            get { return this; }
        }

        private readonly JetConnectionParam connectionParam;

        public JetConnectionParam ConnectionParameter
        {
            get { return connectionParam; }
        }

        /// <summary>
        /// Fixed values: Connect and Disconnect are empty, so the reported state never leaves
        /// NoConnection.
        /// </summary>
        public bool IsConnected
        {
            get { return false; }
        }

        public JetConnectionState ConnectionState
        {
            get { return JetConnectionState.NoConnection; }
        }

        public int UpdateInterval
        {
            get;
            set;
        }

        public void Connect()
        { }

        public void Disconnect()
        { }

        /// <summary>
        /// Ignores groupName and returns a fresh group on each call; AddGroup and RemoveGroup keep
        /// no record of it.
        /// </summary>
        public IJetUpdateGroup CreateUpdateGroup(string groupName)
        {
            return new JetUpdateGroup();
        }

        public void AddGroup(IJetUpdateGroup group)
        { }

        public void RemoveGroup(IJetUpdateGroup group)
        { }

        private class JetUpdateGroup : IJetUpdateGroup
        {
            /// <summary>
            /// Items is null rather than an empty collection, so callers enumerating it must check
            /// first; Name reads "Jet32DummyGroup".
            /// </summary>
            public JetUpdateGroup()
            {
                Name = typeof(Jet32Dummy).Name + "Group";
                Items = null;
            }

            public string Name
            {
                get;
                private set;
            }

            public ICollection<IJetUpdateItem> Items
            {
                get;
                private set;
            }

            public override string ToString()
            {
                return Name;
            }
        }
    }
}
