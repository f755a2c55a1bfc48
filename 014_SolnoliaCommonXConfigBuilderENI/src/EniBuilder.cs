/*
 * Turns an EtherCAT hardware configuration into an ENI file through an intermediate EBI builder
 * configuration. GenerateEni finds the EtherCAT bus master and builds one EBI slave for each
 * physically connected module, plus its subdevices, in station-address order. Each slave gets
 * settings in layers: XML templates, then data derived from the hardware (MDP, EoE, PDO, copy
 * links), then an optional CustomEBIPatch.xml from the ENI directory. The result is saved as
 * ConfigEBI.xml and passed to RunENIBuilderOnEBI, which uses the batch builder when it is
 * available and the in-process builder otherwise. The static constructor loads the embedded engine
 * assemblies and resolves them for the AppDomain.
 */
using Solnolia.Common;
using Solnolia.Common.Hardware;
using EcEniEngine;
using EcEniEngine.Xml;
using EcEniEngine.Xml.Ebi;
using EcEniEngine.Xml.Esi;
using EcResources;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Schema;
using System.Xml.XPath;
using static EcResources.Logger;
using static Solnolia.Common.CompatibilityCheck.EtherCAT;

namespace Solnolia.CommonX.ConfigBuilderENI
{
    public class EniBuilder : MarshalByRefObject
	{
		#region Defaults
		/// <summary>
		/// Has the shape of the Master element that EBIParseMasterSettings and EBIParseMasterDc
		/// read: a CycleTime child and a Dc element. Its Mode, SyncWindowMonitoring and
		/// SystemTime64Bit values match the defaults GenerateEni assigns to the builder device.
		/// </summary>
		private static readonly XElement eniDefaultTemplateMaster = new XElement("Master",
			new XElement("CycleTime", "xxx"),
			new XElement("Dc",
				new XAttribute("Mode", "BusShift"),
				new XAttribute("SyncWindowMonitoring", 0),
				new XAttribute("ContinuousRunTimeMeasuring", 0),
				new XAttribute("SystemTime64Bit", 0)
			)
		);
		/// <summary>
		/// Has the shape of the Slave element that EBIApplySlaveSettings matches against a device
		/// through its PhysAddr attribute.
		/// </summary>
		private static readonly XElement eniDefaultTemplateSlave = new XElement("Slave",
			new XAttribute("PhysAddr", "xxx")
		);

		#endregion

		/// <summary>
		/// Shared by every instance; RunENIBuilderOnEBI checks IsAvailable on each call to choose
		/// between this batch path and the in-process builder.
		/// </summary>
		private static readonly EniBuilderBatch eniBuilderBatch = new EniBuilderBatch();

		/// <summary>
		/// Source of the embedded BuiltinEBITemplates.xml resource that GenerateEni reads when the
		/// ENI directory has no override file.
		/// </summary>
		private static Assembly _resxAssembly;

		/// <summary>
		/// Runs once per AppDomain, so the AssemblyResolve handler below is registered only once,
		/// however many EniBuilder instances are created.
		/// </summary>
		static EniBuilder() {
			LoadEmbeddedDlls();

			_resxAssembly = Assembly.GetExecutingAssembly();
		}

        #region Load embedded assemblies
		/// <summary>
		/// Loads the engine libraries from manifest resources into memory and serves them on
		/// AssemblyResolve, so the engine types referenced in this class can be bound without the
		/// DLLs lying on disk.
		/// </summary>
		private static void LoadEmbeddedDlls() {
			// Resource names are the namespace plus ".Libs.<name>.dll", so moving the class to
			// another namespace requires renaming the embedded resources as well.
			string prefix = typeof(EniBuilder).Namespace;

            string[] dllList = new string[]
            {
                string.Format("{0}.Libs.EcResources.dll", prefix),
                string.Format("{0}.Libs.EcEniEngine.dll", prefix),
            };

            List<Assembly> embeddedDlls = new List<Assembly>();
            foreach (string dll in dllList)
            {
                // A missing resource yields a null stream; reading its Length then throws inside
                // the try, so the failure is traced and the loop moves on to the next DLL.
                using (System.IO.Stream defaultGwDllStream = Assembly.GetExecutingAssembly().GetManifestResourceStream(dll))
                {
                    try
                    {
                        byte[] dllData = new byte[defaultGwDllStream.Length];
                        defaultGwDllStream.Read(dllData, 0, dllData.Length);

                        Assembly assembly = System.Reflection.Assembly.Load(dllData);
                        embeddedDlls.Add(assembly);
                    }
                    catch (Exception ex)
                    {
                        Trace.WriteLine(string.Format("Failed to load embedded assembly '{0}'\n{1}", dll, ex));
                    }
                }
            }

            // The handler answers only requests whose full name equals that of a loaded assembly
            // exactly; for any other request it returns null and the runtime goes on with normal
            // resolution.
            AppDomain.CurrentDomain.AssemblyResolve += (abj, args) =>
            {
                return embeddedDlls.SingleOrDefault((candidate) =>
                {
                    return Equals(candidate.FullName, args.Name);
                });
            };
        }
                #endregion

		#region Construction

		public EniBuilder()
        {
		}
      #endregion

		/// <summary>
		/// Lists the devices described by the ESI files of esiDir (ConfigBuilder.GetDeviceInfo calls
		/// this by reflection); includeEmbeddedEsi adds the ESI files embedded in this library.
		/// </summary>
		public IEnumerable<EtherCATDeviceInfo> GetDeviceInfo(DirectoryInfo esiDir, bool includeEmbeddedEsi)
		{
			// Uses the ESI directory as the temp directory and as the resources directory, with no
			// cache file and no log. The last argument excludes the embedded ESI files unless the
			// caller asks for them.
			var ecIo = new EniBuilderFileIo(esiDir, esiDir.FullName, null, null, false, !includeEmbeddedEsi);
			ecIo.EsiPath = esiDir.FullName + Path.DirectorySeparatorChar;
			var esiManager = new EcEniFile(null, ecIo).EsiManager;
			var devices = new List<EtherCATDeviceInfo>();
			// A null ESI set is treated as empty, so the method then returns an empty list instead
			// of failing.
			foreach (var esiName in ecIo.GetEsiSet() ?? new HashSet<string>())
			{
				foreach (var d in esiManager.ParseEsiFile(esiName, "1033", null, true, null, null).EsiFile.Devices)
				{
					// Only identity, name and type come from each ESI device; the sub-device list
					// is always empty here.
					devices.Add(new EtherCATDeviceInfo(d.VendorId, d.ProductCode, d.RevisionNo, d.Name, d.Type, null, new List<SubDevice>()));
				}
			}
			return devices;
		}

		/// <summary>
		/// Gets the version string of the EcEniEngine.
		/// </summary>
		public string VersionString
        {
            get
            {
                return EcEniEngine.EcEniEngineDefaults.AssemblyVersionString;
            }
        }

		/// <summary>
		/// Generate the ENI file for the given ECAT configuration and write it to the given file.
		/// </summary>
		/// <param name="hardwareConfig"></param>
		public void GenerateEni(Solnolia.Common.Hardware.IHardwareConfiguration hardwareConfig, FileInfo filename, Action<TraceLevel, string> msgHandler)
		{
			// Stays null when creating the temp directory fails, and the finally block uses that
			// to decide whether there is anything to delete.
			DirectoryInfo ecTmpDir = null;
			try
			{
				// use temp directory for esi cache and log
				ecTmpDir = Solnolia.Common.IOUtilities.CreateTempDir(Solnolia.Common.ApplicationInfo.ApplicationName + "_tmp\\");

				// Errors raised while generating go to the global logger rather than to
				// msgHandler; only a failure to create the temp directory reaches the caller's
				// handler.
				try
				{
					GenerateEni(hardwareConfig, filename, msgHandler, ecTmpDir);
				}
				catch (Exception ex)
				{
					Logger.LogManager.GlobalLogger.LogMsg(LogLevel.EError, "Failed to create ConfigENI.xml: " + ex);
				}
			}
			catch (Exception ex)
			{
				msgHandler(TraceLevel.Error, "Failed to create temporary directory: " + ex);
			}
			finally
			{
				if (ecTmpDir != null)
				{
					// Removes the ESI cache and everything else in the temp directory, whether
					// generation succeeded or not.
					Solnolia.Common.IOUtilities.TryDelete(ecTmpDir, recursive: true);
				}
			}
		}

        /// <summary>
        /// Converts an EBI file into the ENI file. Both paths report through the messageHandler
        /// field, so GenerateEni must have set that field before this is called.
        /// </summary>
        private void RunENIBuilderOnEBI(FileInfo fiEBI, FileInfo fiENI)
		{
			// When the batch builder is present, it does the whole EBI-to-ENI conversion and the
			// in-process engine is bypassed.
			if (eniBuilderBatch.IsAvailable) {
				eniBuilderBatch.GenerateEni(fiEBI, fiENI, messageHandler);
				return;
			}

			Logger.LogManager.GlobalLogger.LogMsg(LogLevel.EInfo, "Running ENIBuilder on " + fiEBI.FullName);

			EcEniEngine.Xml.Ebi.EcEniBuilderConfig builderConfig = new EcEniEngine.Xml.Ebi.EcEniBuilderConfig();
			// The fallback path needs valvoviaEniBuilder to be initialised already, so this method
			// may only run after Init in GenerateEni.
			if (!builderConfig.LoadConfiguration(fiEBI.FullName, false))
			{
				// A parse failure is reported and ends the method without producing an ENI file.
				messageHandler(TraceLevel.Error, "Failed to parse " + fiEBI.FullName);
				return;
			}

			valvoviaEniBuilder.GenerateEni(builderConfig, false);
		}

		// This function tries to find duplicate entries of the firmwares ESI files
		private void CheckEsiFiles(string esiPath, Action<TraceLevel,string> msgHandler)
		{
			if (!Directory.Exists(esiPath))
				return;

			Dictionary<Tuple<uint,uint,uint>, EsiEntry> dict = new Dictionary<Tuple<uint, uint, uint>, EsiEntry>();

			try
			{
				// File order comes from the file system, so which of two conflicting files counts
				// as the first is not fixed.
				string[] esiFiles = Directory.EnumerateFiles(esiPath, "*.xml").ToArray();
				foreach(var esiFile in esiFiles)
				{
	                XmlDocument esiXml = new XmlDocument();
	                esiXml.Load(esiFile);

					if (esiXml.DocumentElement == null || esiXml.DocumentElement.Name == "EtherCATInfo")
					{
						uint vendorId = 0;

						// A file with no Vendor/Id keys its devices with vendor 0.
						XmlNode vendorIdNode = esiXml.SelectSingleNode("EtherCATInfo/Vendor/Id");
						if( vendorIdNode != null)
							vendorId = EcEniEngine.EcXmlUtility.ParseHexInt(vendorIdNode.InnerText);

						XmlNodeList deviceTypes = esiXml.SelectNodes("EtherCATInfo/Descriptions/Devices/Device/Type");
						if( deviceTypes != null )
						{
							foreach( XmlNode deviceType in deviceTypes)
							{
								// Device Type nodes that lack ProductCode or RevisionNo do not
								// take part in the check.
								if(deviceType.Attributes != null && deviceType.Attributes["ProductCode"] != null && deviceType.Attributes["RevisionNo"] != null)
								{
									uint productCode = EcEniEngine.EcXmlUtility.ParseHexInt(deviceType.Attributes["ProductCode"].InnerText);
									uint revisionNo = EcEniEngine.EcXmlUtility.ParseHexInt(deviceType.Attributes["RevisionNo"].InnerText);

									EsiEntry esiEntry = new EsiEntry { VendorID = vendorId, ProductCode = productCode, RevisionNo = revisionNo, EsiFile = Path.GetFileName(esiFile) };
									EsiEntry conflictingEntry;
									// The first file that names a triple keeps it; each later file
									// naming the same triple logs an error that names both files
									// and leaves the dictionary unchanged.
									if (dict.TryGetValue(new Tuple<uint, uint, uint>(vendorId,productCode,revisionNo),out conflictingEntry))
									{
										// Found a duplicate
										string errorMsg = "The same device is contained in the following ESI files" + Environment.NewLine + conflictingEntry.EsiFile + Environment.NewLine + esiEntry.EsiFile;
										Logger.LogManager.GlobalLogger.LogMsg(LogLevel.EError, errorMsg);
									}
									else
									{
										dict.Add(new Tuple<uint, uint, uint>(vendorId,productCode,revisionNo), esiEntry);
									}
								}
							}
						}
					}
				}
			}
			catch(Exception ex)
			{
				// Any exception, for example malformed XML in one file, stops the whole scan, and
				// only what was checked up to that point has been reported.
				Console.WriteLine(ex);
			}
		}

		/// <summary>
		/// One device identity together with the name of the ESI file that first declared it.
		/// </summary>
		private class EsiEntry
		{
			public uint VendorID { get; set; }
			public uint ProductCode { get; set; }
			public uint RevisionNo { get; set; }
			public string EsiFile { get; set; }
		}

		/// <summary>
		/// Set at the start of the private GenerateEni and then used by the EBI parsers, the log
		/// helpers and RunENIBuilderOnEBI; it keeps its value between calls on the same instance.
		/// </summary>
		private System.Action<TraceLevel, String> messageHandler;

		/// <summary>
		/// Taken from ValvoviaEniBuilder.Instance and initialised in GenerateEni before
		/// RunENIBuilderOnEBI can use it.
		/// </summary>
		private ValvoviaEniBuilder valvoviaEniBuilder;

		#region Generate ENI

		/// <summary>
		/// Runs the full build for one hardware configuration, in this order: engine setup, the
		/// CustomEBI.xml check, the ESI duplicate check, loading the patch and templates, building
		/// the slaves, saving the EBI, logging the ESI files, then running the builder.
		/// </summary>
		private void GenerateEni(Solnolia.Common.Hardware.IHardwareConfiguration hardwareConfig, FileInfo fiENI, Action<TraceLevel, string> msgHandler, DirectoryInfo ecTmpDir)
		{
			// Must come first, because every later helper reports errors through this field.
			messageHandler = msgHandler;

			// The log, resource and custom XML files are all resolved relative to the directory of
			// the target ENI file.
			DirectoryInfo eniDir = fiENI.Directory;
			string tempLogDirectory = Path.Combine(eniDir.FullName, "Temp");
			string tempResourcesDirectory = Path.Combine(eniDir.FullName, "Resources");
			string logFileName = Path.Combine(tempLogDirectory, "EniBuilder.log");

			int cycleTime = Solnolia.Common.Hardware.HardwareConfigurationUtilities.GetCycleTime(hardwareConfig);
			IMainController mc = hardwareConfig.MainController;

			// SingleOrDefault throws if more than one EtherCAT master exists. With none, the
			// method returns and no EBI or ENI file is written.
			IBusMaster ecMaster = mc.BusMasters?.SingleOrDefault(bm => bm.Type == BusType.EtherCAT);
			if (ecMaster == null)
				return;

			// enable valvovia config file indent for debugging purposes
			EcEniEngineDefaults.IndentXmlFiles = true;

			// Disable Crc32 validation for ESI files (e.g. for development)
			EcEniEngineDefaults.DisableCrc32Validation = Solnolia.Common.SpecialOptions.Eval.DisableESICrc32Validation;

			// valvovia uses esi xmls for building the ENI
			string esicache = Path.Combine(ecTmpDir.FullName, "ESICache.xml");

			EcResources.EcResFileIo.SetInstallDir(@"C:\Temp\");

			/////////////////////////////////////////////////////////////////////////////
			// valvovia initialization
			bool legacyPdoConfig = RequiresLegacyPdoConfig(mc);
          
			// valvovia EniFile functions use EcEniEngineDefaults.OpenFileStream() for accessing files
			// For this to work, you have to set the IoUtilities class once!
			// the given io class is used by the global EniFileUtility functions and is given to new EniFile objects,
			// unless overriden by function parameters (not used in this example)
			IEcEniFileIo ecIo = new EniBuilderFileIo(ecTmpDir, tempResourcesDirectory, esicache, logFileName, legacyPdoConfig, Solnolia.Common.SpecialOptions.Eval.IgnoreEmbeddedEsi);

			// Get the instance of the valvovia eni buider
			valvoviaEniBuilder = ValvoviaEniBuilder.Instance;

			// create error handler
			EcEniFile.IErrorHandler eniEngineErrorHandler = new EniEngineNotificationRouter();

			// setup ecmaster object with all the default values
			valvoviaEniBuilder.Init(ecIo, eniEngineErrorHandler, msgHandler);
           
			// have to call this manually, as we are not using the EcEniEngineConfiguration class ...
			valvoviaEniBuilder.LoadEsiCache();

			///////////////////////////////////////////////////////////////////////////////
			// custom EBI shortcut
			FileInfo fiCustomEBI = new FileInfo(Path.Combine(eniDir.FullName, "CustomEBI.xml"));
			// With CustomEBI.xml present, the hardware configuration is not used at all; that file
			// is converted as it stands.
			if (fiCustomEBI.Exists)
			{
				RunENIBuilderOnEBI(fiCustomEBI, fiENI);
				return;
			}

			// warn about duplicate esi files
			CheckEsiFiles(Path.Combine(tempResourcesDirectory, "EtherCAT"), msgHandler);

			///////////////////////////////////////////////////////////////////////////////
			// custom patch?
			string customEbiPatchPath = Path.Combine(eniDir.FullName, "CustomEBIPatch.xml");

			XmlDocument customEbiPatch = null;
			// The patch is optional; when it is absent, customEbiPatch stays null and every later
			// patch step is skipped.
			if (System.IO.File.Exists(customEbiPatchPath))
			{
				var xmlReaderSettings = new XmlReaderSettings();
				xmlReaderSettings.ValidationType = ValidationType.Schema;
				xmlReaderSettings.ValidationFlags = XmlSchemaValidationFlags.ReportValidationWarnings;
				xmlReaderSettings.IgnoreWhitespace = true;
				xmlReaderSettings.IgnoreComments = true;

				customEbiPatch = new XmlDocument();
				customEbiPatch.Load(customEbiPatchPath);

				Logger.LogManager.GlobalLogger.LogMsg(LogLevel.EInfo, "Using custom settings from " + customEbiPatchPath);
			}

			string builtinEBITemplatePath = typeof(EniBuilder).Namespace + ".BuiltinEBITemplates.xml";

			// Load custom EBI template from our resource folder
			XmlDocument builtinEbiTemplates = null;

			string customBuiltinEBITemplatePath = Path.Combine(eniDir.FullName, "BuiltinEBITemplates.xml");
			// A BuiltinEBITemplates.xml next to the ENI file takes precedence over the embedded
			// resource. If neither exists, builtinEbiTemplates stays null.
			if(File.Exists(customBuiltinEBITemplatePath))
			{
				builtinEbiTemplates = new XmlDocument();
				builtinEbiTemplates.Load(customBuiltinEBITemplatePath);
			}
			else
			{
				using (Stream builtinEbiTemplatesStream = _resxAssembly.GetManifestResourceStream(builtinEBITemplatePath))
				{
					if (builtinEbiTemplatesStream != null)
					{
						// Parse and validate the XML data
						var xmlReaderSettings = new XmlReaderSettings();
						xmlReaderSettings.ValidationType = ValidationType.Schema;
						xmlReaderSettings.ValidationFlags = XmlSchemaValidationFlags.ReportValidationWarnings;
						xmlReaderSettings.IgnoreWhitespace = true;
						xmlReaderSettings.IgnoreComments = true;

						builtinEbiTemplates = new XmlDocument();
						builtinEbiTemplates.Load(builtinEbiTemplatesStream);
					}
				}
			}


			/////////////////////////////////////////////////////////////////////////////
			// Parse settings from CustomEBIPatch.xml before generating it!
			EcEniBuilderConfig builderConfig = new EcEniBuilderConfig();
			// These values are the device defaults; EBIParseMasterSettings may override the name
			// and cycle time and replace the whole DC block with the patch's values.
			builderConfig.EniFileName = fiENI.FullName;
			builderConfig.Device.CycleTimeUs = (uint)cycleTime;
			builderConfig.Device.DcInfo.DcMode = "BusShift";
			builderConfig.Device.DcInfo.SyncWindowMonitoring = false;
			builderConfig.Device.DcInfo.SystemTime64Bit = false;
			builderConfig.Device.Name = "Network";

			if (customEbiPatch != null)
			{
				// A failure here is reported, but the build still goes on with the settings parsed
				// so far.
				if (!EBIParseMasterSettings(customEbiPatch, builderConfig.Device))
				{
					messageHandler(TraceLevel.Error, string.Format("Failed to parse CustomEBIPatch.xml MainDevice settings."));
				}
			}

			// Parse BusSlaves
			List<IEtherCatSlave> ecSlaves = ecMaster.Slaves.OfType<IEtherCATModule>().Where(s => s.IsPhysicallyConnected).Select(EtherCatSlave.Create).ToList();
			// Sorting uses EtherCatSlave.CompareTo, which orders by physical address. The
			// prevBusSlave chaining below depends on this order.
			ecSlaves.Sort();

			uint ebiSlaveCnt = 0;
         
			IEtherCatSlave prevBusSlave = null;
			foreach (IEtherCatSlave busSlave in ecSlaves)
			{
				EcEbiSlave ebiSlave = new EcEbiSlave();
				ebiSlave.VendorId = busSlave.VendorID;
				ebiSlave.ProductCode = busSlave.ProductCode;
				ebiSlave.RevisionNo = busSlave.RevisionNo;
				ebiSlave.StationAddress = busSlave.PhysicalAddress;
				ebiSlave.Name = busSlave.Name;

				// Templates go on first and without Info messages, so everything applied later for
				// this slave can override or extend them.
				EBIApplySlaveSettings(builtinEBITemplatePath, builtinEbiTemplates, ebiSlave, false);

				// Set PreviousPort for older firmwares that don't autodetect the correct connector pin
				if (!string.IsNullOrEmpty(busSlave.EtherCATConfig.PreviousPort))
				{
					ebiSlave.PreviousPort = new EcEbiSlave.SlavePreviousPort();
					ebiSlave.PreviousPort.PhysAddr = (uint)(busSlave.EtherCATConfig.PreviousPortStationAddr + 999);
					ebiSlave.PreviousPort.Port = busSlave.EtherCATConfig.PreviousPort;
				}
				else if(prevBusSlave != null)
				{
					ebiSlave.PreviousPort = new EcEbiSlave.SlavePreviousPort();
					ebiSlave.PreviousPort.PhysAddr = prevBusSlave.PhysicalAddress;
					ebiSlave.PreviousPort.Port = "B";
				}



				// Both helpers add to the slave's lists and dictionaries. The patch is applied
				// afterwards, so its entries come after the ones produced here.
				ProcessMdpSettingsEBI(busSlave, ebiSlave, messageHandler);
				ProcessEoeSettingsEBI(busSlave, ebiSlave, messageHandler);

				// Workaround für Devices mit zu kurzen Wartezeiten in Safe-OP
				// von Kunden wurde ein Beckhoff EL1004 eingesetzt (Vendor Id 0xB3, Product Code 0x989CB0)
				// From the ESI file:	<Dc>
				//							<OpMode>
				//								<Name>DC_Synchron</Name>
				//								<Desc>DC Synchronous</Desc>
				//								<AssignActivate>#x300</AssignActivate>
				//								<CycTimeSync0 Factor="1">0</CycTimeSync0>
				//								<ShiftTimeSync0>0</ShiftTimeSync0>
				//							</OpMode>
				//							<OpMode>
				//								<Name>DC_not_synchron</Name>
				//								<Desc>DC not synchron</Desc>
				//								<AssignActivate>#x0</AssignActivate>
				//								<CycTimeSync0 Factor="0">0</CycTimeSync0>
				//								<ShiftTimeSync0>0</ShiftTimeSync0>
				//							</OpMode>
				//						</Dc>
				// default name is "Synchron"

				// With Beckhoff firmware version 5 this hack is not needed anymore, as we can set SafeOPToOPTimeout to 0
				// DC mode is also not needed any more.
				if (busSlave.EtherCATConfig.VendorID == 0xB3 && busSlave.EtherCATConfig.ProductCode == 0x989CB0)
				{
					// The template may already have created DcInfo; if it has not, one is created
					// so the operation mode can be set. SyncMode true gives "DC", false gives
					// "Synchron".
					if(ebiSlave.DcInfo == null)
						ebiSlave.DcInfo = new EcEbiSlave.SlaveDcInfo();

					ebiSlave.DcInfo.OperationMode = (busSlave.EtherCATConfig.SyncMode ? "DC" : "Synchron");
				}

				if (customEbiPatch != null)
				{
					// The patch is applied after the hardware-derived settings and with verbose
					// output, so each match is reported as an Info message.
					EBIApplySlaveSettings(customEbiPatchPath, customEbiPatch, ebiSlave, true);
				}

				// Only generic devices get PDO exclusions built from their own PDO lists.
				if (busSlave.EtherCATConfig.IsGenericDevice)
				{
					ProcessPdoConfigurationEBI(busSlave, ebiSlave, messageHandler);
				}

				// For each ECAT device copy input to output the safety axis module does not send statusword or actual position
				EBIApplyCopyLinks(busSlave, ebiSlave);

				// add the slave
				builderConfig.Slaves.Add(ebiSlave);
				ebiSlaveCnt++;

				// Only main slaves become prevBusSlave. The next main slave therefore chains to
				// this slave on port B, not to its last subdevice.
				prevBusSlave = busSlave;

				// Add potential subdevice generated into list
				uint subDevicePhysAddr = busSlave.PhysicalAddress + 1;
				uint subDevIter2 = 0;
				foreach (IEtherCATSubDevice ecSubDevice in busSlave.EtherCATConfig.ECSubDevices)
				{
					EcEbiSlave ebiSubDevice = new EcEbiSlave();

					// Subdevices take the parent's vendor id but their own product code and
					// revision.
					ebiSubDevice.VendorId = busSlave.VendorID;
					ebiSubDevice.ProductCode = ecSubDevice.ProductCode;
					ebiSubDevice.RevisionNo = ecSubDevice.RevisionNo;
					ebiSubDevice.StationAddress = subDevicePhysAddr++;
					ebiSubDevice.Name = busSlave.Name + " (SubDevice #" + (subDevIter2++).ToString() + ")";

					EBIApplySlaveSettings(builtinEBITemplatePath, builtinEbiTemplates, ebiSubDevice, false);

					ebiSubDevice.PreviousPort = new EcEbiSlave.SlavePreviousPort();
					// Each subdevice hangs off port C of the address just below its own, so the
					// first one hangs off the parent and each later one off the subdevice before
					// it.
					ebiSubDevice.PreviousPort.PhysAddr = ebiSubDevice.StationAddress - 1;
					ebiSubDevice.PreviousPort.Port = "C";

					if (customEbiPatch != null)
					{
						EBIApplySlaveSettings(customEbiPatchPath, customEbiPatch, ebiSubDevice, true);
					}

					// add the subdevice
					builderConfig.Slaves.Add(ebiSubDevice);
					ebiSlaveCnt++;
				}
			}

			/////////////////////////////////////////////////////////////////////////
			// save config ebi for later usage in case of exceptions
			FileInfo fiEBI = new FileInfo(Path.Combine(eniDir.FullName, "ConfigEBI.xml"));
			// The EBI is written before the builder runs, so it stays on disk for diagnosis even
			// if the build fails.
			builderConfig.SaveConfiguration(fiEBI.FullName);
			messageHandler(TraceLevel.Info, fiEBI.FullName + " written.");

			// Print current ConfigEBI in logfile
			using (StreamReader sr = File.OpenText(fiEBI.FullName))
			{
				LogManager.GlobalLogger.LogMsg(LogLevel.EDebug, "--------------------------------------------------------------------");
				LogManager.GlobalLogger.LogMsg(LogLevel.EDebug, "Contents of " + fiEBI.FullName + ":");

				string s = String.Empty;
				// The saved EBI is copied line by line into the debug log.
				while ((s = sr.ReadLine()) != null)
				{
					LogManager.GlobalLogger.LogMsg(LogLevel.EDebug, s);
				}
				LogManager.GlobalLogger.LogMsg(LogLevel.EDebug, "--------------------------------------------------------------------");
			}

			HashSet<string> esiSet = valvoviaEniBuilder.EniFile.EsiManager.IoManager.GetEsiSet();
			if (esiSet != null)
			{
				foreach (var x in esiSet)
				{
					LogManager.GlobalLogger.LogMsg(LogLevel.EDebug, "ESI: " + x);

					// Each ESI stream is hashed and then released before the file is parsed, so
					// the parse step opens the file on its own.
					Stream eCatmgrStream = valvoviaEniBuilder.EniFile.EsiManager.IoManager.GetReadEsiStream(x);
					if (eCatmgrStream != null)
					{
						string checkSum = ComputeMd5Sum(eCatmgrStream);
						LogManager.GlobalLogger.LogMsg(LogLevel.EDebug, "ESI:    md5: " + checkSum);

						valvoviaEniBuilder.EniFile.EsiManager.IoManager.ReleaseStream(eCatmgrStream);

						try
						{
							EcEsiFile esiFile = valvoviaEniBuilder.EniFile.EsiManager.ParseEsiFile(x, "1033", null, true, null, null);

							LogManager.GlobalLogger.LogMsg(LogLevel.EDebug, string.Format("ESI:    FileVersion: {0}", esiFile.EsiFile.Vendor.FileVersion));
							LogManager.GlobalLogger.LogMsg(LogLevel.EDebug, string.Format("ESI:    Vendor: {0} (0x{1:x})", esiFile.EsiFile.Vendor.Name, esiFile.EsiFile.Vendor.Id));

							foreach (var y in esiFile.EsiFile.Devices)
							{
								LogManager.GlobalLogger.LogMsg(LogLevel.EDebug, string.Format("ESI:    Device: ProductCode=0x{0:x} RevisionNo={1} Name={2}", y.ProductCode, y.RevisionNo, y.Name));
							}
						}
						catch (Exception ex)
						{
							Logger.LogManager.GlobalLogger.LogDebug(string.Format("exception in ParseEsiFile('{0}'): {1}", x, ex));
						}
					}

				}
			}


			RunENIBuilderOnEBI(fiEBI, fiENI);
			// Called only after the builder has run on this path.
			valvoviaEniBuilder.Exit();
		}

		/// <summary>
		/// Returns the MD5 of the stream as 32 lowercase hex characters, or null for a null stream.
		/// The stream is rewound first when it can seek, so earlier reads do not change the result.
		/// </summary>
		private string ComputeMd5Sum(Stream stream)
		{
			if (stream == null)
				return null;

			if (stream.CanSeek)
				stream.Seek(0, SeekOrigin.Begin);

			using (var md5 = MD5.Create())
			{
				var hash = md5.ComputeHash(stream);
				var builder = new StringBuilder();
				for (int i = 0; i < hash.Length; i++)
					builder.Append(hash[i].ToString("x2"));
				return builder.ToString();
			}
		}
		#endregion


		/// <summary>
		/// CopyLinks coming from templates or the patch act as a pattern. If DataToAdd is null or
		/// empty, the method returns at once. Otherwise the pattern entries are copied once per
		/// safety axis connection with PhysAddr replaced, and the copies replace the pattern list.
		/// </summary>
		private void EBIApplyCopyLinks(IEtherCatSlave etherCatSlave, EcEbiSlave ebiSlave)
		{
			// Copy Links specified in/overwritten by the ENI?
			if (ebiSlave.CopyLinks.DataToAdd == null || ebiSlave.CopyLinks.DataToAdd.Count == 0)
				return;

			// Expands the CopyLink pattern. Two pattern entries and SafetyAxesConnections {3, 5}
			// give four entries with PhysAddr "3", "3", "5", "5". With no connections, DataToAdd
			// becomes empty.
			List<Dictionary<string, string>> copyLinks = new List<Dictionary<string, string>>();
			// Add copy links specified in the Hardwareconfiguration
			foreach (int ecSlaveNr in etherCatSlave.SafetyAxesConnections)
			{
				foreach (Dictionary<string, string> originalDict in ebiSlave.CopyLinks.DataToAdd)
				{
					Dictionary<string, string> dict = new Dictionary<string, string>();
					foreach (var kv in originalDict)
					{
						if (kv.Key == "PhysAddr")
						{
							// Only PhysAddr is replaced; every other key of the pattern entry is
							// copied unchanged. DataToEdit and DataToRemove are left as they were.
							dict.Add(kv.Key, ecSlaveNr.ToString());
						}
						else
						{
							dict.Add(kv.Key, kv.Value);
						}
					}

					copyLinks.Add(dict);
				}
			}
			ebiSlave.CopyLinks.DataToAdd = copyLinks;
		}

		#region Custom PDO configuration for EL5042

		/// <summary>
		/// Adjusts the ExcludePdos lists from the PDO flags. An active PDO with no sync manager is
		/// put on the remove list, so it is taken off the exclusions. An inactive PDO that has a
		/// sync manager is put on the add list, so it is excluded.
		/// </summary>
		private static void ApplyActivePDOs(IEtherCATConfiguration cfg, EcEbiSlave ebiSlave, uint mdpSlotNr)
		{
			List<IEtherCATPDO> allPDOs = new List<IEtherCATPDO>();
			allPDOs.AddRange(cfg.RxPdo);
			allPDOs.AddRange(cfg.TxPdo);

			foreach (IEtherCATPDO pdo in allPDOs)
			{
				if(string.IsNullOrEmpty(pdo.Sm) && pdo.Active)
				{
					Dictionary<string, string> data = new Dictionary<string, string>();
					// The index is written in the engine's hex notation; for example, index 0x1A00
					// becomes "#x1a00".
					data.Add("Index", string.Format("#x{0:x}", pdo.Index));

					// Slot 0 stands for the device's own PDOs, so no SlotNr key is written; module
					// PDOs carry their slot number, starting at 1.
					if (mdpSlotNr > 0)
						data.Add("SlotNr", string.Format("{0:d}", mdpSlotNr));

					ebiSlave.ExcludePdos.DataToRemove.Add(data);

				}
				else if (!string.IsNullOrEmpty(pdo.Sm) && !pdo.Active)
				{
					Dictionary<string, string> data = new Dictionary<string, string>();
					data.Add("Index", string.Format("#x{0:x}", pdo.Index));

					if (mdpSlotNr > 0)
						data.Add("SlotNr", string.Format("{0:d}", mdpSlotNr));

					ebiSlave.ExcludePdos.DataToAdd.Add(data);
				}
			}
		}


		private static void ProcessPdoConfigurationEBI(IEtherCatSlave busSlave, EcEbiSlave ebiSlave, Action<TraceLevel, string> messageHandler)
		{
			// Disable all inactive Tx and Rx Pdos that are not part of a sync manager
			ApplyActivePDOs(busSlave.EtherCATConfig, ebiSlave, 0);

			// Module configurations get slots 1, 2 and so on in list order, which matches the slot
			// numbering ProcessMdpSettingsEBI uses.
			if (busSlave.IsMdp)
			{
				uint mdpSlotNr = 1;
				foreach (IEtherCATConfiguration ecConfig in busSlave.ModuleEtherCATConfigs)
				{
					uint slotNr = mdpSlotNr++;
					ApplyActivePDOs(ecConfig, ebiSlave, slotNr);
				}
			}
		}
		#endregion

		#region Custom MDP configuration
		/// <summary>
		/// Adds an MDP entry for each module with a nonzero ident. Zero idents are skipped but still
		/// use up a slot number, so slots follow module positions: idents {5, 0, 7} give slots 1 and 3.
		/// </summary>
		private static void ProcessMdpSettingsEBI(IEtherCatSlave busSlave, EcEbiSlave slave, Action<TraceLevel, string> messageHandler)
		{
			List<uint> modulIdents = new List<uint>();

			// A non-MDP slave leaves the list empty, so nothing is added.
			if (busSlave != null && busSlave.IsMdp)
				modulIdents.AddRange(busSlave.ModuleEtherCATConfigs.Select(m => m.ModuleIdent));

			int slotNr = 1;
			foreach (uint moduleIdent in modulIdents)
			{
				int curSlot = slotNr++;
				if (moduleIdent != 0)
				{

					// Slot  1 == position 1 == moduleIdent aus slot1 == busSlave.EtherCATConfig.Slots[0]
					IEtherCATSlot ethCatSlot = busSlave.EtherCATConfig.Slots.Count > (curSlot - 1) ? busSlave.EtherCATConfig.Slots[curSlot-1] : null;
					// When the slot's default ident is nonzero, a Remove for that slot comes
					// before the Add, so the configured module replaces the default one instead of
					// being added next to it. For example, ident 0x1234 in slot 2 gives SlotNr
					// "2", ModuleIdent "#x1234".
					if (ethCatSlot != null && ethCatSlot.ModuleIdentDefault != 0)
					{
						Dictionary<string, string> removeSettings = new Dictionary<string, string>();
						removeSettings.Add("SlotNr", string.Format("{0}", curSlot));
						slave.Mdp.DataToRemove.Add(removeSettings);
					}

					Dictionary<string, string> addSettings = new Dictionary<string, string>();
					addSettings.Add("SlotNr", string.Format("{0}", curSlot));
					addSettings.Add("ModuleIdent", string.Format("#x{0:x}", moduleIdent));
					addSettings.Add("Name", string.Format("Module {0} ", curSlot));

					slave.Mdp.DataToAdd.Add(addSettings);
				}
			}
		}

		/// <summary>
		/// Writes the module's EoE settings into the slave's Eoe dictionary as strings, with
		/// booleans as "True" or "False". A CustomEBIPatch EoE block applied later overwrites the
		/// values key by key.
		/// </summary>
		private static void ProcessEoeSettingsEBI(IEtherCatSlave busSlave, EcEbiSlave ebiSlave, Action<TraceLevel, string> messageHandler)
		{
			if (busSlave.EtherCATConfig == null || busSlave.EtherCATConfig.EoE == null)
				return;

			IEoEConfiguration eoeConfig = busSlave.EtherCATConfig.EoE;

			ebiSlave.Eoe.Add("Enable", eoeConfig.Enable ? "True" : "False");
			// A missing MAC or one without address bytes lets the engine choose the address
			// ("Auto").
			if (eoeConfig.VirtualMacAddress == null || eoeConfig.VirtualMacAddress.GetAddressBytes().Length == 0)
				ebiSlave.Eoe.Add("VirtualMacAddress", "Auto");
			else
				ebiSlave.Eoe.Add("VirtualMacAddress", EcEniSlaveEoe.MacAddressToString(eoeConfig.VirtualMacAddress.GetAddressBytes()));
			ebiSlave.Eoe.Add("TimeStampRequested", eoeConfig.TimeStampRequested ? "True" : "False");
			ebiSlave.Eoe.Add("PortMode", eoeConfig.PortMode ? "True" : "False");

			// Always set, so the IP values below are applied. Values that are null, and an empty
			// DNS name, are simply left out.
			ebiSlave.Eoe.Add("OverwriteIpSettings", "True");

			if (eoeConfig.IpAddress != null)
				ebiSlave.Eoe.Add("IpAddress", eoeConfig.IpAddress.ToString());
			if (eoeConfig.SubnetMask != null)
				ebiSlave.Eoe.Add("SubnetMask", eoeConfig.SubnetMask.ToString());
			if (eoeConfig.DefaultGateway != null)
				ebiSlave.Eoe.Add("DefaultGateway", eoeConfig.DefaultGateway.ToString());
			if (eoeConfig.DnsServer != null)
				ebiSlave.Eoe.Add("DnsServer", eoeConfig.DnsServer.ToString());
			if (!String.IsNullOrEmpty(eoeConfig.DnsName))
				ebiSlave.Eoe.Add("DnsName", eoeConfig.DnsName);
		}
		#endregion

		// The GenerateEni() parsers are located here to make them available for the tools ...
		#region Parsing

		#region Master parser
		private bool EBIParseMasterSettings(XmlDocument ebiXML, EcEbiDevice device)
		{
			// The XPath searches the whole document, so a Config/Master element at any depth is
			// found. A missing Master counts as success with nothing to apply.
			XmlNode masterNode = ebiXML.SelectSingleNode("//Config/Master");
			if (masterNode == null)
				return true;

			XPathNavigator masterNav = masterNode.CreateNavigator();

			XmlNode value;
			if ((value = masterNode.SelectSingleNode("@Name")) != null)
			{
				device.Name = value.Value;
			}

			if ((value = masterNode.SelectSingleNode("CycleTime")) != null)
			{
				// CycleTime in the patch replaces the cycle time taken from the hardware
				// configuration.
				device.CycleTimeUs = EcEniEngine.EcXmlUtility.ParseUint(value.InnerText);
			}

			XPathNavigator dcNode = masterNav.SelectSingleNode("Dc");
			if (dcNode != null)
			{
				// EBIParseMasterDc currently always returns true, so this branch never ends the
				// parse.
				if (!EBIParseMasterDc(dcNode, device))
				{
					return false;
				}
			}

			// parse list entries
			{String[] fieldNames = "Name;TaskId;Members;PinInputOffset;PinOutputOffset;HcIdentificationValue".Split(';'); EBIParseListEntry(masterNav, "Groups", fieldNames, device.Groups); }
			{String[] fieldNames = "TaskId;CycleTime;Comment;SlaveSyncUnits".Split(';'); EBIParseListEntry(masterNav, "CyclicTasks", fieldNames, device.CyclicTasks); }
			{String[] fieldNames = "MsuId;TaskId;Name;InputOffset;OutputOffset".Split(';'); EBIParseListEntry(masterNav, "MasterSyncUnits", fieldNames, device.MasterSyncUnits); }
			{String[] fieldNames = "MsuId;PhysAddr;SlaveSu".Split(';'); EBIParseListEntry(masterNav, "SyncUnitPairs", fieldNames, device.SyncUnitPairs); }

			return true;
		}

		/// <summary>
		/// Builds a new DC block and replaces device.DcInfo with it. Attributes the patch leaves
		/// out take the new object's own defaults, not the BusShift/false values GenerateEni
		/// assigned. ContinuousRunTimeMeasuring is not read.
		/// </summary>
		private bool EBIParseMasterDc(XPathNavigator dcNode, EcEbiDevice device)
		{
			EcEbiDevice.DeviceDcInfo dcInfo = new EcEbiDevice.DeviceDcInfo();
			String temp;

			if (!(temp = dcNode.GetAttribute("Mode", "")).Equals(""))
			{
				dcInfo.DcMode = temp;
			}
			if (!(temp = dcNode.GetAttribute("SyncWindowMonitoring", "")).Equals(""))
			{
				dcInfo.SyncWindowMonitoring = EcXmlUtility.ParseBoolean(temp);
			}
			if (!(temp = dcNode.GetAttribute("SystemTime64Bit", "")).Equals(""))
			{
				dcInfo.SystemTime64Bit = EcXmlUtility.ParseBoolean(temp);
			}

			device.DcInfo = dcInfo;

			return true;
		}
		#endregion

		#region Slave parser
		/// <summary>
		/// Error message for a slave identified by station address; the overload below identifies
		/// it by its index among the Slave entries instead.
		/// </summary>
		private void EBILogSlaveTagExpected(EcEbiSlave slave, string tagname, bool attr = false)
		{
			messageHandler(TraceLevel.Error, string.Format("SubDevice PhysAddr={0}: {1} {2} expected", slave.StationAddress, attr ? "attribute" : "tag", tagname));
		}

		private void EBILogSlaveTagExpected(uint slaveCnt, string tagname, bool attr = false)
		{
			messageHandler(TraceLevel.Error, string.Format("SubDevice[{0}]: {1} {2} expected", slaveCnt, attr ? "attribute" : "tag", tagname));
		}

		private void EBILogSlaveWrongTagFormat(EcEbiSlave slave, string tagname, bool attr = false)
		{
			messageHandler(TraceLevel.Error, string.Format("SubDevice PhysAddr={0}: Wrong format for {1} {2}", slave.StationAddress, attr ? "attribute" : "tag", tagname));
		}

		private void EBILogSlaveWrongTagFormat(uint slaveCnt, string tagname, bool attr = false)
		{
			messageHandler(TraceLevel.Error, string.Format("SubDevice[{0}]: Wrong format for {1} {2}", slaveCnt, attr ? "attribute" : "tag", tagname));
		}

		/// <summary>
		/// Applies every Slave entry in the XML that matches the device, in document order. A
		/// numeric PhysAddr must equal the station address; a "$" prefix or no PhysAddr leaves
		/// address matching out. Any VendorId, ProductCode or RevisionNo in the Description must
		/// match as well. Returns true when at least one entry matched, even if parsing it failed.
		/// </summary>
		private bool EBIApplySlaveSettings(string sourceName, XmlDocument ebiXML, EcEbiSlave ebiSlave, bool verboseOutput = true)
		{
			bool appliedSettings = false;

			uint slaveCnt = 0;
			foreach (XmlNode slaveChildNode in ebiXML.SelectNodes("//Config/Slaves/Slave"))
			{
				bool skipThisEntry = false;

				XmlAttribute physAddrAttr;
				// A PhysAddr that is present but cannot be parsed is reported, yet it does not
				// cause the entry to be skipped; the Description checks alone then decide.
				if ((physAddrAttr = slaveChildNode.Attributes["PhysAddr"]) != null && !physAddrAttr.Value.StartsWith("$"))
				{
					uint? parseResult = EcXmlUtility.ParseHexIntB(physAddrAttr.Value);
					if (parseResult.HasValue)
					{
						
							if (parseResult != ebiSlave.StationAddress)
								skipThisEntry = true;
					}
					else
					{
						messageHandler(TraceLevel.Error, sourceName + ": Invalid PhysAddr at SubDevice #" + slaveCnt);
					}
				}

				XmlNode descriptionNode = slaveChildNode.SelectSingleNode("Description");
				if (descriptionNode != null)
				{
					XmlNode parseNode;
					// VendorId
					if ((parseNode = descriptionNode.SelectSingleNode("VendorId")) != null && EcXmlUtility.ParseHexInt(parseNode.InnerText) != ebiSlave.VendorId)
					{
						skipThisEntry = true;
					}
					// ProductCode
					if ((parseNode = descriptionNode.SelectSingleNode("ProductCode")) != null && EcXmlUtility.ParseHexInt(parseNode.InnerText) != ebiSlave.ProductCode)
					{
						skipThisEntry = true;
					}
					// RevisionNo
					if ((parseNode = descriptionNode.SelectSingleNode("RevisionNo")) != null && EcXmlUtility.ParseHexInt(parseNode.InnerText) != ebiSlave.RevisionNo)
					{
						skipThisEntry = true;
					}
				}

				// Config applies to this device?
				if (skipThisEntry)
				{
					// slaveCnt counts every Slave entry, matched or not, so the numbers in error
					// messages are positions in the file.
					++slaveCnt;
					continue;
				}


				if(EBIParseSlave(slaveChildNode.CreateNavigator(), slaveCnt, ebiSlave))
				{
					if(verboseOutput)
						messageHandler(TraceLevel.Info, string.Format("{0}: Applied config to SubDevice at PhysAddr {1}", sourceName, ebiSlave.StationAddress));
				}
				else
				{
					messageHandler(TraceLevel.Error, sourceName + ": Failed to parse SubDevice #" + slaveCnt +" at PhysAddr " + ebiSlave.StationAddress);
				}

				appliedSettings = true;

				++slaveCnt;
			}
			return appliedSettings;
		}


		/// <summary>
		/// Parses the sections in a fixed order and returns false at the first one that fails.
		/// Sections parsed before that point stay applied to the slave, and the ones after it are
		/// not read.
		/// </summary>
		private bool EBIParseSlave(XPathNavigator slaveNode, uint slaveCnt, EcEbiSlave ebiSlave)
		{
			String temp;

			if (!(temp = slaveNode.GetAttribute("Name", "")).Equals(""))
				ebiSlave.Name = temp;

			XPathNavigator node = slaveNode.SelectSingleNode("Description");
			if ((node != null) && !this.EBIParseSlaveDescription(ebiSlave, node, slaveCnt))
				return false;

			if (!EBIParsePreviousPort(ebiSlave, slaveNode))
				return false;

			if (!EBIParseDc(ebiSlave, slaveNode))
				return false;

			// parse list entries
			{String[] fieldNames = "PdoIndex;PdoEntryIndex;PdoEntrySubIndex;Direction;Offset;Name;Size;DataType".Split(';'); if (!EBIParseListEntries(slaveNode, "AliasVariables", fieldNames, ebiSlave.AliasVariables)) return false; }

			// parse list replacement entries
			{String[] fieldNames = "Name;Index;SlotNr;Type".Split(';'); String[] attrNames = "Sorting".Split(';'); if (!EBIParseListEntries(slaveNode, "Pdo", fieldNames, attrNames, ebiSlave.Pdos)) return false; }
			{String[] fieldNames = "PdoIndex;SlotNr;Name;Comment;Index;SubIndex;DataType;Size".Split(';'); if (!EBIParseListEntries(slaveNode, "PdoEntry", fieldNames, ebiSlave.PdoEntries)) return false; }
			{String[] fieldNames = "Index;SlotNr;SyncManager".Split(';'); if (!EBIParseListEntries(slaveNode, "ExcludePdo", fieldNames, ebiSlave.ExcludePdos)) return false; }
			{String[] fieldNames = "SlotNr;ModuleIdent;Name".Split(';'); if (!EBIParseListEntries(slaveNode, "Mdp", fieldNames, ebiSlave.Mdp)) return false; }

			{String[] fieldNames = "Index;SlotNr;SubIndex;Ccs;Transitions;Data;Comment;CompleteAccess".Split(';'); if (!EBIParseListEntries(slaveNode, "InitCmd", fieldNames, ebiSlave.InitCmds)) return false; }
			{String[] fieldNames = "Idn;Chn;Transitions;Data;Comment".Split(';'); if (!EBIParseListEntries(slaveNode, "SoeInitCmd", fieldNames, ebiSlave.SoeInitCmds)) return false; }

			{String[] fieldNames = "PhysAddr;BitSize;SrcBitOffs;DstBitOffs;SrcPdoIndex;DstPdoIndex".Split(';'); if (!EBIParseListEntries(slaveNode, "CopyLink", fieldNames, ebiSlave.CopyLinks)) return false; }


			{String[] fieldNames = "Enable;VirtualMacAddress;TimeStampRequested;PortMode;OverwriteIpSettings;IpAddress;SubnetMask;DefaultGateway;DnsServer;DnsName".Split(';'); if (!EBIParseParameterList(slaveNode, "EoE", fieldNames, ebiSlave.Eoe)) return false; }
			{String[] fieldNames = "DisableLRW;CheckVendorId;CheckProductCode;CheckRevisionNo;CheckSerialNo;IdentificationAdo;WatchdogMultiplier;PdiWatchdog;SmWatchdog;PotentialRefClock;MailboxAccessTimout;PreopTimeout;SafeopOpTimeout;BackToInitTimeout;BackToSafeopTimeout;MailBoxOutputSize;MailBoxInputSize".Split(';'); if (!EBIParseParameterList(slaveNode, "Settings", fieldNames, ebiSlave.Settings)) return false; }

			if (!EBIParseTypeSpecificListEntries(slaveNode, "TypeSpecific", ebiSlave.TypeSpecific))
				return false;


			return true;
		}


		/// <summary>
		/// ParseHexInt returning uint.MaxValue is treated as a format error, so a real value of
		/// 0xFFFFFFFF is rejected as well. A missing tag leaves the current value unchanged.
		/// </summary>
		private bool EBIParseSlaveDescription(EcEbiSlave slave, XPathNavigator slaveNode, uint slaveCnt)
		{
			XPathNavigator tempNode = slaveNode.SelectSingleNode("VendorId");
			if (tempNode != null)
			{
				slave.VendorId = EcXmlUtility.ParseHexInt(tempNode.Value);
				if (slave.VendorId == uint.MaxValue)
				{
					EBILogSlaveWrongTagFormat(slaveCnt, "Description/VendorId");
					return false;
				}
			}

			tempNode = slaveNode.SelectSingleNode("ProductCode");
			if (tempNode != null)
			{
				slave.ProductCode = EcXmlUtility.ParseHexInt(tempNode.Value);
				if (slave.ProductCode == uint.MaxValue)
				{
					EBILogSlaveWrongTagFormat(slaveCnt, "Description/ProductCode");
					return false;
				}
			}

			tempNode = slaveNode.SelectSingleNode("RevisionNo");
			if (tempNode != null)
			{
				slave.RevisionNo = EcXmlUtility.ParseHexInt(tempNode.Value);
				if (slave.RevisionNo == uint.MaxValue)
				{
					EBILogSlaveWrongTagFormat(slaveCnt, "Description/RevisionNo");
					return false;
				}
			}

			return true;
		}

		/// <summary>
		/// A PreviousPort element needs both PhysAddr and Port; with both present it replaces any
		/// previous port already on the slave.
		/// </summary>
		private bool EBIParsePreviousPort(EcEbiSlave slave, XPathNavigator slaveNode)
		{
			XPathNavigator previousPort = slaveNode.SelectSingleNode("PreviousPort");
			if (previousPort == null)
				return true;

			XPathNavigator previousPortTag = previousPort.SelectSingleNode("PhysAddr");
			if (previousPortTag == null)
			{
				EBILogSlaveTagExpected(slave, "PreviousPort/PhysAddr");
				return false;
			}

			uint? physAddr = EcXmlUtility.ParseHexIntB(previousPortTag.Value);
			if (!physAddr.HasValue)
			{
				EBILogSlaveWrongTagFormat(slave, "PreviousPort/PhysAddr");
				return false;
			}

			previousPortTag = previousPort.SelectSingleNode("Port");
			if (previousPortTag == null)
			{
				EBILogSlaveTagExpected(slave, "PreviousPort/Port");
				return false;
			}

			slave.PreviousPort = new EcEbiSlave.SlavePreviousPort { PhysAddr = physAddr.Value, Port = previousPortTag.Value };
			return true;
		}

		private bool EBIParseDc(EcEbiSlave slave, XPathNavigator slaveNode)
		{
			XPathNavigator dcNode = slaveNode.SelectSingleNode("Dc");
			if (dcNode == null)
				return true;

			String dcInfo;
			// Only the Id attribute is read, and it replaces any existing DcInfo with a new object
			// that carries just that operation mode. An empty or missing Id leaves DcInfo
			// unchanged.
			if (!(dcInfo = dcNode.GetAttribute("Id", "")).Equals(""))
			{
				slave.DcInfo = new EcEbiSlave.SlaveDcInfo { OperationMode = dcInfo };
			}

			return true;
		}

		#endregion

		#region Generic parser
		/// <summary>
		/// Copies the first child element of each listed field into dataList by name. Indexer
		/// assignment means a later document, such as the patch after a template, overwrites an
		/// earlier value for the same key. Fields not in fieldNames are ignored.
		/// </summary>
		public bool EBIParseParameterList(XPathNavigator node, String nodeName, String[] fieldNames, Dictionary<string, string> dataList)
		{
			if (InternalError.AssertArgument(node != null, "EcEniBuilderConfig.ParseParameterList(): node is null"))
				return false;

			XPathNavigator list = node.SelectSingleNode(nodeName);
			if (list == null)
				return true;

			foreach (String field in fieldNames)
			{
				XPathNavigator data;
				if ((data = list.SelectSingleNode(field)) != null)
				{
					dataList[field] = data.Value;
				}
			}

			return true;
		}

		// Process list entries node for type specific settings. dataList is updated with the new values.
		private bool EBIParseTypeSpecificListEntries(XPathNavigator slaveNode, string nodeName, EcEbiSlave.TypeSpecificDataList dataList)
		{
			XPathNavigator mbxSettingsNode = slaveNode.SelectSingleNode(nodeName);
			if (mbxSettingsNode == null)
				return true;

			{
				string[] settingsFieldNames = new string[] { "Name", "SubName", "Value" };
				EBIParseListEntry(mbxSettingsNode, "Settings", settingsFieldNames, dataList.Settings);
			}

			{
				string[] settingsFieldNames = new string[] { "Name", "Type", "Count" };

				EBIParseListEntry(mbxSettingsNode, "Inputs", settingsFieldNames, dataList.Inputs);
				EBIParseListEntry(mbxSettingsNode, "Outputs", settingsFieldNames, dataList.Outputs);
			}

			return true;
		}

		// Process list entries node for slavepdosettings. dataList is updated with the new values.
		private bool EBIParseListEntries(XPathNavigator slaveNode, String nodeName, String[] fieldNames, EcEbiSlave.GenericDataList dataList)
		{
			// This check returns before the overload is called; that overload would also return
			// true for a missing node.
			if (slaveNode.SelectSingleNode(nodeName) == null)
				return true;

			return EBIParseListEntries(slaveNode, nodeName, fieldNames, null, dataList);
		}

		private bool EBIParseListEntries(XPathNavigator slaveNode, String nodeName, String[] fieldNames, String[] attrNames, EcEbiSlave.GenericDataList dataList)
		{
			XPathNavigator replacePdos;
			if ((replacePdos = slaveNode.SelectSingleNode(nodeName)) == null)
				return true;

			if (attrNames != null && attrNames.Length > 0)
			{
				foreach (String attr in attrNames)
				{
					String temp;
					// List-level attributes are stored in dataList.Settings, and a later document
					// overwrites an earlier value for the same attribute.
					if (!(temp = replacePdos.GetAttribute(attr, "")).Equals(""))
					{
						dataList.Settings[attr] = temp;
					}
				}
			}

			// Add, Edit and Remove are each appended to their own list, so entries from the
			// template and from the patch build up rather than replace one another.
			EBIParseListEntry(replacePdos, "Add", fieldNames, dataList.DataToAdd);
			EBIParseListEntry(replacePdos, "Edit", fieldNames, dataList.DataToEdit);
			EBIParseListEntry(replacePdos, "Remove", fieldNames, dataList.DataToRemove);

			return true;
		}

		// Process an entry and update the given arrays with the new data
		private void EBIParseListEntry(XPathNavigator node, String nodeName, String[] fieldNames, List<Dictionary<string, string>> dataList)
		{
			XPathNavigator added;
			// Only the first element with this name is read; the Entry children of any further
			// elements with the same name are ignored.
			if ((added = node.SelectSingleNode(nodeName)) != null)
			{
				XPathNodeIterator entryIter = added.Select("Entry");
				while (entryIter.MoveNext())
				{
					if (entryIter.Current != null)
					{
						Dictionary<string, string> entryData = new Dictionary<string, string>();

						foreach (String field in fieldNames)
						{
							String temp;
							// Attributes that are missing or empty are left out. An Entry with
							// none of the listed attributes still adds an empty dictionary.
							if (!(temp = entryIter.Current.GetAttribute(field, "")).Equals(""))
							{
								entryData[field] = temp;
							}
						}
						dataList.Add(entryData);
					}
				}
			}
		}
		#endregion

		#endregion

		#region EniFileErrorHandler
		/// <summary>
		/// Routes engine notifications to the global logger. A known code supplies a format string
		/// for args; an unknown code just joins the args with spaces. Codes 400 and up log as
		/// errors, 300–399 as warnings, 200–299 as info, and lower codes as debug; for example, 350
		/// becomes a warning.
		/// </summary>
		class EniEngineNotificationRouter : EcEniFile.IErrorHandler
		{
			public void HandleEniEngineNotification(EcEniEngineCode code, params object[] args)
			{
				string message = "";
				string name = EcEniEngineCodeHelper.GetName(code);
				if (name != "Unknown")
				{
					message = string.Format(name, args);
				}
				else
				{
					foreach (object arg in args)
					{
						message = message + arg.ToString() + " ";
					}
				}

				if ((int)code >= 400)
				{
					LogManager.GlobalLogger.LogMsg(LogLevel.EError, message);
					return;
				}
				if ((int)code >= 300)
				{
					LogManager.GlobalLogger.LogMsg(LogLevel.EWarn, message);
					return;
				}
				if ((int)code >= 200)
				{
					LogManager.GlobalLogger.LogMsg(LogLevel.EInfo, message);
					return;
				}

				LogManager.GlobalLogger.LogMsg(LogLevel.EDebug, message);
			}
		}

		/// <summary>
		/// Works like EniEngineNotificationRouter, but for ESI engine codes, with the same
		/// thresholds of 400, 300 and 200.
		/// </summary>
		class EsiErrorHandler : EcEsiFile.IErrorHandler
		{
			public void HandleEsiEngineNotification(EcEsiEngineCode code, params object[] args)
			{
				string message = "";
				string name = EcEsiEngineCodeHelper.GetName(code);
				if (name != "Unknown")
				{
					message = string.Format(name, args);
				}
				else
				{
					foreach (object arg in args)
					{
						message = message + arg.ToString() + " ";
					}
				}

				if ((int)code >= 400)
				{
					LogManager.GlobalLogger.LogMsg(LogLevel.EError, message);
					return;
				}
				if ((int)code >= 300)
				{
					LogManager.GlobalLogger.LogMsg(LogLevel.EWarn, message);
					return;
				}
				if ((int)code >= 200)
				{
					LogManager.GlobalLogger.LogMsg(LogLevel.EInfo, message);
					return;
				}

				LogManager.GlobalLogger.LogMsg(LogLevel.EDebug, message);
			}
		}
		#endregion

		#region EtherCat Bus Slave
		/// <summary>
		/// What GenerateEni reads from each bus module. It is comparable so that the slave list can
		/// be sorted by physical address.
		/// </summary>
		private interface IEtherCatSlave : IComparable<IEtherCatSlave>
		{
			string Name { get; }

			uint VendorID { get; }
			uint ProductCode { get; }
			uint RevisionNo { get; }

			uint PhysicalAddress { get; }

			IEtherCATConfiguration EtherCATConfig { get; }

			XmlNode XmlConfig { get; }

			bool IsMdp { get; }
			IList<IEtherCATConfiguration> ModuleEtherCATConfigs { get; }
			IList<int> SafetyAxesConnections { get; }
		}

		private class EtherCatSlave : IEtherCatSlave
		{
			public static IEtherCatSlave Create(IEtherCATModule busSlave)
			{
				return new EtherCatSlave(busSlave);
			}

			/// <summary>
			/// Reads the module's values once, at construction; later changes to the module are not
			/// seen by this object.
			/// </summary>
			private EtherCatSlave(IEtherCATModule busSlave)
			{
				PhysicalAddress = (uint)busSlave.StationAddress;
				EtherCATConfig = busSlave.EtherCATConfig;
				VendorID = EtherCATConfig.VendorID;
				ProductCode = EtherCATConfig.ProductCode;
				RevisionNo = EtherCATConfig.RevisionNo;
				Name = BuildUniqueModuleName(busSlave);
				IsMdp = busSlave.IsMdp;
				ModuleEtherCATConfigs = busSlave.ModuleEtherCATConfigs;
				SafetyAxesConnections = busSlave.SafetyAxesConnections;
			}

			/// <summary>
			/// Builds "&lt;name&gt; (&lt;user name&gt;)". The description comes first; if it is
			/// empty, the axis drive type name is used, or the product name when the axis type is
			/// unknown. An empty user name is replaced by the station address, for example "X
			/// (1001)".
			/// </summary>
			private string BuildUniqueModuleName(IEtherCATModule module)
			{
				string userName = module.UserName;
				if (string.IsNullOrEmpty(userName))
					userName = string.Format("{0}", module.StationAddress);

				string moduleName = EtherCATConfig.Description;
				if (string.IsNullOrEmpty(moduleName))
				{
					// Wenn das ProductName nicht bekannt ist, wird ein 'UnknownType' geliefert.
					AxisType axisType = AxisType.GetByName(module.ProductName);

					// In diesem Fall muss der Product Name angezeigt werden.
					moduleName = AxisType.IsUnknownAxisType(axisType)
						? module.ProductName
						: axisType.DriveType.Name;
				}

				string moduleUniqueName = moduleName + " (" + userName + ")";
				return moduleUniqueName;
			}

			public string Name { get; protected set; }

			public uint VendorID { get; protected set; }
			public uint ProductCode { get; protected set; }
			public uint RevisionNo { get; protected set; }

			public uint PhysicalAddress { get; protected set; }

			public IEtherCATConfiguration EtherCATConfig { get; protected set; }

			public System.Xml.XmlNode XmlConfig { get; protected set; }

			/// <summary>
			/// Orders by physical address only. Two slaves with the same address compare as equal,
			/// and their relative order after List.Sort is not defined.
			/// </summary>
			public int CompareTo(IEtherCatSlave other)
			{
				return PhysicalAddress.CompareTo(other.PhysicalAddress);
			}
			public bool IsMdp { get; protected set; }
			public IList<IEtherCATConfiguration> ModuleEtherCATConfigs { get; }
			public IList<int> SafetyAxesConnections { get; }
		}
		#endregion
	}
}
