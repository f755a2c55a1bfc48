/*
 * Setup data model for a CANopen device: it lists the CANopenObjectInfo items ahead of the base
 * items, and it asks CANopenObjectInfo whether an item is supported or editable. GetAccessors can
 * add a CANopen RPC accessor, but only after Configure has stored a positive device id. It also
 * adds any STX accessor. CreateJetDataItem first returns the config model's own item, then tries a
 * DataItem type nested in the runtime class, and otherwise falls back to the base class.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Solnolia.Common.Hardware;
using Solnolia.Common.Jet32;
using Solnolia.Motion.Data;
using Solnolia.Motion.Setup.Model.DataItems;
using Solnolia.Common.DataTypes;

namespace Solnolia.Motion.Setup.Model
{
	public class CANopenSetupDataModel : SetupDataModelBase
	{
		public CANopenSetupDataModel(IConfigDataModel configDataModel)
			: base(configDataModel)
		{
		}

		public void Configure(IJet32Connection newConnection, IJetModule jetModule, int deviceId)
		{
			// The device id is stored before the base Configure runs; a value of 0 or less means
			// GetAccessors never adds a CANopen accessor.
			DeviceId = deviceId;
			Configure(newConnection, jetModule);
		}

		private int DeviceId { get; set; }

		#region ISetupDataModel

		public override IEnumerable<IJetDataItemInfo> GetDataItemInfos()
		{
			List<IJetDataItemInfo> list = CANopenObjectInfo.Items.ToList();
			list.AddRange(base.GetDataItemInfos());
			return list;
		}

		public override bool IsSupported(IJetDataItemInfo itemInfo)
		{
			return CANopenObjectInfo.IsAvailable(itemInfo.ID, JetModule);
		}

		public override bool IsWriteable(IJetDataItemInfo itemInfo)
		{
			return CANopenObjectInfo.IsEditable(itemInfo, ConnectionState);
		}

		public override string GetUnit(IJetDataItemInfo itemInfo)
		{
			return Units.GetUnit(JetModule, itemInfo);
		}

		#endregion ISetupDataModel

		#region Access Information

		public override IEnumerable<IJet32RemoteAccess> GetAccessors(IJetDataItemInfo itemInfo)
		{
			List<IJet32RemoteAccess> accessList = new List<IJet32RemoteAccess>();

			// CanOpen access
			if (DeviceId > 0 && CANopenObjectInfo.Exists(itemInfo.ID))
			{
				// The item ID must have at least 8 characters, with hex digits in positions 2–7.
				// For example, if those characters read 604100, index is 0x6041 (24641) and
				// subIndex is 0x00.
				int index = int.Parse(itemInfo.ID.Substring(2, 4), NumberStyles.HexNumber, CultureInfo.InvariantCulture);
				int subIndex = int.Parse(itemInfo.ID.Substring(6, 2), NumberStyles.HexNumber, CultureInfo.InvariantCulture);
				int format = CANopenObjectInfo.GetDataType(itemInfo);
				accessList.Add(new Jet32RemoteAccessRpcCANopen(Jet32Connection, DeviceId, index, subIndex, format, true));
			}

			// STX Access
			IJet32RemoteAccess stxAccessor = CreateStxAccessor(itemInfo);
			if (stxAccessor != null)
				accessList.Add(stxAccessor);
			return accessList;
		}

		#endregion Access Information

		#region Dynamic Item Generation

		protected override JetDataItemManager.JetDataItemBase CreateJetDataItem(IJetDataItemInfo itemInfo)
		{
			if (ConfigModel.Exists(itemInfo.ID))
				return (JetDataItemManager.JetDataItemBase)ConfigModel.GetItem(itemInfo.ID);
			
			JetDataItemManager.JetDataItemBase itemBase;
			Type type = FindType(itemInfo.ID);
			if (type != null)
				itemBase = (JetDataItemManager.JetDataItemBase)Activator.CreateInstance(type, SetupContext, itemInfo);
			else
				itemBase = base.CreateJetDataItem(itemInfo);
			return itemBase;
		}

		#region Support

		private Type FindType(string id)
		{
			// The '+' is the CLR separator for nested types, and dots in the ID become
			// underscores. An ID "A.B" therefore looks up "<runtime class full name>+DataItemA_B",
			// searched only in the assembly that holds this code.
			string typeName = string.Format("{0}+DataItem{1}", GetType().FullName, id.Replace('.', '_'));
			return System.Reflection.Assembly.GetExecutingAssembly().GetType(typeName);
		}

		#endregion Support

		#endregion Dynamic Item Generation
	}
}
