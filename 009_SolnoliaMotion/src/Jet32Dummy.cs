/*
 * Jet32 adapter that never connects: it reports simulation mode and the not-connected state,
 * answers register reads with default values and discards all writes. Register and CyclicUpdate
 * return the instance itself, and every other sub-interface property returns null, so callers must
 * check those for null. The shared Instance uses loopback Ethernet parameters, and the public
 * constructor accepts any parameters, which only ConnectionParameter reports back.
 */
using System;
using System.Collections.Generic;
using System.Net;
using Solnolia.Common.Jet32;

namespace Solnolia.Motion
{
    internal class Jet32Dummy : IJet32Adapter, IJet32Connection, IJet32CyclicUpdate, IJet32Register
    {
        /// <summary>
        /// A single object is shared by the private constructor, so every use of Instance reports
        /// this same ConnectionParameter.
        /// </summary>
        private static readonly JetConnectionParam.Ethernet DummyConnectionParam =
            new JetConnectionParam.Ethernet(-1, IPAddress.Loopback, 0, 2000, true, false, false);

        /// <summary>
        /// Singleton instance of the Jet32Dummy class (after DummyConnectionParam, which its constructor reads)
        /// </summary>
        public static readonly IJet32Adapter Instance = new Jet32Dummy();

        private readonly JetConnectionParam _connectionParam;

        /// <summary>
        /// Neither event is ever raised here, so subscribers get no callbacks.
        /// </summary>
        public event EventHandler ConnectionStateChanged;
        public event EventHandler Reconnected;

        private Jet32Dummy()
            : this(DummyConnectionParam)
        {
        }

        public bool IsSimulation
        {
            get { return true; }
        }

        public void TestCommunication()
        {

        }

        /// <summary>
        /// Returns false, in line with IsConnected and ConnectionState.
        /// </summary>
        public bool TestConnection()
        {
            return false;
        }

        public Jet32Dummy(JetConnectionParam connectionParam)
        {
            _connectionParam = connectionParam;
        }

        public IJet32FileSystem FileSystem
        {
            get { return null; }
        }

        public IJet32Program Program
        {
            get { return null; }
        }

        /// <summary>
        /// Register and CyclicUpdate both hand back this object, so calls made through them reach
        /// the read, write and group methods below.
        /// </summary>
        public IJet32Register Register
        {
            get { return this; }
        }

        public IJet32Property Property
        {
            get { return null; }
        }

        public Solnolia.Common.VelneNex.Context Context
        {
            get { return null; }
        }

        public IJet32Rpc RPC
        {
            get { return null; }
        }

        public IJet32LicenseManager LicenseManager
        {
            get { return null; }
        }

        public IJet32CyclicUpdate CyclicUpdate
        {
            get { return this; }
        }

        public IJet32EtherCat EtherCat
        {
            get { return null; }
        }

        public IJet32Variable Variable
        {
            get { return null; }
        }

        public JetConnectionParam ConnectionParameter
        {
            get { return _connectionParam; }
        }

        public bool IsConnected
        {
            get { return false; }
        }

        public JetConnectionState ConnectionState
        {
            get { return JetConnectionState.NotConnected; }
        }

        /// <summary>
        /// The value is stored but nothing here reads it.
        /// </summary>
        public int UpdateInterval { get; set; }

        public void Connect()
        {
        }

        public void Disconnect()
        {
        }

        public Solnolia.Common.Connectivity.IConnectionInfo ConnectInfo
        {
            get { return null; }
        }

        /// <summary>
        /// The group always has the same fixed Name and null Items, and UpdateIntervalMs always
        /// returns -1 and discards writes.
        /// </summary>
        private class JetUpdateGroup : IJetUpdateGroup
        {
            #region IJetUpdateGroup Member

            public bool Optimize { get; set; } = true;

            /// <summary>
            /// Konstruktor
            /// </summary>
            public JetUpdateGroup()
            {
                Name = "Jet32DummyGroup";
                Items = null;
            }

            public string Name { get; private set; }
            public bool Disabled { get; set; }
            public int UpdateIntervalMs { get { return -1; } set { } }
            public uint UpdateDivider { get; set; }
            public ICollection<IJetUpdateItem> Items { get; private set; }

            public override string ToString()
            {
                return Name;
            }

            #endregion
        }

        /// <summary>
        /// The groupName argument is ignored and each call creates a new group. AddGroup and
        /// RemoveGroup do nothing, so no group is ever tracked.
        /// </summary>
        public IJetUpdateGroup CreateUpdateGroup(string groupName)
        {
            return new JetUpdateGroup();
        }

        public void AddGroup(IJetUpdateGroup group)
        {
        }

        public void RemoveGroup(IJetUpdateGroup group)
        {
        }

        /// <summary>
        /// default(T) is 0 or false for value types and null for reference types.
        /// </summary>
        public T ReadValue<T>(uint registerNo)
        {
            return default(T);
        }

        public void WriteValue<T>(uint registerNo, T value)
        {
        }

        public bool ReadBoolValue(uint registerNo, int bit)
        {
            return false;
        }

        public bool ReadOutputValue(uint registerNo)
        {
            return false;
        }

        public void WriteBoolValue(uint registerNo, int bit, bool value)
        {
        }

        public void WriteOutputValue(uint registerNo, bool bValue)
        {
        }

        /// <summary>
        /// Returns count default elements. A negative count makes the array creation throw
        /// OverflowException.
        /// </summary>
        public T[] ReadValues<T>(uint registerNo, int count, Jet32BlockMode blockMode)
        {
            return new T[count];
        }

        public T[] ReadIndexedValues<T>(uint registerNoIndex, uint registerNoData, int idxFrom, int idxTo)
        {
            // The index range is inclusive, so idxFrom 2 to idxTo 5 gives 4 elements and idxTo
            // equal to idxFrom - 1 gives an empty array. A smaller idxTo gives a negative length
            // and throws.
            return new T[idxTo - idxFrom + 1];
        }

        /// <summary>
        /// The resultAction callback is never invoked.
        /// </summary>
        public void ConnectAsync(Action<Jet32Adapter.ConnectResult> resultAction = null)
        {
        }
    }
}
