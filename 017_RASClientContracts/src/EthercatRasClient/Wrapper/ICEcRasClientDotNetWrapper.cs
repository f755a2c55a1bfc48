/*
 * Wraps the EtherCAT RAS client calls behind a mix of blocking methods and Async methods that
 * deliver results through callbacks, and raises Notification for events. Init returns a success
 * flag, DoOpenAsync opens the connection, and IsBusy and IsConnecting report work in progress.
 * State changes take a timeout and report an ECError, which GetErrorText or GetErrorTextAsync
 * turns into text.
 */
using System;

using EcWrapperDotNet;

namespace RASClient.Contracts.EthercatRasClient.Wrapper
{
    public interface ICEcRasClientDotNetWrapper
    {
        event EventHandler<EcRasNotificationArgs> Notification;

        int UIThreadId { get; set; }

        bool IsBusy { get; }

        bool Init();

        void Release();

        void GetMasterStateAsync(Action<DN_EC_T_STATE> actionResult);

        void SetMasterStateAsync(uint dwTimeout, DN_EC_T_STATE eReqState, Action<ECError> actionResult);

        /// <summary>
        /// Takes an auto-increment position and returns a uint, the id type that GetSlaveStateAsync
        /// and SetSlaveStateAsync expect.
        /// </summary>
        uint GetSlaveIdAtPosition(ushort wAutoIncAddress);

        void GetSlaveStateAsync(uint dwSlaveId, Action<ECError, ushort, ushort> actionResult);

        void DoOpenAsync(DN_EC_T_INIT_PARMS_RAS_CLIENT param, Action<ECError> actionResult);

        bool IsConnecting { get; }

        string GetErrorText(ECError error);

        void GetErrorTextAsync(ECError error, Action<string> actionResult);

        /// <summary>
        /// This name lookup takes its position as ushort, while the neighbouring lookups take uint.
        /// </summary>
        string GetSlaveName(ushort autoincrement);

        ushort GetSlaveAddress(uint autoincrement);

        uint GetSlaveProductCode(uint autoincrement);

        uint GetSlaveRevisionNo(uint autoincrement);

        uint GetSlaveVendorId(uint autoincrement);

        ushort GetSlaveState(uint slaveId);

        uint GetSlaveWKC(uint slaveId);

        uint GetSubModuleCount(ushort slaveId);

        uint GetModuleIdent(ushort slaveId, byte SlotIndex);

        void GetNumConnectedSlavesAsync(Action<uint> actionResult);

        void GetNumConfiguredSlavesAsync(Action<uint> actionResult);

        void GetSlaveIdAsync(ushort address, Action<uint> actionResult);

        void SetSlaveStateAsync(uint slaveId, ushort newState, uint dwTimeout, Action<ECError> actionResult);

        void GetAllSubDevicesInStatOperationalAsync(Action<bool> resAction);
    }
}
