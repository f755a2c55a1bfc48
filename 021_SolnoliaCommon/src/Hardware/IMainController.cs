/*
 * Main controller contract adding an OS version, its bus masters, device lookup by name or ID, and
 * a restart that takes a flag.
 */
using System;
using System.Collections.Generic;
using System.Windows;

namespace Solnolia.Common.Hardware
{
	public interface IMainController : IController, IBusNode, IJetModule
	{
		Version OSVersion { get; }

		IEnumerable<IBusMaster> BusMasters { get; }

		IDevice FindDeviceByName(string deviceName);

		IDevice FindDeviceByID(int deviceId);

        void Restart(bool bAskForRestarting);
    }
}
