/*
 * Carries one notification from the RAS client: its type, an error code, a text message, a
 * notification code and an optional sub-device station address.
 */
using System;

using EcWrapperDotNet;

namespace RASClient.Contracts.EthercatRasClient
{
    public class EcRasNotificationArgs : EventArgs
    {
        public NotificationType Type { get; set; }

        /// <summary>
        /// Compares the raw integer of Error against one fixed error code, so any other error
        /// leaves this false.
        /// </summary>
        public bool OpenFailed => (int)this.Error == -1743716335;

        public ECError Error { get; set; }

        public string Message { get; set; }

        public NotificationCode Code { get; set; }

        public int SubDeviceStationAddress { get; set; }


        /// <summary>
        /// Always builds an error notification, and a station address of -1 means no particular
        /// sub-device.
        /// </summary>
        public EcRasNotificationArgs(ECError error, string message, int subDeviceStationAddress = -1)
        {
            this.Type = NotificationType.error;

            this.Error = error;
            this.Message = message;

            this.SubDeviceStationAddress = subDeviceStationAddress;
            this.Code = NotificationCode.none;
        }

        /// <summary>
        /// Builds a notification of the given type with Error set to the no-error code and no
        /// station set.
        /// </summary>
        public EcRasNotificationArgs(NotificationType type, string message)
        {
            this.Type = type;

            this.Error = ECError.EC_E_NOERROR;
            this.Message = message;

            this.SubDeviceStationAddress = -1;
            this.Code = NotificationCode.none;
        }
    }
}
