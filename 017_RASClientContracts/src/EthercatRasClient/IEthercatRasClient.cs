/*
 * Defines the EtherCAT RAS client used to query and change master and sub-device states. Most
 * queries return nothing and hand their result to a callback, while Open and IsMdp answer
 * directly. Errors and connection changes arrive through the two events.
 */
using System;
using System.Collections.Generic;

using EcWrapperDotNet;

using RASClient.Contracts.Enums;
using RASClient.Contracts.Model;

namespace RASClient.Contracts.EthercatRasClient
{
    public interface IEthercatRasClient
    {
        event EventHandler<EcRasNotificationArgs> ErrorNotification;

        event EventHandler<bool> IsConnectedChanged;

        int UIThreadId { get; set; }

        IEthercatRasConnectParam ConnectParam { get; set; }

        bool IsConnected { get; }

        bool IsBusy { get; }

        void GetMainDeviceState(Action<StateOfEtherCat> resAction);

        void SetMainDeviceState(StateOfEtherCat state, Action<bool> resAction);

        void GetNumberOfConfigSlaves(Action<int> resAction);

        void GetNumberOfFoundSlaves(Action<int> resAction);

        void GetAllSubDevicesInStatOperational(Action<bool> resAction);

        void GetSubDevicesItems(Action<IList<IECatSubDeviceView>, bool> resAction);

        void GetSubDeviceItem(ushort stationAddress, Action<IECatSubDeviceView> resAction);

        bool IsMdp(ushort autoincrement);

        void Init(Action<bool> resAction);

        /// <summary>
        /// Unlike Init, reports its outcome as an ECError rather than a bool.
        /// </summary>
        void Exit(Action<ECError> resAction);

        ECError Open();

        void Close();

        void GetSubDevicesItemStates(Action<IList<StateOfEtherCat>> resAction);

        void SetSubDeviceState(IECatSubDeviceView item, StateOfEtherCat newState, Action<bool> resAction);

        /// <summary>
        /// valueProvider defaults to null, so callers may pass only the result callback.
        /// </summary>
        void GetNumberOfTopologyChanges(Action<int> resAction, Func<int> valueProvider = null);

        void GetNumberOfTopologyChangesWithError(Action<int> resAction, Func<int> valueProvider = null);
    }
}
