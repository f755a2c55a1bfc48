/*
 * Builds the tree of modules, register groups and registers that the motion scope wizard offers
 * for recording, using the hardware configuration and the OsciWizardInfo tables. GetModules picks
 * the axes and axis groups to show and wraps each in a MotionModule. Each MotionModule maps its
 * wizard groups to MotionRegisterGroups. For axes, a group keeps only the items that the drive
 * type and firmware version support, and wraps them in MotionRegisters. Each MotionRegister works
 * out at construction its register number, unit label, tooltip text and the key/value pairs used
 * to address it. The module and group sequences are lazy LINQ projections, so each enumeration
 * builds fresh objects.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Solnolia.Common;
using Solnolia.Common.DataTypes;
using Solnolia.Common.Hardware;
using Solnolia.Motion.Data;


namespace Solnolia.Motion.Osci
{
	internal class OsciMotionData
	{
		public class MotionRegister
		{
			private readonly ControllerType controller;
			private readonly IJetModule module;
			/// <summary>
			/// Global node number of the axis, or -1 when the short constructor is used, as it is
			/// for MC items.
			/// </summary>
			private readonly int gnn;
			private readonly OsciWizardInfo.OsciItem osciItem;

			public MotionRegister(ControllerType controller, IJetModule module, OsciWizardInfo.OsciItem osciItem) :
				this(controller, module, -1, osciItem)
			{
			}

			public MotionRegister(ControllerType controller, IJetModule module, int gnn, OsciWizardInfo.OsciItem osciItem)
			{
				this.controller = controller;
				this.module = module;
				this.gnn = gnn;
				this.osciItem = osciItem;
				// CalculateRegisterNo reads controller, module, gnn and ItemInfo, so the fields
				// above must be assigned before this call.
				this.RegisterNo = CalculateRegisterNo();
				Unit = GetUnit(module, osciItem);
				EnumTooltipInfo = CreateEnumTooltipInfo(osciItem);

				var accessParameter = new List<KeyValuePair<string, string>>();
				// Drive parameters are addressed by axis object number and the number after the
				// 7-character prefix; for example "JM1xxx_0042" gives paramID "42", because
				// int.Parse drops leading zeros.
				if (ID.StartsWith("JM1xxx_"))
				{
					var axis = module as IAxis;
					accessParameter.Add(new KeyValuePair<string, string>("type", "Drive"));
					accessParameter.Add(new KeyValuePair<string, string>("deviceID", axis.ObjectNumber.ToString()));
					accessParameter.Add(new KeyValuePair<string, string>("paramID", int.Parse(ID.Substring(7)).ToString()));
				}
				else
				{
					// Every other item is addressed by register number, which is uint.MaxValue
					// when CalculateRegisterNo could not resolve it.
					accessParameter.Add(new KeyValuePair<string, string>("type", "Register"));
					accessParameter.Add(new KeyValuePair<string, string>("registerNo", RegisterNo.ToString()));
				}
				this.AccessParameter = accessParameter.AsReadOnly();
			}

			public string ID
			{
				get { return osciItem.ID; }
			}

			public string Name
			{
				get { return osciItem.Name; }
			}

			public IEnumerable<KeyValuePair<string, string>> AccessParameter { get; private set; }

			public uint RegisterNo { get; private set; }

			public string Unit { get; private set; }

			public string EnumTooltipInfo { get; private set; }


			public IJetDataItemInfo ItemInfo
			{
				get { return osciItem.Info; }
			}

			/// <summary>
			/// Bits are checked first, so an item that has both bits and an enum gets the Bits
			/// label; only plain values get a physical unit.
			/// </summary>
			private static string GetUnit(IJetModule module, OsciWizardInfo.OsciItem osciItem)
			{
				string unit = null;
				if (osciItem.Bits.Any())
				{
					unit = "Integer... (Bits)";
				}
				else if (osciItem.IsEnum)
				{
					unit = "Integer... (Enum)";
				}
				else
				{
					unit = Solnolia.Motion.Data.Units.GetUnit(module, osciItem.Info);
				}
				return unit;
			}

			/// <summary>
			/// Builds one line per bit ("Bit 3 : Name", with trailing '!' removed) or one line per
			/// enum option ("value : ID"); plain values get null.
			/// </summary>
			private static string CreateEnumTooltipInfo(OsciWizardInfo.OsciItem osciItem)
			{
				string tooltipData = null;
				IJetDataItemInfo info = osciItem.Info;
				if (osciItem.Bits.Any())
				{
					StringBuilder sb = new StringBuilder();
					foreach (var bit in osciItem.Bits)
					{
						sb.AppendLine(string.Format("Bit {0} : {1}", bit.Bit, bit.Name.TrimEnd('!')));
					}
					tooltipData = sb.ToString();
				}
				else if (osciItem.IsEnum)
				{
					IJetEnumItem enumItem = info.ValueInfo.EnumItem;
					StringBuilder sb = new StringBuilder();
					foreach (var option in enumItem.Options)
					{
						sb.AppendLine(string.Format("{0} : {1}", option.Value, option.ID));
					}
					tooltipData = sb.ToString();
				}
				return tooltipData;
			}

			/// <summary>
			/// uint.MaxValue means no register. It is kept for drive parameters, which are
			/// addressed by paramID, and for unknown IDs and other module kinds. Drive data items
			/// use the node number on Ethernet axes and the axis itself otherwise.
			/// </summary>
			private uint CalculateRegisterNo()
			{
				uint registerNo = uint.MaxValue;
				if (ItemInfo != null)
				{
					if (module is IAxis)
					{
						var axis = (IAxis)module;
						if (DriveDataItemInfo.Exists(ItemInfo.ID))
						{
							if (axis.IsEthernetAxis)
							{
								registerNo = DriveDataItemInfo.GetRegisterNoGNN(controller, gnn, ItemInfo);
							}
							else
							{
								registerNo = DriveDataItemInfo.GetRegisterNo(controller, axis, ItemInfo);
							}
						}
						else if (DriveParameterInfo.Exists(ItemInfo.ID))
						{
							registerNo = uint.MaxValue;
						}
						else if (MCDataItemInfo.Exists(ItemInfo.ID))
						{
							registerNo = MCDataItemInfo.GetRegisterNo(controller, axis.ObjectNumber, ItemInfo);
						}
					}
					else if (module is IAxisGroup)
					{
						var axisgroup = (IAxisGroup)module;
						registerNo = MCDataItemInfo.GetRegisterNo(controller, axisgroup.ObjectNumber, ItemInfo);
					}
				}

				return registerNo;
			}
		}

		public class MotionRegisterGroup
		{
			/// <summary>
			/// Registers stays null when the module is neither an axis nor an axis group.
			/// </summary>
			public MotionRegisterGroup(ControllerType controller, IJetModule module, int gnn, OsciWizardInfo.OsciItemGroup osciGroup)
			{
				this.osciGroup = osciGroup;
				if (module is IAxis)
				{
					Registers = GetRegisters(controller, (IAxis)module, gnn, osciGroup);
				}
				else if (module is IAxisGroup)
				{
					Registers = GetRegisters(controller, (IAxisGroup)module, osciGroup);
				}
			}

			public string ID
			{
				get { return osciGroup.ID; }
			}

			public string Name
			{
				get { return osciGroup.Name; }
			}

			public IEnumerable<MotionRegister> Registers { get; private set; }

			private readonly OsciWizardInfo.OsciItemGroup osciGroup;


			/// <summary>
			/// Registers come out ordered as drive variables, then drive parameters, then MC
			/// variables, not in the XML order. An item found in more than one table appears once
			/// per table. The MC availability check always uses version 1.0.
			/// </summary>
			private static IEnumerable<MotionRegister> GetRegisters(ControllerType controller, IAxis axis, int gnn, OsciWizardInfo.OsciItemGroup osciGroup)
			{
				var driveType = axis.Info.DriveType;
				var osVersion = GetVersion(axis);
				var mcVersion = new Version(1, 0);
				Func<OsciWizardInfo.OsciItem, bool> isDriveVariable = (i) => DriveDataItemInfo.Exists(i.Info.ID) &&
																			DriveDataItemInfo.IsAvailable(i.Info.ID, driveType, osVersion);
				Func<OsciWizardInfo.OsciItem, bool> isDriveParameter = (i) => DriveParameterInfo.Exists(i.Info.ID) &&
																			   DriveParameterInfo.IsAvailable(i.Info.ID, driveType, osVersion);
				Func<OsciWizardInfo.OsciItem, bool> isMCVariable = (i) => MCDataItemInfo.Exists(i.Info.ID) &&
																		  MCDataItemInfo.IsAvailable(mcVersion, i.Info.ID, driveType, osVersion);
				var regs = new List<MotionRegister>();
				regs.AddRange(osciGroup.Items.Where(isDriveVariable).Select(i => new MotionRegister(controller, axis, gnn, i)));
				regs.AddRange(osciGroup.Items.Where(isDriveParameter).Select(i => new MotionRegister(controller, axis, gnn, i)));
				// MC items use the constructor without a node number, so their gnn is -1.
				regs.AddRange(osciGroup.Items.Where(isMCVariable).Select(i => new MotionRegister(controller, axis, i)));
				return regs.ToList().AsReadOnly();
			}

			/// <summary>
			/// Lowercases the version and trims 'v' from both ends, so "V2.1" becomes "2.1"; an
			/// empty or unparsable version yields 0.0, which the availability checks receive.
			/// </summary>
			private static Version GetVersion(IAxis axis)
			{
				Version version = new Version(0, 0);
				if (!string.IsNullOrEmpty(axis.Version))
				{
					string cleanedVersionStr = axis.Version.ToLowerInvariant().Trim('v');
					if (!Version.TryParse(cleanedVersionStr, out version))
					{
						version = new Version(0, 0);
					}
				}
				return version;
			}

			/// <summary>
			/// Axis-group items are taken without any availability filtering and without a node
			/// number.
			/// </summary>
			private static IEnumerable<MotionRegister> GetRegisters(ControllerType controller, IAxisGroup axisGroup, OsciWizardInfo.OsciItemGroup osciGroup)
			{
				var regs = new List<MotionRegister>();
				regs.AddRange(osciGroup.Items.Select(i => new MotionRegister(controller, axisGroup, i)));
				return regs.ToList().AsReadOnly();
			}
		}

		public class MotionModule
		{
			/// <summary>
			/// Placeholder entry with a resource-string name, an empty type and null Groups.
			/// </summary>
			public static readonly MotionModule NO_MODULE = new MotionModule();

			private MotionModule()
			{
				Name = MotionResources.Strings.GetString(2900);
				Type = String.Empty;
				Groups = null;
			}

			public MotionModule(IHardwareConfiguration hwConfig, IJetModule module)
			{
				Name = module.Name;
				Type = GetObjectType(module);
				var osciInfo = OsciWizardInfo.Get(module);
				// For an axis group the cast yields null; the node number only matters for axis
				// registers.
				var gnn = hwConfig.GetGlobalNodeNumber(module as IAxis);
				// Groups is null when the module family has no wizard entry.
				Groups = osciInfo == null ? null :
						 osciInfo.Groups.Select(g => new MotionRegisterGroup(hwConfig.Controller.ControllerType, module, gnn, g));
			}

			public string Type { get; private set; }

			public string Name { get; private set; }

			public IEnumerable<MotionRegisterGroup> Groups { get; private set; }

			private static string GetObjectType(IJetModule module)
			{
				string type = string.Empty;
				if (module is IAxis)
				{
					type = ((IAxis)module).AxisType;
				}
				else if (module is IAxisGroup)
				{
					type = ((IAxisGroup)module).AxisGroupType;
				}
				return type;
			}

			public override string ToString()
			{
				return Name;
			}
		}

		/// <summary>
		/// When the controller supports GNN registers, every axis passes the first filter;
		/// otherwise Ethernet axes and OEM axes are dropped. Both axes and axis groups must then
		/// have a wizard entry for their module family.
		/// </summary>
		public static IEnumerable<MotionModule> GetModules(IHardwareConfiguration hwConfig)
		{
			bool gnnRegisterSupported = hwConfig.Controller.ControllerType.IsSupported(ControllerFeature.GnnRegister);
			Func<IAxis, bool> lambdaGnnRegAndOemFilter = ax => (gnnRegisterSupported || !ax.IsEthernetAxis && !hwConfig.IsOemAxis(ax.Name));
			var modules = new List<IJetModule>();
			modules.AddRange(hwConfig.GetAxisList().Where(lambdaGnnRegAndOemFilter).Where(OsciWizardInfo.Exists).ToList());
			modules.AddRange(hwConfig.GetAxisGroupList().Where(OsciWizardInfo.Exists).ToList());
			return modules.Select(module => new MotionModule(hwConfig, module));
		}
	}
}
