using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Solnolia.Common;
using Solnolia.Common.Attributes;
using Solnolia.Common.DataTypes;
using Solnolia.Common.Drawing;
using Solnolia.Common.Generics;
using Solnolia.Common.Hardware;
using Solnolia.Common.Jet32;
using Solnolia.Common.Messages;
using Solnolia.Common.Setup;
using Solnolia.Common.Setup.JetDataItemManager;
using Solnolia.Common.Setup.References;
using Solnolia.Motion.Data;
using Solnolia.Motion.IDEntities;

namespace Solnolia.Motion.Setup
{
	/// <summary>
	/// DataModel für die Achsen Konfiguration
	/// </summary>
	public class MCSetupDataModel : SetupDataModelBase
	{
		#region Constructors / Destructors

		/// <summary>
		/// Ctor
		/// </summary>
		/// <param name="configDataModel"> </param>
		public MCSetupDataModel(IConfigDataModel configDataModel)
			: base(configDataModel)
		{
			// init fields
			_mcObjectNo = -1;

			// The cast needs CreateJetDataItem to resolve "VIRT.MC.Version" to the nested
			// DataItemVIRT_MC_Version through FindType. This runs inside the constructor, before
			// base.Configure has been called.
			_mcVersion = (DataItemVIRT_MC_Version)CreateJetDataItem("VIRT.MC.Version");
			// A version change alters the register offsets used in GetAccessors, so the
			// configuration is reported as changed.
			_mcVersion.ValueChanged += (sender, args) => NotifyConfigurationChanged();
		}

		#endregion Constructors / Destructors

		#region Methods

		/// <summary>
		/// Returns a <see cref="string" /> that represents this instance.
		/// </summary>
		/// <returns> A <see cref="string" /> that represents this instance. </returns>
		public override string ToString()
		{
			return string.Format("DataModel: {0} - ObjNo: {1}", GetType().Name, ObjectNo);
		}

		#endregion Methods

		#region Properties

		/// <summary>
		/// Objektnummer des MC Objektes.
		/// </summary>
		/// <value> The object no. </value>
		protected int ObjectNo
		{
			get
			{
				return _mcObjectNo;
			}

			set
			{
				if (_mcObjectNo != value)
				{
					_mcObjectNo = value;
					NotifyConfigurationChanged();
				}
			}
		}

		/// <summary>
		/// Konfiguriert die Daten-Items mit der Verbindung und der Achse bzw. Achsgruppe.
		/// </summary>
		/// <param name="connection"> </param>
		/// <param name="jetModule"> Definiert die Achse oder die Achsgruppe. </param>
		public override void Configure(IJet32Connection connection, IJetModule jetModule)
		{
			IAxis axis = jetModule as IAxis;
			IAxisGroup axisGroup = jetModule as IAxisGroup;

			if (axis != null)
			{
				ObjectNo = axis.ObjectNumber;
			}
			else if (axisGroup != null)
			{
				if (axisGroup.IsMCGlobal())
				{
					// The MC-global axis group always uses object number 0, whatever its own
					// ObjectNumber is.
					ObjectNo = 0;
				}
				else
				{
					ObjectNo = axisGroup.ObjectNumber;
				}
			}

			// ObjectNo is set before the base configuration runs. If jetModule is neither an axis
			// nor an axis group, the previous object number is kept, which is -1 after
			// construction.
			base.Configure(connection, jetModule);
		}

		/// <summary>
		/// Get Version of Motion Control
		/// </summary>
		protected Version MCVersion
		{
			get
			{
				var mcverValue = (IJetDataItem<string>)this["VIRT.MC.Version"];
				// With no version item or an empty string, an empty Version (0.0) is returned, so
				// version comparisons treat it as older than any real release.
				if ((mcverValue == null) || string.IsNullOrEmpty(mcverValue.Value))
				{
					return new Version();
				}

				return mcverValue.Value.ParseVersion();
			}
		}

		#region IJetDataModel Members

		/// <summary>
		/// Returns all defined Jet-Items (CT32-Variables).
		/// </summary>
		/// <returns> </returns>
		public override IEnumerable<IJetDataItemInfo> GetDataItemInfos()
		{
			List<IJetDataItemInfo> items = MCDataItemInfo.Items.ToList();
			items.AddRange(base.GetDataItemInfos());

			return items;
		}

		/// <summary>
		/// Liefert true wenn das <see cref="IJetDataItemInfo" /> von diesem DataModel unterstützt wird.
		/// </summary>
		/// <param name="itemInfo"> </param>
		/// <returns> </returns>
		public override bool IsSupported(IJetDataItemInfo itemInfo)
		{
			bool isSupported = true;

			return isSupported;
		}

		/// <summary>
		/// Liefert true wenn das <see cref="IJetDataItemInfo" /> schreibbar ist.
		/// </summary>
		/// <param name="itemInfo"> </param>
		/// <returns> </returns>
		public override bool IsWriteable(IJetDataItemInfo itemInfo)
		{
			return false;
		}

		/// <summary>
		/// Liefert die Einheit eines <see cref="IJetDataItemInfo" />
		/// </summary>
		/// <param name="itemInfo"> </param>
		public override string GetUnit(IJetDataItemInfo itemInfo)
		{
			return Units.GetUnit(JetModule, itemInfo);
		}

		/// <summary>
		/// Liefert die Zieladresse eines <see cref="IJetDataItemInfo" /> in Form eines Strings.
		/// </summary>
		/// <param name="item"> </param>
		/// <returns> </returns>
		public override string GetTargetInfo(IJetDataItemInfo item)
		{
			string result = base.GetTargetInfo(item);

			return result;
		}

		private static string GetRegisterInfo(IJetDataItemInfo parameter, uint registerNo)
		{
			var bitItemInfo = parameter as IJetBitItemInfo;
			var statusItemInfo = parameter as IJetStatusItemInfo;

			var sb = new StringBuilder();
			sb.Append($"Register: {registerNo}");

			if (bitItemInfo != null)
			{
				sb.Append($" Bit: {bitItemInfo.Bit}");
			}
			else if (statusItemInfo != null)
			{
				// Status items show the enum value they compare against. Bit items show the bit
				// number instead, and these two cases never both apply.
				sb.Append($" = {statusItemInfo.EnumOption.Value}");
			}

			if (parameter != null && parameter.IsReadOnly)
			{
				sb.Append(" (read-only)");
			}

			return sb.ToString();
		}

		/// <summary>
		/// Get controller related register infos
		/// </summary>
		/// <param name="itemInfo"></param>
		/// <returns></returns>
		public override IEnumerable<IJet32RemoteAccess> GetAccessors(IJetDataItemInfo itemInfo)
		{
			List<IJet32RemoteAccess> list = new List<IJet32RemoteAccess>();
			ControllerType controllerType = ConnectionParameter == null ? null : ConnectionParameter.ControllerInfo;

			var itemInfo2 = itemInfo;
			if (itemInfo is IJetDerivedDataItemInfo)
			{
				itemInfo2 = ((IJetDerivedDataItemInfo)itemInfo).BaseItem;
			}

			// Derived items take their register number from their base item, but the "MC0" check
			// below still tests the ID of the original item. A result of uint.MaxValue means no
			// register exists, so neither a register nor an MC accessor is created.
			uint registerNo = MCDataItemInfo.GetRegisterNo(controllerType, ObjectNo, itemInfo2) + MCDataItemInfo.GetSetupRegisterOffset(itemInfo2, MCVersion);
			if (registerNo != uint.MaxValue && JetModule != null)
			{
				if (itemInfo.ID.StartsWith("MC0"))
				{
					int objectNo = ObjectNo;
					// IDs starting with "MC0" hold two-digit numbers at positions 4-5 and 6-7. For
					// "MC009101" that gives class 91 and variable 1. An ID shorter than eight
					// characters or holding non-digits there makes int.Parse or Substring throw.
					int mcClass = int.Parse(itemInfo.ID.Substring(4, 2));
					int mcVar = int.Parse(itemInfo.ID.Substring(6, 2));
					string regInfo = GetRegisterInfo(itemInfo, registerNo);
					list.Add(new Jet32RemoteAccessMC(Jet32Connection, 1, objectNo, mcClass, mcVar, regInfo, true));
				}
				else
				{
					// create default accessor
					list.Add(new Jet32RemoteAccessRegister(Jet32Connection, true, itemInfo, registerNo, true));
				}
			}

			// create additional accessor
			IJet32RemoteAccess stxAccessor = CreateStxAccessor(itemInfo);
			if (stxAccessor != null)
			{
				list.Add(stxAccessor);
			}

			return list;
		}

		/// <summary>
		/// Erstellt ein skalierfähiges Setup-Item.
		/// </summary>
		/// <param name="itemInfo"> </param>
		/// <returns> </returns>
		protected override JetDataItemBase CreateJetDataItem(IJetDataItemInfo itemInfo)
		{
			// An item already held by the config model is returned as is, so several models share
			// one instance instead of creating a second one.
			if (ConfigModel.Exists(itemInfo.ID))
			{
				return ConfigModel.GetItem(itemInfo.ID);
			}

			JetDataItemBase item = null;

			Type type = FindType(itemInfo.ID);
			if (type != null)
			{
				// A matched nested type must have a public constructor taking (ISetupContext,
				// IJetDataItemInfo). Otherwise Activator.CreateInstance throws.
				item = (JetDataItemBase)Activator.CreateInstance(type, SetupContext, itemInfo);
			}
			else
			{
				item = base.CreateJetDataItem(itemInfo);
			}

			return item;
		}

		#endregion IJetDataModel Members

		#endregion Properties

		private Type FindType(string id)
		{
			Type result = null;
			Type type = GetType();
			while (result == null && type != null)
			{
				// Nested item types are looked up by naming convention. The ID "VIRT.MC.Version"
				// maps to "<FullName>+DataItemVIRT_MC_Version". The walk climbs from the runtime
				// type through its base types, so derived models find nested types declared here.
				// Only the executing assembly is searched.
				string typeName = string.Format("{0}+DataItem{1}", type.FullName, id.Replace('.', '_'));
				result = Assembly.GetExecutingAssembly().GetType(typeName);
				type = type.BaseType;
			}

			return result;
		}

		#region Inner Types

		public enum MCClass
		{
			Setup,
			Axis,
			Techno,
			Geo,
		}

		/// <summary>
		/// Infos über ein MC-Object
		/// </summary>
		public class MCObjectInfo
		{
			/// <summary>
			/// Ctor.
			/// </summary>
			public MCObjectInfo(MCClass mcClass, int mcObjectNo)
			{
				MCClass = mcClass;
				ObjectNo = mcObjectNo;
			}

			/// <summary>Art des Objectes.</summary>
			public MCClass MCClass { get; private set; }

			/// <summary>Objektnummer.</summary>
			public int ObjectNo { get; private set; }

			/// <summary>
			/// Returns a hash code for this instance.
			/// </summary>
			/// <returns>
			/// A hash code for this instance, suitable for use in hashing algorithms and data structures like a hash table. 
			/// </returns>
			public override int GetHashCode()
			{
				// For example, Geo (3) with object 7 gives 300007. Object numbers of 100000 or
				// more can collide with the next class, which only affects hashing because Equals
				// compares both fields.
				return (((int)MCClass) * 100000) + ObjectNo;
			}

			/// <summary>
			/// Determines whether the specified <see cref="object" />, is equal to this instance.
			/// </summary>
			/// <param name="obj">The <see cref="object" /> to compare with this instance.</param>
			/// <returns>
			///   <c>true</c> if the specified <see cref="object" /> is equal to this instance; otherwise, <c>false</c>.
			/// </returns>
			public override bool Equals(object obj)
			{
				var otherMCInfo = (obj as MCObjectInfo);
				return otherMCInfo != null && MCClass == otherMCInfo.MCClass && ObjectNo == otherMCInfo.ObjectNo;
			}
		}

		protected sealed class DataItemMC_InitState : JetIntEnumDataItem
		{
			private static readonly Version MC_V1_19_0_48 = new Version(1, 19, 0, 48);

			public DataItemMC_InitState(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
				: base(itemMgr, dataItemInfo)
			{
				UpdateState();
			}

			protected override bool IsConnectable => true;

			protected override void OnConnectionStateChanged(object sender, EventArgs args)
			{
				base.OnConnectionStateChanged(sender, args);
				NotifyValueChanged();
			}

			protected override void UpdateState()
			{
				try
				{
					IJetDataItem<string> mcverValue = GetItem<string>("VIRT.MC.Version");
					Version mcver = mcverValue.Value.ParseVersion();
					IsAvailable = mcver.CompareTo(MC_V1_19_0_48) >= 0;
				}
				catch
				{
					Trace.TraceWarning("Failed to get MC version.");
					IsAvailable = false;
				}
			}

			/// <see cref="JetIntEnumDataItem.Value" />
			public override int Value
			{
				get
				{
					if (IsConnected == false)
					{
						// While disconnected, -1 is returned instead of a stale value.
						return -1;
					}

					return base.Value;
				}
				set
				{
					// Writes from outside are ignored. The value only changes through UpdateState.
					if (Equals(Value, value))
					{
						return;
					}
				}
			}
		}

		protected sealed class DataItemVIRT_MC_HasFaultyObjects : JetDataItem<bool>
		{
			public DataItemVIRT_MC_HasFaultyObjects(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
				: base(itemMgr, dataItemInfo)
			{
				UpdateState();
			}

			protected override bool IsConnectable => true;

			protected override void OnConnectionStateChanged(object sender, EventArgs args)
			{
				base.OnConnectionStateChanged(sender, args);
				NotifyValueChanged();
			}

			#region Overrides of JetDataItem<bool>

			protected override void UpdateState()
			{
				IJetDataItem<int> messageCount = this.GetItem<int>("MC009101");
				// The faulty flag is true when the count item "MC009101" is above zero. Values of
				// zero or less give false. The base setter is used because this class's own setter
				// discards writes.
				base.Value = messageCount.Value > 0;
			}

			/// <see cref="JetDataItem{T}.Value" />
			public override bool Value
			{
				get
				{
					// While disconnected, the flag always reads false.
					return IsConnected && base.Value;
				}
				set
				{
					if (Equals(Value, value))
					{
						return;
					}
				}
			}

			#endregion
		}

		protected sealed class DataItemVIRT_MC_Logger : JetDataItem<int>, IMessageProvider
		{
			private readonly List<MotionMessage> _msgList;

			public DataItemVIRT_MC_Logger(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
				: base(itemMgr, dataItemInfo)
			{
				_msgList = new List<MotionMessage>();
			}

			public void UpdateMessageList(IEnumerable<MotionMessage> msgList)
			{
				_msgList.Clear();
				_msgList.AddRange(msgList);

				// Value holds the message count, so setting it raises a change notification after
				// the list has been replaced.
				Value = _msgList.Count;
			}

			/// <summary>
			/// Returns a copy, so callers cannot change the internal list and the list can be
			/// replaced while they iterate.
			/// </summary>
			public List<MotionMessage> Messages => new List<MotionMessage>(_msgList);
		}

		/// <summary>
		/// Erzeugt bei Bedarf eine 'virtuelle' Version.
		/// Diese Version ist sortierbar. (siehe cref="Version").
		/// </summary>
		protected sealed class DataItemVIRT_MC_Version : JetDataItem<string>
		{
			private string _osVersion = string.Empty;

			/// <summary>Ctor des Items.</summary>
			/// <param name="itemMgr">        Manager aus dem das Item angefordert wurde. </param>
			/// <param name="dataItemInfo"> Definition für ein Element in der Item-Manager. Enthält Adresse und Datentyp. </param>
			public DataItemVIRT_MC_Version(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
				: base(itemMgr, dataItemInfo)
			{
				UpdateState();
			}

			/// <summary>
			/// True wenn eine Verbindung existiert.
			/// </summary>
			protected override bool IsConnectable => true;

			/// <summary>
			/// Event handler. Called by JetDataItem for chained events.
			/// </summary>
			/// <param name="sender"> Source of the event. </param>
			/// <param name="args">   Event information to send to registered event handlers. </param>
			protected override void OnConnectionStateChanged(object sender, EventArgs args)
			{
				base.OnConnectionStateChanged(sender, args);
				NotifyValueChanged();
			}

			/// <summary>
			/// Aktiuelisiert das Item.
			/// Wird von der Basisklasse über OnConnectionStateChanged aufgerufen wenn die Verbindung geöffnet wird.
			/// </summary>
			protected override void UpdateState()
			{
				// The version is refreshed only while online. When offline, the last _osVersion is
				// kept, but Value hides it until a connection exists.
				if (ConnectionState == JetConnectionState.Online)
				{
					string oldVersion = _osVersion;
					Version osVersion = null;
					try
					{
						var mcVersionHigh = GetItem<int>("MC.VersionHigh");
						var mcVersionLow = GetItem<int>("MC.VersionLow");
						int high = mcVersionHigh.Value;
						int low = mcVersionLow.Value;
						var mcVersionInfo = new MCVersionInfo(high, low);
						osVersion = mcVersionInfo.Version;
					}
					catch
					{
						Trace.TraceWarning("Failed to get MC version.");
					}

					_osVersion = osVersion == null ? string.Empty : osVersion.ToString(4);

					// Change events fire only when the version string really changes, which avoids
					// repeated configuration-changed notifications.
					if (!Equals(oldVersion, _osVersion))
					{
						NotifyValueChanged();
					}
				}
			}

			/// <summary>
			/// Gets/Setzt den Inhalt des Items.
			/// </summary>
			public override string Value
			{
				get
				{
					if (IsConnected == false)
					{
						return string.Empty;
					}

					return _osVersion;
				}

				set
				{
					if (Equals(Value, value))
					{
						return;
					}
				}
			}
		}

		#endregion Inner Types

		#region Fields

		private readonly DataItemVIRT_MC_Version _mcVersion;
		private int _mcObjectNo;

		#endregion Fields
	}
}
