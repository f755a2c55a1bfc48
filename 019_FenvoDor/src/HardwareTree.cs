/*
 * Holds one project's hardware configurations and moves them to and from XML. LoadFromXml clears
 * earlier state, reads the version, product version and project name, and builds a
 * HardwareConfiguration for each "Config" element. After each configuration is loaded, its axis
 * module codes are checked and its port station address offsets are computed. Elements it does not
 * recognise go to an unknown-nodes handler, and SaveToXml writes them back after the
 * configurations, so they are kept across a load and save. SaveToXML wraps that output in a
 * "HardwareTreeEx" root and stamps the current version number first.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using Solnolia.Common;
using Solnolia.Common.Hardware;
using Solnolia.Motion;
using FenvoDor.ViewClasses.WPF.PublisherSubscriber;

namespace FenvoDor
{
	[Serializable]
	public class HardwareTree
	{
		public string VersionNr { get; set; }
		/// <summary>
		/// XmlIgnore keeps this out of serialization; it is the version this code writes, while
		/// VersionNr holds whatever was read from the file until SaveToXML overwrites it.
		/// </summary>
		[XmlIgnore] public string CurrentVersionNr { get; set; }
		public string ProductVersion { get; set; }
		public string ProjectName { get; set; }
		[XmlElement(ElementName = "Config")] public List<HardwareConfiguration> ArrConfigurations { get; set; }

		private readonly UnknownNodesHandler _unknownNodesHandler;

		public PubSubCommunications PubSubCommunications { get; set; }

		public static XmlDocument LoadFromFile(string strHardwarePath)
		{
			var doc = new XmlDocument();
			doc.Load(strHardwarePath);
			return doc;
		}

	
		
		public HardwareTree()
		{
			ArrConfigurations	= new List<HardwareConfiguration>();
			_unknownNodesHandler = new UnknownNodesHandler();
			// LoadFromXml changes VersionNr but never this value, so a saved file always carries
			// "37".
			CurrentVersionNr = "37";
		}

		public void SaveToXML(string strXMLFileName)
		{
			// Copying before writing means a file loaded with another VersionNr is written back
			// with the current one.
			VersionNr = CurrentVersionNr;
			System.Xml.XmlTextWriter xmlTextWriter =
				new System.Xml.XmlTextWriter(strXMLFileName, System.Text.Encoding.UTF8);

			xmlTextWriter.Formatting = System.Xml.Formatting.Indented;
			try
			{
				xmlTextWriter.WriteStartDocument();
				xmlTextWriter.WriteStartElement("HardwareTreeEx");
				SaveToXml(xmlTextWriter);
				xmlTextWriter.WriteEndElement();
				xmlTextWriter.WriteEndDocument();
			}
			catch (Exception e)
			{
				throw e;
			}
			finally
			{
				// Runs even when writing throws, so the file is closed, though its content may
				// then be incomplete.
				xmlTextWriter.Flush();
				xmlTextWriter.Close();
			}
		}

		public HardwareConfiguration AddConfiguration(string strName)
		{
			var hwConfig = new HardwareConfiguration(ProjectName) {Name = strName};
			ArrConfigurations.Add(hwConfig);
			return hwConfig;
		}

		public void AddConfiguration(HardwareConfiguration hwConfig)
		{
			ArrConfigurations.Add(hwConfig);
		}

		public void DeleteConfiguration(string strName)
		{
			// Removes only the first configuration with a matching name. The break is needed
			// because the next step of the Where enumeration over the changed list would throw.
			foreach (HardwareConfiguration config in ArrConfigurations.Where(config => config.Name == strName))
			{
				ArrConfigurations.Remove(config);
				break;
			}

			
		}

		// ******************************************************************

		public HardwareConfiguration FindConfiguration(string strName)
		{
			// Returns null when no name matches, and the first match when names repeat.
			return ArrConfigurations.FirstOrDefault(config => config.Name == strName);
		}

		public void LoadFromXml(XmlNode xmlNode)
		{
			// Resetting both makes a second load replace the tree instead of adding to it.
			_unknownNodesHandler.Reset();
			ArrConfigurations.Clear();

			foreach (XmlNode childNode in xmlNode.ChildNodes)
			{
				switch (childNode.Name)
				{
				case "VersionNr":
					VersionNr = childNode.InnerText;
					break;
				case "ProductVersion":
					ProductVersion = childNode.InnerText;
					break;
				case "ProjectName":
					ProjectName = childNode.InnerText;
					break;
				case "Config":
					// The configuration takes ProjectName as it stands now, so a "ProjectName"
					// element placed after a "Config" element does not reach that configuration.
					var config = new HardwareConfiguration(ProjectName);
					config.LoadFromXml(childNode, _unknownNodesHandler);
					AddConfiguration(config);
					CheckAxisModuleCode(config);
					ComputePreviousPortStationAddressOffsets(config);
					break;

				default:
					_unknownNodesHandler.AddNode(this, childNode);
					break;
				}
			}
		}

		private void ComputePreviousPortStationAddressOffsets(HardwareConfiguration hwConfig)
		{
			foreach (HardwareNode node in hwConfig.ArrHardwareNodes)
			{
				node.ComputePreviousPortStationAddressOffsetsAndUids(null);
			}
		}

		private void CheckAxisModuleCode(HardwareConfiguration hardwareConfig)
		{
			// third party axes are not supported in this function
			foreach (var axisData in hardwareConfig.AxesData)
			{
				// EtherCAT and CANopen axes skip the module code check. Among these, an external
				// axis has any slave number other than -1 reset to -1.
				if (axisData.Info.CompatibilityEtherCAT ||
					axisData.Info.CompatibilityCANopen)
				{
					if (axisData.Info.IsExternalAxis && axisData.SlaveNumber != -1)
					{
						// 3P-axis is not allowed to have slavenumber
						axisData.SlaveNumber = -1;
					}
					continue;
				}

				var configurationWrapper = new HardwareConfigurationWrapper(hardwareConfig);
				// Without a controller type no offset can be computed, so the axis is left
				// unchanged.
				if (configurationWrapper.Controller.ControllerType == null) continue;

				int axisHwToOffset = configurationWrapper.Controller.ControllerType.Motion.Formula.AxisHwToOffset(axisData);

				string calcModule = axisHwToOffset.ToString(CultureInfo.InvariantCulture);
				if (string.IsNullOrEmpty(calcModule))
				{
					string strText = "Axis '" + axisData.Name + "': module code calculation failed";
					if (SpecialOptions.DebugX.AxisAddressCheck)
						Trace.WriteLine(strText);
				}
				else if (!Equals(axisData.Module, calcModule))
				{
					string strText = "Axis '" + axisData.Name + "': unexpected module code: " + $"XML={axisData.Module} <-> Calc={calcModule}";

					axisData.UpdateModuleCode(configurationWrapper.Controller.ControllerType);

					if (SpecialOptions.DebugX.AxisAddressCheck)
						Trace.WriteLine(strText);
				}
			}
		}

		public void SaveToXml(XmlTextWriter xmlTextWriter)
		{
			xmlTextWriter.WriteElementString("VersionNr", VersionNr);
			xmlTextWriter.WriteElementString("ProductVersion", ProductVersion);
			xmlTextWriter.WriteElementString("ProjectName", ProjectName);

			foreach (HardwareConfiguration config in ArrConfigurations)
			{
				xmlTextWriter.WriteStartElement("Config");
				config.SaveToXml(xmlTextWriter, _unknownNodesHandler);
				xmlTextWriter.WriteEndElement();
			}

			// write all unknown nodes
			_unknownNodesHandler.AddUnknownNodesToXmlNode(this, xmlTextWriter);
		}
	}

	// ********************************************************************

	public class EventArgsHardwareConfigurationChanged : EventArgs
	{
		public EventArgsHardwareConfigurationChanged(string property, object value, int nodeUID)
		{
			Property = property;
			Value    = value;
			NodeUID  = nodeUID;
		}

		public string Property { get; private set; }
		public object Value    { get; private set; }
		public int NodeUID     { get; private set; }
	}
}
