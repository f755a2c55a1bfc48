/*
 * Reference-counts Jet32 connections so each connection's native link is opened by the first
 * Connect and closed by the last matching Disconnect. The counts live in one dictionary guarded by
 * _syncObject, while the native connect runs under a lock on the connection object itself. Connect
 * returns 1 for a repeat connect, 0 on failure, and otherwise the native result; Disconnect
 * returns 1 while other users remain.
 */
using Solnolia.Common.Connectivity;
using Solnolia.Common.Jet32;
using Solnolia.Common.Services.Interfaces;
using static Solnolia.Jet64DotNet.Jet32;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace Solnolia.Common.Services
{
   public class ConnectionService : IConnectionService
   {
      #region MemberVariables
      /// <summary>
      /// Maps each connected object to the number of Connects not yet matched by a Disconnect; an
      /// entry exists only while that count is at least one.
      /// </summary>
      private readonly Dictionary<IConnection, int> _dictConnections;
      private readonly object _syncObject;
      #endregion

      #region Con-/Destruction
      public ConnectionService()
      {
         _dictConnections = new Dictionary<IConnection, int>();
         _syncObject = new object();
      }
      #endregion

      #region Public Methods
      public int Connect(IConnection connection)
      {
         // Connects of the same connection run one at a time, so the native link is opened once.
         lock (connection)
         {
            lock (_syncObject)
            {
               int refcount;
               // A connection that is already counted only gains a reference, and no second native
               // connect is made.
               if (LookupConnection(connection, out refcount))
               {
                  _dictConnections[connection] = refcount + 1;
                  return 1;
               }
            }

            ConnectionJet32 connectionJet32 = connection as ConnectionJet32;
            // Only ConnectionJet32 can receive a native handle, so other connection types fail
            // with 0 and are not counted.
            if (connectionJet32 == null)
               return 0;

            INTERFACEPARAMWDotNet hardwareParams = connection.Jet32InterfaceParameters;

            int handle = 0;
            CONNECTINFODotNet connInfo = new CONNECTINFODotNet();
            connInfo.dwSize = (uint)Marshal.SizeOf(connInfo);

            int err = Jet32ConnectExW(ref hardwareParams, ref handle, ref connInfo);
            // A native result of 0 is a failure: no handle or info is stored and the dictionary is
            // left unchanged.
            if (err == 0)
               return 0;

            connectionJet32.SetJet32Handle(handle);

            connectionJet32.SetConnectionInfo(new ConnectionInfo(connInfo.idController,
                                                                 connInfo.wControllerVersion,
                                                                 connInfo.wBranchVersion,
                                                                 connInfo.wControllerOption,
                                                                 connInfo.nJetVMVersion,
                                                                 (int)connInfo.dwBaudrate,
                                                                 connInfo.wTimeout,
                                                                 connInfo.bOldProtocolForced != 0,
                                                                 connInfo.nCanHardware,
                                                                 connInfo.byCanNodeID,
                                                                 connInfo.nProtocolType,
                                                                 connInfo.nProtocolVersion,
                                                                 connInfo.byFeatureByte));

            // The native connect ran outside _syncObject, so Connects of other connections were not
            // held up; the outer lock kept other Connects of this one out meanwhile.
            lock (_syncObject)
            {
               int refCount;
               _dictConnections[connection] = _dictConnections.TryGetValue(connection, out refCount) ? refCount + 1 : 1;
            }

            return err;
         }
      }

      public int Disconnect(IConnection connection)
      {
         lock (_syncObject)
         {
            // The entry is found by native handle rather than by object, so a different
            // IConnection with the same handle releases it. After two Connects the count is 2: the
            // first Disconnect lowers it to 1 and returns 1, and the second removes the entry and
            // closes the native link.
            IConnection key = _dictConnections.Keys.FirstOrDefault(c => c.Jet32Handle == connection.Jet32Handle);
            if (key == null)
               return 0;

            int refcount = _dictConnections[key];
            if (refcount > 1)
            {
               _dictConnections[key] = refcount - 1;
               return 1;
            }

            _dictConnections.Remove(key);
         }

         // The native disconnect runs outside the lock, after the entry has been removed.
         return Jet32Disconnect(connection.Jet32Handle);
      }
      #endregion

      #region Private Methods
      private bool LookupConnection(IConnection connection, out int refcount)
      {
         return _dictConnections.TryGetValue(connection, out refcount);
      }
      #endregion
   }
}
