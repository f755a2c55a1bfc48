/*
 * Runs one-shot commands on a Jet32 bus node. Each nested command type is exposed as a shared
 * static instance, and the public Execute(IBusNode) connects, runs that type's register writes,
 * then disconnects. Most commands write a code to control registers, directly or through
 * ExecuteCommand, and then poll a status bit with WaitUntilTrue for about two seconds. The wait
 * ends quietly on timeout, so the caller is not told whether the node reached the state. Reboot
 * instead checks controller-specific version registers and writes a restart list taken from the
 * hardware service, and Download reuses the connect and disconnect pattern to send one file.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using Solnolia.Common.DataTypes;
using Solnolia.Common.Hardware;
using Solnolia.Common.Properties;
using Solnolia.Common.Services;
using Solnolia.Common.Services.Interfaces;

namespace Solnolia.Common.Jet32
{
    using Resources = Solnolia.Common.Properties.Resources;
	public abstract class BusNodeCommand
	{
		public static readonly string StateOk = Resources.State_OK;
		public static readonly string StateFailed = Resources.State_Failed;

		public static readonly string MsgStopPubSub = Resources.Command_StopPubSub;
		public static readonly string MsgRestartPubSub = Resources.Command_RestartPubSub;


		public static readonly BusNodeCommand Reboot = new RebootBusNodeCommand();

		public static readonly BusNodeCommand StopJetEtherBus = new StopJetEtherBusCommand();
		public static readonly BusNodeCommand LoadSystemConfiguration = new LoadSystemConfigurationCommand();

		public static readonly BusNodeCommand StartSubscriber = new StartSubscriberCommand();
		public static readonly BusNodeCommand StopSubscriber = new StopSubscriberCommand();

		public static readonly BusNodeCommand StartPublisher = new StartPublisherCommand();
		public static readonly BusNodeCommand StopPublisher = new StopPublisherCommand();

		public static readonly BusNodeCommand DeactivateJetIpScanClient = new DeactivateJetIpScanClientCommand();
		public static readonly BusNodeCommand ActivateJetIpScanClient = new ActivateJetIpScanClientCommand();


		public abstract string DisplayName { get; }
		/// <summary>
		/// Codes that ExecuteCommand writes into register 0x318D1; the subscriber and publisher
		/// start and stop commands write their own values instead.
		/// </summary>
		protected enum Command
		{
			SoftReboot = 0x66,
			LoadSystemConfiguration = 0x136,
			StopJetEtherBus = 0x139,
			DeactivateJetIpScanClient = 0x14a,
			ActivateJetIpScanClient = 0x14b,
		}

		/// <summary>
		/// WaitUntilTrue turns this budget into up to 21 checks with 100 ms sleeps between them.
		/// </summary>
		private const int TIMEOUT = 2000;

		private class StopJetEtherBusCommand : BusNodeCommand
		{
			public override string DisplayName { get { return Resources.Command_StopPubSub; } }

			protected override void Execute(IJet32Adapter jet32)
			{
				ExecuteCommand(jet32, Command.StopJetEtherBus);
			}
		}

		private class LoadSystemConfigurationCommand : BusNodeCommand
		{
			public override string DisplayName { get { return Resources.Command_ReloadConfig; } }

			protected override void Execute(IJet32Adapter jet32)
			{
				ExecuteCommand(jet32, Command.LoadSystemConfiguration);

				// Success means bit 7 is set in both status registers, the same bits the
				// subscriber and publisher start commands wait for.
				Func<bool> isSubscriberRunning = () => jet32.Register.ReadBoolValue(0x3D090, 7);
				Func<bool> isPublisherRunning = () => jet32.Register.ReadBoolValue(0x3E418, 7);
				Func<bool> checkFct = () => isSubscriberRunning() && isPublisherRunning();

				WaitUntilTrue(checkFct, TIMEOUT);
			}
		}

		private class StartSubscriberCommand : BusNodeCommand
		{
			public override string DisplayName { get { return Resources.Command_StartSubscriber; } }
			protected override void Execute(IJet32Adapter jet32)
			{
				// Start and stop share command register 0x3D091 (102 here, 105 for stop) and
				// status bit 7 of 0x3D090; the publisher commands use 0x3E419 and 0x3E418 the same
				// way.
				jet32.Register.WriteValue<int>(0x3D091, 102);

				Func<bool> checkFct = () => jet32.Register.ReadBoolValue(0x3D090, 7);

				WaitUntilTrue(checkFct, TIMEOUT);
			}
		}

		private class StopSubscriberCommand : BusNodeCommand
		{
			public override string DisplayName { get { return Resources.Command_StopSubscriber; } }
			protected override void Execute(IJet32Adapter jet32)
			{
				jet32.Register.WriteValue<int>(0x3D091, 105);

				Func<bool> checkFct = () => !jet32.Register.ReadBoolValue(0x3D090, 7);

				WaitUntilTrue(checkFct, TIMEOUT);
			}
		}

		private class StartPublisherCommand : BusNodeCommand
		{
			public override string DisplayName { get { return Resources.Command_StartPublisher; } }
			protected override void Execute(IJet32Adapter jet32)
			{
				jet32.Register.WriteValue<int>(0x3E419, 102);

				Func<bool> checkFct = () => jet32.Register.ReadBoolValue(0x3E418, 7);

				WaitUntilTrue(checkFct, TIMEOUT);
			}
		}

		private class StopPublisherCommand : BusNodeCommand
		{
			public override string DisplayName { get { return Resources.Command_StopPublisher; } }
			protected override void Execute(IJet32Adapter jet32)
			{
				jet32.Register.WriteValue<int>(0x3E419, 105);

				Func<bool> checkFct = () => !jet32.Register.ReadBoolValue(0x3E418, 7);

				WaitUntilTrue(checkFct, TIMEOUT);
			}
		}

		private class DeactivateJetIpScanClientCommand : BusNodeCommand
		{
			public override string DisplayName { get { return Resources.Command_DeactivateJetIpScanClient; } }

			protected override void Execute(IJet32Adapter jet32)
			{
				ExecuteCommand(jet32, Command.DeactivateJetIpScanClient);

				// Deactivation waits for bit 2 of 0x318D2 to clear, and activation waits for it to
				// be set.
				Func<bool> checkFct = () => !jet32.Register.ReadBoolValue(0x318D2, 2);

				WaitUntilTrue(checkFct, TIMEOUT);
			}
		}

		private class ActivateJetIpScanClientCommand : BusNodeCommand
		{
			public override string DisplayName { get { return Resources.Command_ActivateJetIpScanClient; } }

			protected override void Execute(IJet32Adapter jet32)
			{
				ExecuteCommand(jet32, Command.ActivateJetIpScanClient);

				Func<bool> checkFct = () => jet32.Register.ReadBoolValue(0x318D2, 2);

				WaitUntilTrue(checkFct, TIMEOUT);
			}
		}

		private class RebootBusNodeCommand : BusNodeCommand
		{
			private static readonly string ResxRestartInfoVersionCheck = Resources.MsgRestartInfoVersionCheck;

			public override string DisplayName { get { return Resources.Command_Restart; } }

			protected override void Execute(IJet32Adapter jet32)
			{
				var pcomID = jet32.ConnectionParameter.ControllerType;

				var hw = ServiceProvider.Get<IHardwareService>().HardwareData;

				var controllerData = hw.GetControllerByPcomID(pcomID, false);

				var versionCheckList = controllerData.GetRestartInfoAvailableVersion();
				var registerList = controllerData.RestartInfo;

				try
				{
					// Every listed register must read strictly greater than its required value:
					// with a required value of 5, a read of 5 aborts with the version message and
					// 6 passes. A failure here skips all restart writes.
					foreach (var regVal in versionCheckList)
					{
						var val = jet32.Register.ReadValue<int>(regVal.Register);
						if (val <= regVal.Value) throw new ApplicationException(string.Format(ResxRestartInfoVersionCheck, regVal.Value));
					}

					var items = registerList.ToList();
					// An empty restart list aborts with the manual-restart message rather than
					// writing nothing.
					if (!items.Any()) throw new ApplicationException(Resources.MsgManualRestartRequired);

					foreach(var regVal in items)
					{
						try
						{
							jet32.Register.WriteValue<int>(regVal.Register, regVal.Value);
						}
						catch (Exception)
						{
							// A failed write is rethrown unless the item equals the list's last
							// entry, so an error on the final write is ignored while earlier
							// errors stop the sequence.
							if (!regVal.Equals(items.Last()))
							{
								throw;
							}
						}
					}
				}
				finally
				{
					// Disconnects with errors ignored, whether or not the restart succeeded; the
					// public Execute then calls Disconnect again in its own finally.
					TryDisconnect(jet32);
				}
			}
		}

		public static void Download(DownloadFileInfo fileInfo)
		{
			var controller = fileInfo.Target;
			var jet32 = Connect(controller);
			
			try
			{
				// Sometimes file is removed while command is still in queue.
				var file = fileInfo.LocalFile;
				// A missing local file is skipped without error, so the call only connects and
				// disconnects.
				if (file.Exists)
				{
					jet32.FileSystem.Download(file, fileInfo.RemotePath);
				}
			}
			finally
			{
				if(jet32 != null)
				{
					try
					{
						jet32.Disconnect();
					}
					catch (Exception)
					{
						Trace.TraceWarning("Disconnecting failed: " + controller.Name);
					}
				}
			}
		}

		/// <summary>
		/// Polls fctCheck until it returns true or the counter reaches 0. With timeout 2000 the
		/// counter starts at 20, giving 21 checks and 20 sleeps; with timeout 50 it starts at 1,
		/// giving two checks. Nothing is returned, and exceptions from the check are traced and
		/// swallowed.
		/// </summary>
		protected void WaitUntilTrue(Func<bool> fctCheck, int timeout)
		{
			try
			{
				// We want at least 1 try 
				for (var i = Math.Max(1, timeout / 100); !fctCheck() && i > 0; i--)
				{
					try
					{
						// Give other threads some time to do there check
						Thread.Sleep(100);
					}
					catch { }
				}
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex.ToString());
			}
		}

		/// <summary>
		/// Connects, dispatches to the subclass override, and then attempts a disconnect, tracing a
		/// failure rather than throwing it.
		/// </summary>
		public void Execute(IBusNode busNode)
		{
			var jet32 = Connect(busNode);
			try
			{
				Execute(jet32);
			}
			finally
			{
				if(jet32 != null)
				{
					try
					{
						jet32.Disconnect();
					}
					catch (Exception)
					{
						Trace.TraceWarning("Disconnecting failed: " + busNode.Name);
					}
				}
			}
		}

		protected abstract void Execute(IJet32Adapter jet32);
		protected static void ExecuteCommand(IJet32Adapter jet32, Command command)
		{
			// 0x318D0 receives the fixed ID before 0x318D1 receives the command code.
			jet32.Register.WriteValue<int>(0x318D0, 1112502132);							// MsgID = 1112502132 (0x424F6F74)
			jet32.Register.WriteValue<int>(0x318D1, (int)command);
		}

		private static IJet32Adapter Connect(IBusNode controller)
		{
			var jet32 = Jet32Adapter.Get(controller);

			// Runs up to two rounds. Each round calls Connect, stops if the state is Open, pings
			// the Ethernet IP (non-Ethernet nodes skip the ping), waits 250 ms and calls Connect
			// again. The adapter is returned whatever its final state.
			for (var i = 0; i < 2; i++)
			{
				jet32.Connect();
				if (jet32.ConnectionState == JetConnectionState.Open) break;

				// before throwing an exception and retrying the socket-connection, sending two ping messages should have released a dead connection node.
				var conn = controller.ConnectionParam as JetConnectionParam.Ethernet;
				if(conn != null)
				{
					try {Jet32Utilities.Ping(conn.IP);}
					catch(Exception ex) {Trace.WriteLine(ex.ToString());}
				}
				Thread.Sleep(250);

				// now make another attempt
				jet32.Connect();
			}

			return jet32;
		}

		private static void TryDisconnect(IJet32Adapter jet32)
		{
			if (jet32 != null)
				try{jet32.Disconnect();} catch {}
		}
	}
}
