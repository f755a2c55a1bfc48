using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;

using Microsoft.Win32;

using Solnolia.Common.Hardware;
using Solnolia.Common.DataTypes.Serialization;
using Solnolia.Common;
using Solnolia.Common.Services;
using Solnolia.Common.Services.Interfaces;


namespace FenvoDor
{
  public class HardwareManagerExport {
    private static readonly Dictionary<string, EtherCATTypeInfo> ecTypeMap = new Dictionary<string, EtherCATTypeInfo>();
    static HardwareManagerExport()
    {
      ecTypeMap.Add("BOOL",       new EtherCATTypeInfo("BOOL",       "SPDODataTypeBOOL",       1, "JcInputBool", "JcInputOutputBool"));
      ecTypeMap.Add("BOOLEAN",    new EtherCATTypeInfo("BOOLEAN",    "SPDODataTypeBOOL",       1, "JcInputBool", "JcInputOutputBool"));
      ecTypeMap.Add("BIT",        new EtherCATTypeInfo("BIT",        "SPDODataTypeBOOL",       1, "JcInputBool", "JcInputOutputBool"));
      ecTypeMap.Add("BYTE",       new EtherCATTypeInfo("BYTE",       "SPDODataTypeBYTE",       1, "JcInputByte", "JcInputOutputByte"));
      ecTypeMap.Add("WORD",       new EtherCATTypeInfo("WORD",       "SPDODataTypeWORD",       2, "JcInputWord", "JcInputOutputWord"));
      ecTypeMap.Add("DWORD",      new EtherCATTypeInfo("DWORD",      "SPDODataTypeDWORD",      4, "JcInputDWord", "JcInputOutputDWord"));
      ecTypeMap.Add("BIT1",       new EtherCATTypeInfo("BIT1",       "SPDODataTypeBIT1",       1, "JcInputBool", "JcInputOutputBool"));
      ecTypeMap.Add("BIT2",       new EtherCATTypeInfo("BIT2",       "SPDODataTypeBIT2",       1, "JcInputByte", "JcInputOutputByte"));
      ecTypeMap.Add("BIT3",       new EtherCATTypeInfo("BIT3",       "SPDODataTypeBIT3",       1, "JcInputByte", "JcInputOutputByte"));
      ecTypeMap.Add("BIT4",       new EtherCATTypeInfo("BIT4",       "SPDODataTypeBIT4",       1, "JcInputByte", "JcInputOutputByte"));
      ecTypeMap.Add("BIT5",       new EtherCATTypeInfo("BIT5",       "SPDODataTypeBIT5",       1, "JcInputByte", "JcInputOutputByte"));
      ecTypeMap.Add("BIT6",       new EtherCATTypeInfo("BIT6",       "SPDODataTypeBIT6",       1, "JcInputByte", "JcInputOutputByte"));
      ecTypeMap.Add("BIT7",       new EtherCATTypeInfo("BIT7",       "SPDODataTypeBIT7",       1, "JcInputByte", "JcInputOutputByte"));
      ecTypeMap.Add("BIT8",       new EtherCATTypeInfo("BIT8",       "SPDODataTypeBIT8",       1, "JcInputByte", "JcInputOutputByte"));
      ecTypeMap.Add("BITARR8",    new EtherCATTypeInfo("BITARR8",    "SPDODataTypeBITARR8",    1, "JcInputByte", "JcInputOutputByte"));
      ecTypeMap.Add("BITARR16",   new EtherCATTypeInfo("BITARR16",   "SPDODataTypeBITARR16",   2, "JcInputWord", "JcInputOutputWord"));
      ecTypeMap.Add("BITARR32",   new EtherCATTypeInfo("BITARR32",   "SPDODataTypeBITARR32",   4, "JcInputInt32", "JcInputOutputInt32"));
      ecTypeMap.Add("INTEGER8",   new EtherCATTypeInfo("INTEGER8",   "SPDODataTypeINTEGER8",   1, "JcInputInt8", "JcInputOutputInt8"));
      ecTypeMap.Add("SINT",       new EtherCATTypeInfo("SINT",       "SPDODataTypeINTEGER8",   1, "JcInputInt8", "JcInputOutputInt8"));
      ecTypeMap.Add("INTEGER16",  new EtherCATTypeInfo("INTEGER16",  "SPDODataTypeINTEGER16",  2, "JcInputInt16", "JcInputOutputInt16"));
      ecTypeMap.Add("INT",        new EtherCATTypeInfo("INT",        "SPDODataTypeINTEGER16",  2, "JcInputInt16", "JcInputOutputInt16"));
      ecTypeMap.Add("INTEGER24",  new EtherCATTypeInfo("INTEGER24",  "SPDODataTypeINTEGER24",  3, "JcInputInt32", "JcInputOutputInt32"));
      ecTypeMap.Add("INT24",      new EtherCATTypeInfo("INT24",      "SPDODataTypeINTEGER24",  3, "JcInputInt32", "JcInputOutputInt32"));
      ecTypeMap.Add("INTEGER32",  new EtherCATTypeInfo("INTEGER32",  "SPDODataTypeINTEGER32",  4, "JcInputInt32", "JcInputOutputInt32"));
      ecTypeMap.Add("DINT",       new EtherCATTypeInfo("DINT",       "SPDODataTypeINTEGER32",  4, "JcInputInt32", "JcInputOutputInt32"));
      ecTypeMap.Add("INTEGER40",  new EtherCATTypeInfo("INTEGER40",  "SPDODataTypeINTEGER40",  5, null, null));
      ecTypeMap.Add("INT40",      new EtherCATTypeInfo("INT40",      "SPDODataTypeINTEGER40",  5, null, null));
      ecTypeMap.Add("INTEGER48",  new EtherCATTypeInfo("INTEGER48",  "SPDODataTypeINTEGER48",  6, null, null));
      ecTypeMap.Add("INT48",      new EtherCATTypeInfo("INT48",      "SPDODataTypeINTEGER48",  6, null, null));
      ecTypeMap.Add("INTEGER56",  new EtherCATTypeInfo("INTEGER56",  "SPDODataTypeINTEGER56",  7, null, null));
      ecTypeMap.Add("INT56",      new EtherCATTypeInfo("INT56",      "SPDODataTypeINTEGER56",  7, null, null));
      ecTypeMap.Add("INTEGER64",  new EtherCATTypeInfo("INTEGER64",  "SPDODataTypeINTEGER64",  8, null, null));
      ecTypeMap.Add("LINT",       new EtherCATTypeInfo("LINT",       "SPDODataTypeINTEGER64",  8, null, null));
      ecTypeMap.Add("UNSIGNED8",  new EtherCATTypeInfo("UNSIGNED8",  "SPDODataTypeUNSIGNED8",  1, "JcInputByte", "JcInputOutputByte"));
      ecTypeMap.Add("USINT",      new EtherCATTypeInfo("USINT",      "SPDODataTypeUNSIGNED8",  1, "JcInputByte", "JcInputOutputByte"));
      ecTypeMap.Add("UNSIGNED16", new EtherCATTypeInfo("UNSIGNED16", "SPDODataTypeUNSIGNED16", 2, "JcInputWord", "JcInputOutputWord"));
      ecTypeMap.Add("UINT",       new EtherCATTypeInfo("UINT",       "SPDODataTypeUNSIGNED16", 2, "JcInputWord", "JcInputOutputWord"));
      ecTypeMap.Add("UNSIGNED24", new EtherCATTypeInfo("UNSIGNED24", "SPDODataTypeUNSIGNED24", 3, "JcInputDWord", "JcInputOutputDWord"));
      ecTypeMap.Add("UINT24",     new EtherCATTypeInfo("UINT24",     "SPDODataTypeUNSIGNED24", 3, "JcInputDWord", "JcInputOutputDWord"));
      ecTypeMap.Add("UNSIGNED32", new EtherCATTypeInfo("UNSIGNED32", "SPDODataTypeUNSIGNED32", 4, "JcInputDWord", "JcInputOutputDWord"));
      ecTypeMap.Add("UDINT",      new EtherCATTypeInfo("UDINT",      "SPDODataTypeUNSIGNED32", 4, "JcInputDWord", "JcInputOutputDWord"));
      ecTypeMap.Add("UNSIGNED40", new EtherCATTypeInfo("UNSIGNED40", "SPDODataTypeUNSIGNED40", 5, null, null));
      ecTypeMap.Add("UINT40",     new EtherCATTypeInfo("UINT40",     "SPDODataTypeUNSIGNED40", 5, null, null));
      ecTypeMap.Add("UNSIGNED48", new EtherCATTypeInfo("UNSIGNED48", "SPDODataTypeUNSIGNED48", 6, null, null));
      ecTypeMap.Add("UINT48",     new EtherCATTypeInfo("UINT48",     "SPDODataTypeUNSIGNED48", 6, null, null));
      ecTypeMap.Add("UNSIGNED56", new EtherCATTypeInfo("UNSIGNED56", "SPDODataTypeUNSIGNED56", 7, null, null));
      ecTypeMap.Add("UINT56",     new EtherCATTypeInfo("UINT56",     "SPDODataTypeUNSIGNED56", 7, null, null));
      ecTypeMap.Add("UNSIGNED64", new EtherCATTypeInfo("UNSIGNED64", "SPDODataTypeUNSIGNED64", 8, null, null));
      ecTypeMap.Add("ULINT",      new EtherCATTypeInfo("ULINT",      "SPDODataTypeUNSIGNED64", 8, null, null));
      ecTypeMap.Add("REAL32",     new EtherCATTypeInfo("REAL32",     "SPDODataTypeREAL32",     4, "JcInputFloat", "JcInputOutputFloat"));
      ecTypeMap.Add("REAL",       new EtherCATTypeInfo("REAL",       "SPDODataTypeREAL32",     4, "JcInputFloat", "JcInputOutputFloat"));
      ecTypeMap.Add("REAL64",     new EtherCATTypeInfo("REAL64",     "SPDODataTypeREAL64",     8, "JcInputDouble", "JcInputOutputDouble"));
      ecTypeMap.Add("LREAL",      new EtherCATTypeInfo("LREAL",      "SPDODataTypeREAL64",     8, "JcInputDouble", "JcInputOutputDouble"));
      ecTypeMap.Add("GUID",       new EtherCATTypeInfo("GUID",       "SPDODataTypeGUID",       16, null, null));        
    }

    private class EtherCATTypeInfo
    {
      public string _strEtherCATType;
      public string _strSTXTypeConst;
      public uint   _uiByteLen;
      public string _strSTXFCInputType;
      public string _strSTXFCInputOutputType;

      public EtherCATTypeInfo (string strEtherCATType, string strSTXTypeConst, uint   uiByteLen, string strSTXFCInputType, string strSTXFCInputOutputType)
      {
        _strEtherCATType       = strEtherCATType;
        _strSTXTypeConst       = strSTXTypeConst;
        _uiByteLen             = uiByteLen;
        _strSTXFCInputType     = strSTXFCInputType;
        _strSTXFCInputOutputType = strSTXFCInputOutputType;
      }
    }


    private static string STXEscape (string s)
    {
      if (string.Equals(s, "interface", StringComparison.CurrentCultureIgnoreCase)) return "_interface";
      if (string.Equals(s, "program", StringComparison.CurrentCultureIgnoreCase)) return "_program";
      if (string.Equals(s, "switch", StringComparison.CurrentCultureIgnoreCase)) return "_switch";
      if (string.Equals(s, "function", StringComparison.CurrentCultureIgnoreCase)) return "_function";
      StringBuilder sb = new StringBuilder();
      if (!Char.IsLetter(s[0])) sb.Append('_');
      foreach (char c in s)
      {
        if (c >= 'A' && c <= 'Z') sb.Append(c);
        else if (c >= 'a' && c <= 'z') sb.Append(c);
        else if (c >= '0' && c <= '9') sb.Append(c);
        else sb.Append('_');
      }
      return sb.ToString();
    }

    class PDOEntryInfo
    {
      public PDOEntryInfo(int iDeviceId, string strModuleName, bool bRX, string strPdoName, string strEntryName, int iIdx)
      {
        DeviceId   = iDeviceId;
        ModuleName = strModuleName;
        RX         = bRX;
        PdoName    = strPdoName;
        EntryName  = strEntryName;
        Idx        = iIdx;
      }

      public int    DeviceId   { get; }
      public string ModuleName { get; }
      public bool   RX         { get; }
      public string PdoName    { get; }
      public string EntryName  { get; }
      public int    Idx        { get; }
    }

    private List <PDOEntryInfo> _pdoEntryInfos;

    private PDOEntryInfo FindPDOEntryInfo (int deviceId, string strModuleName, bool bRX, string pdoName, string pdoEntryName)
    {
      foreach (PDOEntryInfo pdoEntry in _pdoEntryInfos)
      {
        if (pdoEntry.DeviceId == deviceId && pdoEntry.ModuleName.Equals(strModuleName) && pdoEntry.RX == bRX && pdoEntry.PdoName.Equals(pdoName) && pdoEntry.EntryName.Equals(pdoEntryName)) return pdoEntry;
      }
      return null;
    }

    class GroupInfo
    {
      public Dictionary <string, Register>  Registers = new Dictionary <string, Register>();
      public Dictionary <string, GroupInfo> SubGroups = new Dictionary <string, GroupInfo>();
    }

    private IHardwareConfiguration _hwConfig;
    private HardwareManagerClient  _hwmClient;
    private IMainController        _ctrlNode;
    private IBusMaster             _etherCatBusMaster;
    private IBusMaster             _jx3BusMaster;
    HashSet<string>                _stxClassSet;

    public HardwareManagerExport (IHardwareConfiguration hwConfig, HardwareManagerClient hwmClient)
    {
      _hwConfig = hwConfig;
      _hwmClient = hwmClient;
      _ctrlNode = hwConfig.MainController;
      IEnumerable <IBusMaster> busMasters = _ctrlNode.BusMasters.ToList();
      _etherCatBusMaster = busMasters?.SingleOrDefault(bm => bm.Type == BusType.EtherCAT);
      _jx3BusMaster      = busMasters?.SingleOrDefault(bm => bm.Type == BusType.JX3);
    }

    private void Reset ()
    {
      _stxClassSet      = new HashSet<string>();
      _pdoEntryInfos    = new List<PDOEntryInfo>();
    }

    private string GetEtherCATSlaveUserName (IEtherCATModule busSlave)
    {
      if (string.IsNullOrEmpty(busSlave.UserName)) return string.Format("SubDevice{0}", busSlave.StationAddress);
      return busSlave.UserName;
    }

    private string EtherCATSTXModuleClassName (IEtherCATModule mod, IDevice device)
    {
      string strVendorName = mod.EtherCATConfig.VendorName;
      if (string.IsNullOrEmpty(strVendorName)) strVendorName = string.Format("{0:X}", mod.EtherCATConfig.VendorID);
      return STXEscape("JcECATModule_" + strVendorName + "_" + device.Name);
    }

    private string EtherCATSTXSlaveBaseClassName(IEtherCATConfiguration modCfg, IEtherCATModule busSlave)
    {
      // we have to separate identification and mapping
      string strVendorName = busSlave.EtherCATConfig.VendorName;
      if (string.IsNullOrEmpty(strVendorName)) strVendorName = string.Format("{0:X}", busSlave.EtherCATConfig.VendorID);

      if (string.IsNullOrEmpty(busSlave.EtherCATConfig.Description)) return STXEscape("JcECATSlave_" + strVendorName + "_" + busSlave.ProductName);
      else return STXEscape("JcECATSlave_" + strVendorName + "_" + busSlave.EtherCATConfig.Description);
    }

    private string EtherCATSTXSlaveInstanceClassName(IEtherCATModule busSlave)
    {
      return STXEscape("JcECATSlave_" + GetEtherCATSlaveUserName(busSlave));
    }


    private void ExportHardwareTreeEtherCATSlave(TextWriter writerClasses, TextWriter writerConstructors, IEtherCATModule busSlave)
    {
      // write classes for modules first
      int iNumMods = busSlave.Devices.Count() - 1;
      IEnumerator<IEtherCATConfiguration> modCfgEn = busSlave.ModuleEtherCATConfigs.GetEnumerator();
      modCfgEn.MoveNext();
      IEnumerator<IDevice> devEnum = busSlave.Devices.GetEnumerator();
      devEnum.MoveNext();
      // skip the first, which is the slave itself
      devEnum.MoveNext();
      for (int i = 1; i <= iNumMods; i++)
      {
        IEtherCATConfiguration modCfg = modCfgEn.Current;
        modCfgEn.MoveNext();
        IDevice device = devEnum.Current;
        devEnum.MoveNext();
        if (modCfg != null)
        {
          string strModuleClassName = EtherCATSTXModuleClassName(busSlave, device);

          if (!_stxClassSet.Contains(strModuleClassName))
          {
            _stxClassSet.Add(strModuleClassName);

            writerClasses.WriteLine("    {0} : class(JcEtherCATModule)", strModuleClassName);
            writerClasses.WriteLine("        public");
            writerConstructors.WriteLine("function " + strModuleClassName + "." + strModuleClassName + "(");
            writerConstructors.WriteLine("    ref parent : JcEtherCATSlave,");
            writerConstructors.WriteLine("    slot : int,");
            writerConstructors.WriteLine("    ref pdoCatalog : EtherCATPDOCatalog,");
            writerConstructors.WriteLine("    pdoOffsetRX: int,");
            writerConstructors.WriteLine("    pdoOffsetTX: int)");

            writerConstructors.WriteLine();
            writerConstructors.WriteLine("    this.JcEtherCATModule(parent, slot);");

            List< Tuple< string, int > > pdoOffsetInfosRX = new List< Tuple< string, int > >();
            List< Tuple< string, int > > pdoOffsetInfosTX = new List< Tuple< string, int > >();
            int iFirstRxIdx = 0;
            int iFirstTxIdx = 0;
            foreach (IEtherCATPDO pdo in modCfg.RxPdo)
            {
              foreach (IEtherCATPDOEntry pdoEntry in pdo.PDOEntries)
              {
                EtherCATTypeInfo type = null;
                if (ecTypeMap.TryGetValue(pdoEntry.DataType, out type))
                {
                  string strLine = string.Format("            {0,-23} : {1};", STXEscape(pdo.Name + "_" + pdoEntry.Name), type._strSTXFCInputOutputType);
                  writerClasses.WriteLine(strLine);

                  strLine = string.Format("    {0}.{1}(pdoCatalog.PDOS[pdoOffsetRX + PDO_OFFSETS_RX.{0}]);", STXEscape(pdo.Name+"_"+pdoEntry.Name), type._strSTXFCInputOutputType);
                  writerConstructors.WriteLine(strLine);
                }

                PDOEntryInfo pdoEntryInfo = FindPDOEntryInfo(busSlave.DeviceId, device.UserName, true, pdo.Name, pdoEntry.Name);
                if (pdoEntryInfo != null)
                {
                  if (pdoOffsetInfosRX.Count == 0) iFirstRxIdx = pdoEntryInfo.Idx;
                  pdoOffsetInfosRX.Add(new Tuple<string, int>(STXEscape(pdo.Name + "_" + pdoEntry.Name), pdoEntryInfo.Idx - iFirstRxIdx));
                }
              }
            }


            foreach (IEtherCATPDO pdo in modCfg.TxPdo)
            {
              foreach (IEtherCATPDOEntry pdoEntry in pdo.PDOEntries)
              {
                EtherCATTypeInfo type = null;
                if (ecTypeMap.TryGetValue(pdoEntry.DataType, out type))
                {
                  string strLine = string.Format("            {0,-23} : {1};",
                    STXEscape(pdo.Name + "_" + pdoEntry.Name), type._strSTXFCInputType);
                  writerClasses.WriteLine(strLine);
                  strLine = string.Format("    {0}.{1}(pdoCatalog.PDOS[pdoOffsetTX + PDO_OFFSETS_TX.{0}]);",
                    STXEscape(pdo.Name + "_" + pdoEntry.Name), type._strSTXFCInputType);

                  writerConstructors.WriteLine(strLine);
                }

                PDOEntryInfo pdoEntryInfo = FindPDOEntryInfo(busSlave.DeviceId, device.UserName, false, pdo.Name, pdoEntry.Name);
                if (pdoEntryInfo != null)
                {
                  if (pdoOffsetInfosTX.Count == 0) iFirstTxIdx = pdoEntryInfo.Idx;
                  pdoOffsetInfosTX.Add(new Tuple<string, int>(STXEscape(pdo.Name + "_" + pdoEntry.Name), pdoEntryInfo.Idx - iFirstTxIdx));
                }
              }
            }
            
            writerConstructors.WriteLine("end_function");
            writerConstructors.WriteLine();

            writerClasses.WriteLine("            function "+strModuleClassName+"(");
            writerClasses.WriteLine("                ref parent     : JcEtherCATSlave,");
            writerClasses.WriteLine("                slot           : int,");
            writerClasses.WriteLine("                ref pdoCatalog : EtherCATPDOCatalog,");
            writerClasses.WriteLine("                pdoOffsetRX    : int,");
            writerClasses.WriteLine("                pdoOffsetTX    : int);");
            writerClasses.WriteLine("        type");
            if (pdoOffsetInfosRX.Count > 0)
            {
              writerClasses.Write("            PDO_OFFSETS_RX : enum (");
              bool first = true;
              foreach (Tuple<string, int> entry in pdoOffsetInfosRX)
              {
                if (!first) writerClasses.Write(", ");
                first = false;
                writerClasses.Write(string.Format("{0}={1}", entry.Item1, entry.Item2));
              }
              writerClasses.WriteLine(");");
            }
            if (pdoOffsetInfosTX.Count > 0)
            {
              writerClasses.Write("            PDO_OFFSETS_TX : enum (");
              bool first = true;
              foreach (Tuple<string, int> entry in pdoOffsetInfosTX)
              {
                if (!first) writerClasses.Write(", ");
                first = false;
                writerClasses.Write(string.Format("{0}={1}", entry.Item1, entry.Item2));
              }
              writerClasses.WriteLine(");");
            }
            writerClasses.WriteLine("        end_type");
            writerClasses.WriteLine("    end_class;");
            writerClasses.WriteLine();

            if (!string.IsNullOrEmpty(device.STXSupportClass)) 
            {
              writerClasses.WriteLine("end_type");
              writerClasses.WriteLine();

              writerClasses.WriteLine(string.Format("#include \"{0}.stxp\"", device.STXSupportClass));
              writerClasses.WriteLine();
              writerClasses.WriteLine("type");            
            }
          }
        }
      }

      // write class for slave itself
      IEtherCATConfiguration busSlaveCfg = busSlave.EtherCATConfig;

      // find the first RX pdo and the first TX pdo
      int iFirstRxPDOIdx = -1;
      int iFirstTxPDOIdx = -1;
      foreach (IEtherCATPDO pdo in busSlaveCfg.RxPdo)
      {
        foreach (IEtherCATPDOEntry pdoEntry in pdo.PDOEntries)
        {
          PDOEntryInfo pdoEntryInfo = FindPDOEntryInfo(busSlave.DeviceId, "", true, pdo.Name, pdoEntry.Name);
          if (pdoEntryInfo != null && iFirstRxPDOIdx == -1)
          {
            iFirstRxPDOIdx = pdoEntryInfo.Idx;
          }
        }
      }
      foreach (IEtherCATPDO pdo in busSlaveCfg.TxPdo)
      {
        foreach (IEtherCATPDOEntry pdoEntry in pdo.PDOEntries)
        {
          PDOEntryInfo pdoEntryInfo = FindPDOEntryInfo(busSlave.DeviceId, "", false, pdo.Name, pdoEntry.Name);
          if (pdoEntryInfo != null && iFirstTxPDOIdx == -1)
          {
            iFirstTxPDOIdx = pdoEntryInfo.Idx;
          }
        }
      }

      string strClassName = EtherCATSTXSlaveBaseClassName(busSlaveCfg, busSlave);
      if (!_stxClassSet.Contains(strClassName))
      {
        _stxClassSet.Add(strClassName);

        List<Tuple<string, int>> pdoOffsetInfosRX = new List<Tuple<string, int>>();
        List<Tuple<string, int>> pdoOffsetInfosTX = new List<Tuple<string, int>>();

        writerClasses.WriteLine("    {0} : class(JcEtherCATSlave)", strClassName);
        writerClasses.WriteLine("        public");
        writerConstructors.WriteLine("function " + strClassName + "." + strClassName + "(");
        writerConstructors.WriteLine("    wDeviceId      : word,");
        writerConstructors.WriteLine("    dwVendorId     : dword,");
        writerConstructors.WriteLine("    dwProductCode  : dword,");
        writerConstructors.WriteLine("    dwRevisionNo   : dword,");
        writerConstructors.WriteLine("    ref pdoCatalog : EtherCATPDOCatalog,");
        writerConstructors.WriteLine("    pdoOffsetRX    : int,");
        writerConstructors.WriteLine("    pdoOffsetTX    : int)");

        writerConstructors.WriteLine();
        writerConstructors.WriteLine("    this.JcEtherCATSlave(wDeviceId, dwVendorId, dwProductCode, dwRevisionNo, pdoCatalog, pdoOffsetRX, pdoOffsetTX);");

        foreach (IEtherCATPDO pdo in busSlaveCfg.RxPdo)
        {
          foreach (IEtherCATPDOEntry pdoEntry in pdo.PDOEntries)
          {
            EtherCATTypeInfo type = null;
            if (ecTypeMap.TryGetValue(pdoEntry.DataType, out type))
            {
              string strLine = string.Format("            {0,-23} : {1};", STXEscape(pdo.Name + "_" + pdoEntry.Name), type._strSTXFCInputOutputType);
              writerClasses.WriteLine(strLine);

              strLine = string.Format("    {0}.{1}(pdoCatalog.PDOS[pdoOffsetRX + PDO_OFFSETS_RX.{0}]);", STXEscape(pdo.Name + "_" + pdoEntry.Name), type._strSTXFCInputOutputType);
              writerConstructors.WriteLine(strLine);
            }

            PDOEntryInfo pdoEntryInfo = FindPDOEntryInfo(busSlave.DeviceId, "", true, pdo.Name, pdoEntry.Name);
            if (pdoEntryInfo != null)
            {
              pdoOffsetInfosRX.Add(new Tuple<string, int>(STXEscape(pdo.Name + "_" + pdoEntry.Name), pdoEntryInfo.Idx - iFirstRxPDOIdx));
            }
          }
        }


        foreach (IEtherCATPDO pdo in busSlaveCfg.TxPdo)
        {
          foreach (IEtherCATPDOEntry pdoEntry in pdo.PDOEntries)
          {
            EtherCATTypeInfo type = null;
            if (ecTypeMap.TryGetValue(pdoEntry.DataType, out type))
            {
              string strLine = string.Format("            {0,-23} : {1};",
                STXEscape(pdo.Name + "_" + pdoEntry.Name), type._strSTXFCInputType);
              writerClasses.WriteLine(strLine);
              strLine = string.Format("    {0}.{1}(pdoCatalog.PDOS[pdoOffsetTX + PDO_OFFSETS_TX.{0}]);",
                STXEscape(pdo.Name + "_" + pdoEntry.Name), type._strSTXFCInputType);

              writerConstructors.WriteLine(strLine);
            }

            PDOEntryInfo pdoEntryInfo = FindPDOEntryInfo(busSlave.DeviceId, "", false, pdo.Name, pdoEntry.Name);
            if (pdoEntryInfo != null)
            {
              pdoOffsetInfosTX.Add(new Tuple<string, int>(STXEscape(pdo.Name + "_" + pdoEntry.Name), pdoEntryInfo.Idx - iFirstTxPDOIdx));
            }

          }
        }

        writerConstructors.WriteLine("end_function");
        writerConstructors.WriteLine();

        writerClasses.WriteLine("            function " + strClassName + "(");
        writerClasses.WriteLine("                wDeviceId      : word,");
        writerClasses.WriteLine("                dwVendorId     : dword,");
        writerClasses.WriteLine("                dwProductCode  : dword,");
        writerClasses.WriteLine("                dwRevisionNo   : dword,");
        writerClasses.WriteLine("                ref pdoCatalog : EtherCATPDOCatalog,");
        writerClasses.WriteLine("                pdoOffsetRX    : int,");
        writerClasses.WriteLine("                pdoOffsetTX    : int);");
        writerClasses.WriteLine("        type");
        if (pdoOffsetInfosRX.Count > 0)
        {
          writerClasses.Write("            PDO_OFFSETS_RX : enum (");
          bool first = true;
          foreach (Tuple<string, int> entry in pdoOffsetInfosRX)
          {
            if (!first) writerClasses.Write(", ");
            first = false;
            writerClasses.Write(string.Format("{0}={1}", entry.Item1, entry.Item2));
          }
          writerClasses.WriteLine(");");
        }
        if (pdoOffsetInfosTX.Count > 0)
        {
          writerClasses.Write("            PDO_OFFSETS_TX : enum (");
          bool first = true;
          foreach (Tuple<string, int> entry in pdoOffsetInfosTX)
          {
            if (!first) writerClasses.Write(", ");
            first = false;
            writerClasses.Write(string.Format("{0}={1}", entry.Item1, entry.Item2));
          }
          writerClasses.WriteLine(");");
        }
        writerClasses.WriteLine("        end_type");
        writerClasses.WriteLine("    end_class;");

        if (!string.IsNullOrEmpty(busSlave.STXSupportClass))
        {
          writerClasses.WriteLine("end_type");
          writerClasses.WriteLine();

          writerClasses.WriteLine(string.Format("#include \"{0}.stxp\"", busSlave.STXSupportClass));
          writerClasses.WriteLine();
          writerClasses.WriteLine("type");
        }
      }

      // write class for instance of the slave device
      {
        string strSlaveInstanceClassName = EtherCATSTXSlaveInstanceClassName(busSlave);

        writerClasses.WriteLine("    // {0} : {1} {2}", GetEtherCATSlaveUserName(busSlave), busSlave.EtherCATConfig.VendorName, busSlave.EtherCATConfig.Description);
        if (!string.IsNullOrEmpty(busSlave.STXSupportClass))
        {
          writerClasses.WriteLine("    {0} : class({1})", strSlaveInstanceClassName, busSlave.STXSupportClass);
        }
        else
        {
          writerClasses.WriteLine("    {0} : class({1})", strSlaveInstanceClassName, strClassName);
        }
        writerClasses.WriteLine("        public");
        writerClasses.WriteLine("            function {0}(ref pdoCatalog : EtherCATPDOCatalog, pdoOffsetRX : int, pdoOffsetTX : int);", strSlaveInstanceClassName);
        writerConstructors.WriteLine("function {0}.{0}(ref pdoCatalog : EtherCATPDOCatalog, pdoOffsetRX : int, pdoOffsetTX : int)", strSlaveInstanceClassName, strSlaveInstanceClassName);
        if (!string.IsNullOrEmpty(busSlave.STXSupportClass))
        {
          writerConstructors.WriteLine(string.Format("    this.{0}({1}, {2}, {3}, {4}, pdoCatalog, pdoOffsetRX, pdoOffsetTX);",
            busSlave.STXSupportClass, busSlave.DeviceId, busSlave.EtherCATConfig.VendorID, busSlave.EtherCATConfig.ProductCode, busSlave.EtherCATConfig.RevisionNo));
        }
        else
        {
          writerConstructors.WriteLine(string.Format("    this.{0}({1}, {2}, {3}, {4}, pdoCatalog, pdoOffsetRX, pdoOffsetTX);",
            strClassName, busSlave.DeviceId, busSlave.EtherCATConfig.VendorID, busSlave.EtherCATConfig.ProductCode, busSlave.EtherCATConfig.RevisionNo));
        }

        // initialize further modules (if any)
        iNumMods = busSlave.Devices.Count() - 1;
        modCfgEn = busSlave.ModuleEtherCATConfigs.GetEnumerator();
        modCfgEn.MoveNext();
        devEnum = busSlave.Devices.GetEnumerator();
        devEnum.MoveNext();
        // skip the first, which is the slave itself
        devEnum.MoveNext();
        for (int i = 1; i <= iNumMods; i++)
        {
          IEtherCATConfiguration modCfg = modCfgEn.Current;
          modCfgEn.MoveNext();
          IDevice device = devEnum.Current;
          devEnum.MoveNext();
          if (modCfg != null)
          {
            int iFirstRxPDOIdxOfMod = -1;
            int iFirstTxPDOIdxOfMod = -1;
            foreach (PDOEntryInfo pdoEntryInfo in _pdoEntryInfos)
            {
              if (pdoEntryInfo.DeviceId == busSlave.DeviceId && string.Equals(pdoEntryInfo.ModuleName, device.UserName))
              {
                if (pdoEntryInfo.RX)
                {
                  if (iFirstRxPDOIdx == -1) iFirstRxPDOIdx = _pdoEntryInfos.First(p => p.DeviceId == busSlave.DeviceId && p.RX).Idx;
                  if (iFirstRxPDOIdxOfMod == -1) iFirstRxPDOIdxOfMod = pdoEntryInfo.Idx - iFirstRxPDOIdx;
                }
                else
                {
                  if (iFirstTxPDOIdx == -1) iFirstTxPDOIdx = _pdoEntryInfos.First(p => p.DeviceId == busSlave.DeviceId && !p.RX).Idx;
                  if (iFirstTxPDOIdxOfMod == -1) iFirstTxPDOIdxOfMod = pdoEntryInfo.Idx - iFirstTxPDOIdx;
                }
              }
            }

            if (string.IsNullOrEmpty(device.STXSupportClass))
            {
              string strClassLine = string.Format("            {0} : {1};", STXEscape(device.UserName), EtherCATSTXModuleClassName(busSlave, device));
              writerClasses.WriteLine(strClassLine);
              strClassLine = string.Format("    {0}.{1}(this, {2}, pdoCatalog, pdoOffsetRX+{3}, pdoOffsetTX+{4});",
                STXEscape(device.UserName), EtherCATSTXModuleClassName(busSlave, device), i, iFirstRxPDOIdxOfMod > 0 ? iFirstRxPDOIdxOfMod : 0, iFirstTxPDOIdxOfMod > 0 ? iFirstTxPDOIdxOfMod : 0);
              writerConstructors.WriteLine(strClassLine);
            }
            else
            {
              string strClassLine = string.Format("            {0} : {1};", STXEscape(device.UserName), device.STXSupportClass);
              writerClasses.WriteLine(strClassLine);
              strClassLine = string.Format("    {0}.{1}(this, {2}, pdoCatalog, pdoOffsetRX+{3}, pdoOffsetTX+{4});",
                STXEscape(device.UserName), device.STXSupportClass, i, iFirstRxPDOIdxOfMod > 0 ? iFirstRxPDOIdxOfMod : 0, iFirstTxPDOIdxOfMod > 0 ? iFirstTxPDOIdxOfMod : 0);
              writerConstructors.WriteLine(strClassLine);
            }
          }
        }

        writerClasses.WriteLine("    end_class;");
        writerClasses.WriteLine();

        writerConstructors.WriteLine("end_function;");
        writerConstructors.WriteLine();      
      }
    }


    interface IBusSlaveSTXTemplate
    {
      void GenerateSTXClassDecl (StreamWriter           writerInclude, 
                                 IBusSlave              busSlave, 
                                 System.Collections.Generic.ISet<string> stxClassSet);

      void GenerateSTXConstructor(StreamWriter writerInclude,   
                                  IBusSlave            busSlave, 
                                  ISet<string>         stxConstructorSet);

    }

    private bool JX3TypeMappable (string jx3type)
    {
      switch (jx3type)
      {
        case "regINT":
        case "int":
        case "":
          return true;

        case "string":
          return false;

        default:
          return false;
      }
    }

    private string JX3MapType (string jx3type)
    {
      switch (jx3type)
      {
        case "regINT":
        case "int":
        case "":
          return "JcInputOutputInt32VL";

        default:
          return "JcInputOutputInt32VL";
      }

    }

    private void GenerateSTXFromSetupData(TextWriter writerClasses, TextWriter writerConstructors, string productName, SetupData setupData, bool isModule)
    {
      // group registers according to their groups
      Dictionary <string, GroupInfo> groups = new Dictionary<string, GroupInfo>();

      foreach (SetupGroup group in setupData.Groups)
      {
        GroupInfo groupInfo;
        if (!groups.ContainsKey(group.Name))
        {
          groupInfo = new GroupInfo();
          groups[group.Name] = groupInfo;
        }
        else groupInfo = groups[group.Name];

        foreach (Register reg in group.Registers)
        {
          if (  string.IsNullOrEmpty(reg.PubVarBusNode) 
             && string.IsNullOrEmpty(reg.PubVarController)
             && JX3TypeMappable(reg.Type))
          {
            string name = STXEscape(reg.Name);
            int iCount = 0;
            while (groupInfo.Registers.ContainsKey(name)) 
            { 
              name = STXEscape(reg.Name + "_" + iCount.ToString());
              iCount++;
            }
            groupInfo.Registers[name] = reg;
          }
        }

        foreach (SetupGroup subGroup in group.Groups)
        {
          GroupInfo subGroupInfo;
          if (!groupInfo.SubGroups.ContainsKey(subGroup.Name))
          {
            subGroupInfo = new GroupInfo();
            groupInfo.SubGroups[subGroup.Name] = subGroupInfo;
          }
          else subGroupInfo = groupInfo.SubGroups[subGroup.Name];

          foreach (Register reg in subGroup.Registers)
          {
            if (  string.IsNullOrEmpty(reg.PubVarBusNode) 
               && string.IsNullOrEmpty(reg.PubVarController)
               && JX3TypeMappable(reg.Type))
            {
              string name = STXEscape(reg.Name);
              int iCount = 0;
              while (subGroupInfo.Registers.ContainsKey(name))
              {
                name = STXEscape(reg.Name + "_" + iCount.ToString());
                iCount++;
              }
              subGroupInfo.Registers[name] = reg;
            }
          }
        }
      }


      foreach (KeyValuePair <string, GroupInfo> group in groups)
      {
        if (group.Value.Registers.Count == 0 && group.Value.SubGroups.Count == 0) continue;

        foreach (KeyValuePair <string, GroupInfo> subGroup in group.Value.SubGroups)
        {
          string subGroupClassName = STXEscape(productName + "_" + group.Key + "_" + subGroup.Key);
          if (!_stxClassSet.Contains(subGroupClassName))
          {
            _stxClassSet.Add(subGroupClassName);

            writerClasses.WriteLine("    {0} : class", subGroupClassName);
            writerClasses.WriteLine("        public");

            if (isModule) writerConstructors.WriteLine("function {0}.{0}(mno:int)", subGroupClassName);
            else          writerConstructors.WriteLine("sub {0}.{0}", subGroupClassName);

            foreach (KeyValuePair<string, Register> reg in subGroup.Value.Registers)
            {
              string strInputOutputType = JX3MapType(reg.Value.Type);

              writerClasses.WriteLine("            {0} : {1} ; // {2}", reg.Key, strInputOutputType, reg.Value.Comment);

              if (isModule) writerConstructors.WriteLine("    {0}.{1} (100000000 + mno*10000 + {2});", reg.Key, strInputOutputType, reg.Value.RegNo);            
              else          writerConstructors.WriteLine("    {0}.{1} ({2});", reg.Key, strInputOutputType, reg.Value.RegNo);
            }

            if (isModule) writerClasses.WriteLine("            function {0}(mno:int);", subGroupClassName);
            else          writerClasses.WriteLine("            sub {0};", subGroupClassName);

            writerClasses.WriteLine("    end_class;");

            if (isModule) writerConstructors.WriteLine("end_function;");
            else          writerConstructors.WriteLine("end_sub;");

            writerConstructors.WriteLine();
          }
        }

        string groupClassName = STXEscape(productName + "_" + group.Key);
        if (!_stxClassSet.Contains(groupClassName))
        {
          _stxClassSet.Add(groupClassName);

          writerClasses.WriteLine("    {0} : class", groupClassName);
          writerClasses.WriteLine("        public");

          if (isModule) writerConstructors.WriteLine("function {0}.{0}(mno:int)", groupClassName);
          else          writerConstructors.WriteLine("sub {0}.{0}", groupClassName);

          foreach (KeyValuePair<string, GroupInfo> subGroup in group.Value.SubGroups)
          {
            string tgtClassName = STXEscape(productName + "_" + group.Key + "_" + subGroup.Key);

            writerClasses.WriteLine("            {0} : {1};", STXEscape(subGroup.Key), tgtClassName);
            if (isModule) writerConstructors.WriteLine("    {0}.{1}(mno);", STXEscape(subGroup.Key), tgtClassName);
            else          writerConstructors.WriteLine("    {0}.{1};", STXEscape(subGroup.Key), tgtClassName);
          }

          foreach (KeyValuePair<string, Register> reg in group.Value.Registers)
          {
            string strInputOutputType = JX3MapType(reg.Value.Type);

            writerClasses.WriteLine("            {0} : {1} ; // {2}", reg.Key, strInputOutputType, reg.Value.Comment);

            if (isModule) writerConstructors.WriteLine("    {0}.{1} (100000000 + mno*10000 + {2}) ;", reg.Key, strInputOutputType, reg.Value.RegNo);            
            else          writerConstructors.WriteLine("    {0}.{1} ({2}) ;", reg.Key, strInputOutputType, reg.Value.RegNo);
          }
          if (isModule) writerClasses.WriteLine("            function {0}(mno:int);", groupClassName);
          else          writerClasses.WriteLine("            sub {0};", groupClassName);
          writerClasses.WriteLine("    end_class;");
          if (isModule) writerConstructors.WriteLine("end_function;");
          else          writerConstructors.WriteLine("end_sub;");
          writerConstructors.WriteLine();
        }
      }

      string className = STXEscape(productName);
      if (isModule) writerClasses.WriteLine("    {0} : class(JcJX3BusNode)", className);
      else          writerClasses.WriteLine("    {0} : class(JetControl)", className);
      writerClasses.WriteLine("        public");
      if (isModule) writerConstructors.WriteLine("function {0}.{0}(mno:int)", className);
      else          writerConstructors.WriteLine("sub {0}.{0}", className);
      foreach (KeyValuePair<string, GroupInfo> group in groups)
      {
        if (group.Value.Registers.Count == 0 && group.Value.SubGroups.Count == 0) continue;
        string tgtClassName = STXEscape(productName + "_" + group.Key);
        writerClasses.WriteLine("            {0} : {1};", STXEscape(group.Key), tgtClassName);
        if (isModule) writerConstructors.WriteLine("    {0}.{1}(mno);", STXEscape(group.Key), tgtClassName);
        else          writerConstructors.WriteLine("    {0}.{1};", STXEscape(group.Key), tgtClassName);
      }
      writerClasses.WriteLine();
      if (isModule) writerClasses.WriteLine("            function {0}(mno:int);", className);
      else          writerClasses.WriteLine("            sub {0};", className);
    }


    private void ExportHardwareTreeJX3BusNode (TextWriter writerClasses, TextWriter writerConstructors, IBusSlave busSlave)
    {
      string className = STXEscape(busSlave.ProductName);

      if (!_stxClassSet.Contains(className))
      {
        _stxClassSet.Add(className);

        Controller   controller;
        Module       module;
        XmlHardwareData xmlHardwareData = _hwmClient.GetXMLControllerDataFromID(busSlave.InternalID, out controller, out module);
        
        if (xmlHardwareData != null)
        {
          SetupData setupData = xmlHardwareData.SetupData;
          GenerateSTXFromSetupData(writerClasses, writerConstructors, busSlave.ProductName, setupData, true);
          writerClasses.WriteLine("    end_class;");
          writerConstructors.WriteLine("end_function;");
          writerConstructors.WriteLine();
        }
        else
        {
          writerClasses.WriteLine("    {0} : class(JcJX3BusNode)", className);
          writerClasses.WriteLine("        public");
          writerClasses.WriteLine("        // FIXME: unknown bus slave '{0}'", busSlave.InternalID);
          writerClasses.WriteLine("            function {0}(mno:int);", className);
          writerClasses.WriteLine("    end_class;");
        }
      }
      writerClasses.WriteLine();
    }

    private void ExportHardwareTreeController(TextWriter writerClasses, TextWriter writerConstructors, IMainController ctrl)
    {
      Controller   controller;
      Module       module;
      string       internalId = ServiceProvider.Get<IHardwareService>().HardwareData.ControllerIdToInternalId((ControllerID)ctrl.ControllerType.ID);
      XmlHardwareData xmlHardwareData = _hwmClient.GetXMLControllerDataFromID(internalId, out controller, out module);

      if (xmlHardwareData != null && xmlHardwareData.SetupData != null)
      {
        SetupData setupData = xmlHardwareData.SetupData;
        GenerateSTXFromSetupData(writerClasses, writerConstructors, _ctrlNode.ControllerType.DisplayName, setupData, false);
      }
      else
      {
        writerClasses.WriteLine("    {0}: class (JetControl)", STXEscape(_ctrlNode.ControllerType.DisplayName));
        writerClasses.WriteLine("        public");

        if (internalId.Equals("C83"))
        {
          writerClasses.WriteLine("            I101 : JcInputBoolIX;");
          writerClasses.WriteLine("            I102 : JcInputBoolIX;");
          writerClasses.WriteLine("            I103 : JcInputBoolIX;");
          writerClasses.WriteLine("            I104 : JcInputBoolIX;");
          writerClasses.WriteLine("            I105 : JcInputBoolIX;");
          writerClasses.WriteLine("            I106 : JcInputBoolIX;");
          writerClasses.WriteLine("            I107 : JcInputBoolIX;");
          writerClasses.WriteLine("            I108 : JcInputBoolIX;");
          writerClasses.WriteLine("            I109 : JcInputBoolIX;");
          writerClasses.WriteLine("            I110 : JcInputBoolIX;");
          writerClasses.WriteLine("            I111 : JcInputBoolIX;");
          writerClasses.WriteLine("            I112 : JcInputBoolIX;");
          writerClasses.WriteLine("            I113 : JcInputBoolIX;");
          writerClasses.WriteLine("            I114 : JcInputBoolIX;");
          writerClasses.WriteLine("            I115 : JcInputBoolIX;");
          writerClasses.WriteLine("            I116 : JcInputBoolIX;");
          writerClasses.WriteLine("            O101 : JcInputOutputBoolQX;");
          writerClasses.WriteLine("            O102 : JcInputOutputBoolQX;");
          writerClasses.WriteLine("            O103 : JcInputOutputBoolQX;");
          writerClasses.WriteLine("            O104 : JcInputOutputBoolQX;");
          writerClasses.WriteLine("            O105 : JcInputOutputBoolQX;");
          writerClasses.WriteLine("            O106 : JcInputOutputBoolQX;");
          writerClasses.WriteLine("            O107 : JcInputOutputBoolQX;");
          writerClasses.WriteLine("            O108 : JcInputOutputBoolQX;");
          writerClasses.WriteLine("            O109 : JcInputOutputBoolQX;");
          writerClasses.WriteLine("            O110 : JcInputOutputBoolQX;");
          writerClasses.WriteLine("            O111 : JcInputOutputBoolQX;");
          writerClasses.WriteLine("            O112 : JcInputOutputBoolQX;");
          writerClasses.WriteLine("            O113 : JcInputOutputBoolQX;");
          writerClasses.WriteLine("            O114 : JcInputOutputBoolQX;");
          writerClasses.WriteLine("            O115 : JcInputOutputBoolQX;");
          writerClasses.WriteLine("            O116 : JcInputOutputBoolQX;");
          writerClasses.WriteLine("            sub {0};", STXEscape(_ctrlNode.ControllerType.DisplayName));

          writerConstructors.WriteLine("sub {0}.{0};", STXEscape(ctrl.ControllerType.DisplayName));
          writerConstructors.WriteLine("    I101.JcInputBoolIX(100000101);");
          writerConstructors.WriteLine("    I102.JcInputBoolIX(100000102);");
          writerConstructors.WriteLine("    I103.JcInputBoolIX(100000103);");
          writerConstructors.WriteLine("    I104.JcInputBoolIX(100000104);");
          writerConstructors.WriteLine("    I105.JcInputBoolIX(100000105);");
          writerConstructors.WriteLine("    I106.JcInputBoolIX(100000106);");
          writerConstructors.WriteLine("    I107.JcInputBoolIX(100000107);");
          writerConstructors.WriteLine("    I108.JcInputBoolIX(100000108);");
          writerConstructors.WriteLine("    I109.JcInputBoolIX(100000109);");
          writerConstructors.WriteLine("    I110.JcInputBoolIX(100000110);");
          writerConstructors.WriteLine("    I111.JcInputBoolIX(100000111);");
          writerConstructors.WriteLine("    I112.JcInputBoolIX(100000112);");
          writerConstructors.WriteLine("    I113.JcInputBoolIX(100000113);");
          writerConstructors.WriteLine("    I114.JcInputBoolIX(100000114);");
          writerConstructors.WriteLine("    I115.JcInputBoolIX(100000115);");
          writerConstructors.WriteLine("    I116.JcInputBoolIX(100000116);");
          writerConstructors.WriteLine("    O101.JcInputOutputBoolQX(100000101);");
          writerConstructors.WriteLine("    O102.JcInputOutputBoolQX(100000102);");
          writerConstructors.WriteLine("    O103.JcInputOutputBoolQX(100000103);");
          writerConstructors.WriteLine("    O104.JcInputOutputBoolQX(100000104);");
          writerConstructors.WriteLine("    O105.JcInputOutputBoolQX(100000105);");
          writerConstructors.WriteLine("    O106.JcInputOutputBoolQX(100000106);");
          writerConstructors.WriteLine("    O107.JcInputOutputBoolQX(100000107);");
          writerConstructors.WriteLine("    O108.JcInputOutputBoolQX(100000108);");
          writerConstructors.WriteLine("    O109.JcInputOutputBoolQX(100000109);");
          writerConstructors.WriteLine("    O110.JcInputOutputBoolQX(100000110);");
          writerConstructors.WriteLine("    O111.JcInputOutputBoolQX(100000111);");
          writerConstructors.WriteLine("    O112.JcInputOutputBoolQX(100000112);");
          writerConstructors.WriteLine("    O113.JcInputOutputBoolQX(100000113);");
          writerConstructors.WriteLine("    O114.JcInputOutputBoolQX(100000114);");
          writerConstructors.WriteLine("    O115.JcInputOutputBoolQX(100000115);");
          writerConstructors.WriteLine("    O116.JcInputOutputBoolQX(100000116);");
        }
        else
        {
          writerClasses.WriteLine("            // FIXME: missing XML setup data!");
        }
      }

      if (_etherCatBusMaster != null) writerClasses.WriteLine("            etherCAT : JcBUSEtherCAT;");
      if (_jx3BusMaster      != null) writerClasses.WriteLine("            jx3      : JcBUSJX3;");
      writerClasses.WriteLine("    end_class;");
      writerClasses.WriteLine();
      if (_etherCatBusMaster != null) writerConstructors.WriteLine("    etherCAT.JcBUSEtherCAT;");
      if (_jx3BusMaster != null) writerConstructors.WriteLine("    jx3.JcBUSJX3;");
      writerConstructors.WriteLine("end_sub;");
      writerConstructors.WriteLine();
    }

    internal void ExportHardwareTreeSTXP(string strHardwareTreeFilename)
    {
      using (StreamWriter writerInclude = new StreamWriter(strHardwareTreeFilename, false, Encoding.UTF8))
      {
        writerInclude.WriteLine("// --------------------------------------------------------------------");
        writerInclude.WriteLine("// *** DO NOT EDIT *** Automatically Generated Code *** DO NOT EDIT ***");
        writerInclude.WriteLine("// --------------------------------------------------------------------");
        writerInclude.WriteLine("// ");
        writerInclude.WriteLine("// JetSym Version:      6.1.1.11993");
        writerInclude.WriteLine("// ");
        writerInclude.WriteLine("// --------------------------------------------------------------------");
        writerInclude.WriteLine("// Copyright (c) 2026, Obdenor Automation AG");
        writerInclude.WriteLine("// --------------------------------------------------------------------");
        writerInclude.WriteLine();
        writerInclude.WriteLine("#ifdef _JETSDK_ETHERCAT_SYSCALL_FUNCTION_SDO_PDO_ACTIVATED");
        writerInclude.WriteLine();
        writerInclude.WriteLine("#include \"STXFC.stxp\"");
        writerInclude.WriteLine();
        writerInclude.WriteLine("type ");

        StringWriter   writerConstructors = new StringWriter();

        if (_etherCatBusMaster != null)
        {
          List< IEtherCATModule > ecSlaves = _etherCatBusMaster.Slaves.OfType<IEtherCATModule>().Where(s => s.IsPhysicallyConnected).ToList();

          foreach (IEtherCATModule ecSlave in ecSlaves)
          {
            ExportHardwareTreeEtherCATSlave(writerInclude, writerConstructors, ecSlave);
          }

          writerInclude.WriteLine("    JcBUSEtherCAT: class");
          writerInclude.WriteLine("        public");
          writerInclude.WriteLine("            m_pdoCatalog : EtherCATPDOCatalog;");
          writerInclude.WriteLine("            sub JcBUSEtherCat;");
          foreach (IEtherCATModule ecSlave in ecSlaves)
          {
            writerInclude.WriteLine("            {0} : {1};", GetEtherCATSlaveUserName(ecSlave), EtherCATSTXSlaveInstanceClassName(ecSlave));
          }
          writerInclude.WriteLine("    end_class;");
          writerInclude.WriteLine();        
        }

        if (_jx3BusMaster != null)
        {
          List<IBusSlave>   jx3Slaves = _jx3BusMaster.Slaves.ToList();

          foreach (IBusSlave jx3Slave in jx3Slaves)
          {
            ExportHardwareTreeJX3BusNode(writerInclude, writerConstructors, jx3Slave);
          }

          writerInclude.WriteLine("    JcBUSJX3: class");
          writerInclude.WriteLine("        public");
          writerInclude.WriteLine("            sub JcBUSJX3;");
          foreach (IBusSlave jx3Slave in jx3Slaves)
          {
            writerInclude.WriteLine("            {0} : {1};", jx3Slave.UserName, STXEscape(jx3Slave.ProductName));
          }
          writerInclude.WriteLine("    end_class;");
          writerInclude.WriteLine();
        }

        ExportHardwareTreeController(writerInclude, writerConstructors, _ctrlNode);

        writerInclude.WriteLine("    JcHardwareTree: class");
        writerInclude.WriteLine("        public");
        writerInclude.WriteLine("            sub JcHardwareTree;");
        writerInclude.WriteLine("            master : {0};", STXEscape(_ctrlNode.ControllerType.DisplayName));
        writerInclude.WriteLine("    end_class;");
        writerInclude.WriteLine("end_type;");
        writerInclude.WriteLine();

        writerInclude.WriteLine(writerConstructors.ToString());

        if (_etherCatBusMaster != null)
        {
          List<IEtherCATModule> ecSlaves = _etherCatBusMaster.Slaves.OfType<IEtherCATModule>().Where(s => s.IsPhysicallyConnected).ToList();

          writerInclude.WriteLine("sub JcBUSEtherCAT.JcBUSEtherCAT");
          writerInclude.WriteLine("    m_pdoCatalog.EtherCATPDOCatalog;");
          foreach (IEtherCATModule ecSlave in ecSlaves)
          {
            int iFirstTxIdx = -1;
            int iFirstRxIdx = -1;
            foreach (PDOEntryInfo pdoEntryInfo in _pdoEntryInfos)
            {
              if (pdoEntryInfo.DeviceId == ecSlave.DeviceId)
              {
                if (pdoEntryInfo.RX && iFirstRxIdx == -1) iFirstRxIdx        = pdoEntryInfo.Idx;
                if (!pdoEntryInfo.RX && iFirstTxIdx == -1) iFirstTxIdx = pdoEntryInfo.Idx;
              }
            }

            writerInclude.WriteLine("    {0}.{1}(m_pdoCatalog, {2}, {3});", GetEtherCATSlaveUserName(ecSlave), EtherCATSTXSlaveInstanceClassName(ecSlave), iFirstRxIdx, iFirstTxIdx);
          }

          writerInclude.WriteLine("end_sub");
          writerInclude.WriteLine();
        }

        if (_jx3BusMaster != null)
        {
          List<IBusSlave> jx3Slaves = _jx3BusMaster.Slaves.ToList();

          writerInclude.WriteLine("sub JcBUSJX3.JcBUSJX3");

          int iCount = 2;
          foreach (IBusSlave jx3Slave in jx3Slaves)
          {
            writerInclude.WriteLine("   {0}.{1}({2});", jx3Slave.UserName, STXEscape(jx3Slave.ProductName), iCount);
            iCount++;
          }
          writerInclude.WriteLine("end_sub");
          writerInclude.WriteLine();
        }

        writerInclude.WriteLine("sub JcHardwareTree.JcHardwareTree");
        writerInclude.WriteLine("    master.{0};", STXEscape(_ctrlNode.ControllerType.DisplayName));
        writerInclude.WriteLine("end_sub;");
        writerInclude.WriteLine();

        writerInclude.WriteLine("#endif // _JETSDK_ETHERCAT_SYSCALL_FUNCTION_SDO_PDO_ACTIVATED");

      }
    }

    private string CSVEscape (string strName)
    {
      return '"' + strName.Replace("\"", "\"\"") + '"';
    }

    internal bool ExportHardwareTreeDevicesConstPDO (string strPDOFilename, string strDevicesConstFilename, string strTargetPath, ref string strENIBuildMsg, ref int numENIErrors)
    {
      bool bExportOk = false;

      if (_hwConfig != null)
      {
        IBusMaster busMaster = _hwConfig.MainController.BusMasters?.SingleOrDefault(bm => bm.Type == BusType.EtherCAT);

        if (busMaster != null)
        {          
          Trace.WriteLine("Running ENI Engine...");
          Stopwatch sw = Stopwatch.StartNew();

          EniBuilderLogger logger = new EniBuilderLogger();
          string strConfigENITargetPath = Path.Combine(strTargetPath, _hwConfig.Name);
          ConfigBuilder.Write(new DirectoryInfo(strConfigENITargetPath), _hwConfig, _hwConfig.Controller, Solnolia.Common.Hardware.ConfigBuilder.CONFIG_ENI_XML, logger.MsgHandler);
          Trace.WriteLine("Running ENI Engine... done. Took " + (sw.ElapsedMilliseconds/1000.0).ToString() + " seconds.");

          strENIBuildMsg = logger.GetENIBuildMsg();
          numENIErrors = logger.GetNumErrors();

          if (numENIErrors == 0)
          {
            List<IEtherCATModule> ecSlaves = busMaster.Slaves.OfType<IEtherCATModule>().Where(s => s.IsPhysicallyConnected).ToList();

            StringWriter writerConstructors = new StringWriter();
            Dictionary<int, IEtherCATModule> physAddr2Slave = new Dictionary<int, IEtherCATModule>();
            foreach (IEtherCATModule busSlave in ecSlaves)
            {
              Trace.WriteLine("busSlave: StationAddress: " + busSlave.StationAddress.ToString() + ", DeviceID: " + busSlave.DeviceId.ToString() + ", UserName: " + busSlave.UserName);
              writerConstructors.WriteLine(string.Format("    slaves[{0}].dwDeviceID := {1}; slaves[{2}].wPhysAddr := {3};", physAddr2Slave.Count, busSlave.DeviceId, physAddr2Slave.Count, busSlave.StationAddress));

              physAddr2Slave.Add(busSlave.StationAddress, busSlave);
            }
            Trace.WriteLine("busSlave: all slaves done.");

            string       xmlECENIFilename = Path.Combine(strConfigENITargetPath, "ConfigENI.xml");

            XmlDocument  xmlDoc = new XmlDocument();
            xmlDoc.Load(xmlECENIFilename);
            Regex regEx = new Regex(@"^Module (\d+) [^.]*\.(.+)");
            HashSet<string> pdoAdresses = new HashSet<string>();
            int iNumPdos = 0;

            using (StreamWriter writer = new StreamWriter(strPDOFilename))
            {
              writer.WriteLine("Protocol,IOType,Node,Device,PDO,Entry,BusID,DeviceID,BitLen,BitOffset,DataType,ObjIndex,SubIdx");

              using (StreamWriter writerInclude = new StreamWriter(strDevicesConstFilename, false, Encoding.UTF8))
              {
                writerInclude.WriteLine("// --------------------------------------------------------------------");
                writerInclude.WriteLine("// *** DO NOT EDIT *** Automatically Generated Code *** DO NOT EDIT ***");
                writerInclude.WriteLine("// --------------------------------------------------------------------");
                writerInclude.WriteLine("// ");
                writerInclude.WriteLine("// JetSym Version:      " + _hwmClient.ProductVersion);
                writerInclude.WriteLine("// ");
                writerInclude.WriteLine("// --------------------------------------------------------------------");
                writerInclude.WriteLine("// Copyright (c) 2026, Obdenor Automation AG");
                writerInclude.WriteLine("// --------------------------------------------------------------------");
                writerInclude.WriteLine();
                writerInclude.WriteLine("#ifdef _JETSDK_ETHERCAT_SYSCALL_FUNCTION_SDO_PDO_ACTIVATED");
                writerInclude.WriteLine("const ");

                // read PDO-Offset from ENI
                Dictionary<string, int> pdoOffsets = new Dictionary<string, int>();
                foreach (XmlNode xmlNode in xmlDoc.SelectNodes("/EtherCATConfig/Config/ProcessImage/Inputs/Variable | /EtherCATConfig/Config/ProcessImage/Outputs/Variable"))
                {
                  string strEntryName   = xmlNode.GetValue<string>("Name",      "");
                  int    iPDOOffset     = xmlNode.GetValue<int>   ("BitOffs",    0);
                  pdoOffsets[strEntryName] = iPDOOffset;
                }

                HashSet<string> eniSlavePDOEntries = new HashSet<string>();

                bool bIsFirst = true;
                foreach (XmlNode xmlSlaveNode in xmlDoc.SelectNodes("/EtherCATConfig/Config/Slave"))
                {

                  XmlElement xmlElemSlaveInfo = (XmlElement)xmlSlaveNode.SelectSingleNode("Info");
                  int  iSlavePyhsAddr = xmlElemSlaveInfo.GetValue<int>   ("PhysAddr",    0);
                  string strSlaveName   = xmlElemSlaveInfo.GetValue<string>("Name",      "");

                  if (physAddr2Slave.ContainsKey(iSlavePyhsAddr) && physAddr2Slave.ContainsKey(iSlavePyhsAddr))
                  {
                    IEtherCATModule busSlave = physAddr2Slave[iSlavePyhsAddr];

                    if (!busSlave.IsAxis)
                    {
                      String strClassName = STXEscape(GetEtherCATSlaveUserName(busSlave));
                      if (!eniSlavePDOEntries.Contains(strClassName))
                      {
                        writerInclude.WriteLine();
                        writerInclude.WriteLine(string.Format("	SPDOAddr_{0} = {1};", strClassName, busSlave.DeviceId));
                        eniSlavePDOEntries.Add(strClassName);
                      }

                      XmlNodeList xmlNodes = xmlSlaveNode.SelectNodes("ProcessData/TxPdo | ProcessData/RxPdo");
                      foreach (XmlNode xmlProcessDataNode in xmlNodes)
                      {
                        string strPdoName = xmlProcessDataNode.GetValue<string>("Name", "");
                        string strModuleName = "";
                        bool pdoFound = false;

                        string strExportName = strSlaveName + '.' + strPdoName;
                        foreach (Match m in regEx.Matches(strPdoName))
                        {
                          int iModNo;
                          if (int.TryParse (m.Groups[1].Value, out iModNo))
                          {
                            int iDevIdx = 0;
                            foreach (IDevice dev in busSlave.Devices)
                            {
                              if (iDevIdx == iModNo)
                              {
                                strPdoName = m.Groups[2].Value;
                                strModuleName = dev.UserName;
                                pdoFound = true;
                                break;
                              }
                              iDevIdx++;
                            }

                            if (!pdoFound && iModNo > 0 && iModNo <= busSlave.EtherCATConfig.Slots.Count)
                            {
                              IEtherCATSlot slot = busSlave.EtherCATConfig.Slots[iModNo-1];
                              if (slot.MinInstances == 1 && slot.MaxInstances == 1)
                              {
                                strPdoName = m.Groups[2].Value;
                                strModuleName = "Mod" + iModNo.ToString();
                                pdoFound = true;
                              }
                            }
                          }
                        }

                        foreach (XmlNode entryNode in xmlProcessDataNode.SelectNodes("Entry"))
                        {
                          string strEntryName   = entryNode.GetValue<string>("Name",      "");
                          if (strEntryName.Length > 0)
                          {
                            string strPDOEntryName = strExportName + "." + strEntryName;


                            int    iPDOOffset     = 0;
                            pdoOffsets.TryGetValue(strPDOEntryName, out iPDOOffset);
                            uint   uiObjIndex     = entryNode.GetValue<uint>  ("Index",     0);
                            uint   uiObjSubIndex  = entryNode.GetValue<uint>  ("SubIndex",  0);
                            uint   uiBitLen       = entryNode.GetValue<uint>  ("BitLen",    0); 
                            string strDataType    = entryNode.GetValue<string>("DataType",  string.Empty);

                            string strSTXTypeInitConst = "SPDODataTypeOCTED_STRING";
                            string strDataTypeImplied  = "OCTED_STRING";
                            uint uiLen = uiBitLen/8;

                            EtherCATTypeInfo typeInfo = null;
                            if (ecTypeMap.TryGetValue(strDataType, out typeInfo)) 
                            {
                              strSTXTypeInitConst = typeInfo._strSTXTypeConst;
                              uiLen = typeInfo._uiByteLen;
                              strDataTypeImplied  = strDataType;
                            }
                            else
                            {
                              if (       strDataType.Equals("VISIBLE_STRING") 
                                 ||      Regex.Match (strDataType, @"STRING\s*\(.*\)").Success)
                              { 
                                strSTXTypeInitConst = "SPDODataTypeVISIBLE_STRING"; 
                                strDataTypeImplied  = "ARRAY OF BYTE";
                              } 
                              else if (    strDataType.Equals("OCTED_STRING")
                                 ||      Regex.Match (strDataType, @"ARRAY\s*\[.*\]\s*OF\s*BYTE").Success)
                              { 
                                strSTXTypeInitConst = "SPDODataTypeOCTED_STRING"; 
                                strDataTypeImplied  = "ARRAY OF BYTE";
                              } 
                              else if (    strDataType.Equals("UNICODE_STRING")
                                 ||      Regex.Match (strDataType, @"ARRAY\s*\[.*\]\s*OF\s*UINT").Success)
                              { 
                                strSTXTypeInitConst = "SPDODataTypeUNICODE_STRING"; 
                                strDataTypeImplied  = "ARRAY OF UINT";
                              } 
                              else if (strDataType.Equals("ARRAY_OF_INT")
                                 ||      Regex.Match (strDataType, @"ARRAY\s*\[.*\]\s*OF\s*INT").Success)
                              { 
                                strSTXTypeInitConst = "SPDODataTypeARRAY_OF_INT"; 
                                strDataTypeImplied  = "ARRAY OF INT";
                              } 
                              else if (    strDataType.Equals("ARRAY_OF_SINT") 
                                 ||      Regex.Match (strDataType, @"ARRAY\s*\[.*\]\s*OF\s*SINT").Success)
                              { 
                                strSTXTypeInitConst = "SPDODataTypeARRAY_OF_SINT"; 
                                strDataTypeImplied  = "ARRAY OF SINT";
                              } 
                              else if (    strDataType.Equals("ARRAY_OF_DINT") 
                                 ||      Regex.Match (strDataType, @"ARRAY\s*\[.*\]\s*OF\s*DINT").Success)
                              { 
                                strSTXTypeInitConst = "SPDODataTypeARRAY_OF_DINT"; 
                                strDataTypeImplied  = "ARRAY OF DINT";
                              } 
                              else if (    strDataType.Equals("ARRAY_OF_UDINT")
                                 ||      Regex.Match (strDataType, @"ARRAY\s*\[.*\]\s*OF\s*UDINT").Success)
                              { 
                                strSTXTypeInitConst = "SPDODataTypeARRAY_OF_UDINT"; 
                                strDataTypeImplied  = "ARRAY OF UDINT";
                              } 
                            }

                            if (xmlProcessDataNode.Name == "TxPdo")
                            {
                              if (bIsFirst) 
                              {
                                writerInclude.WriteLine();
                                bIsFirst = false;
                              }
                            }
                            else
                            {
                              if (!bIsFirst)
                              {
                                writerInclude.WriteLine();
                                bIsFirst = true;
                              }
                            }

                            String strLine = string.Format ("EtherCAT,{0},{1},{2},{3},{4},{5},{6},{7},{8},{9},{10},{11}",
                                                            xmlProcessDataNode.Name == "TxPdo" ? "rx" : "tx", 
                                                            CSVEscape(strClassName),
                                                            CSVEscape(strModuleName),
                                                            CSVEscape(strPdoName),
                                                            CSVEscape(strEntryName),
                                                            0,
                                                            busSlave.DeviceId,
                                                            uiBitLen,
                                                            iPDOOffset,
                                                            strDataTypeImplied,
                                                            uiObjIndex,
                                                            uiObjSubIndex
                                                            );


                            writer.WriteLine(strLine);

                            string strStxFormatDevicesConst = pdoFound
                                                              ? string.Format("SPDOAddr_{0}_{1}_{2}_{3}", STXEscape(strClassName), STXEscape(strModuleName), STXEscape(strPdoName), STXEscape(strEntryName))
                                                              : string.Format("SPDOAddr_{0}_{1}_{2}", STXEscape(strClassName), STXEscape(strPdoName), STXEscape(strEntryName));
                            string strStxFormatDevicesConstFinal = strStxFormatDevicesConst;
                            int iCount2 = 0;
                            while (true)
                            {
                              if (!pdoAdresses.Contains(strStxFormatDevicesConstFinal))
                              {
                                pdoAdresses.Add(strStxFormatDevicesConstFinal);
                                break;
                              }
                              else
                              {
                                strStxFormatDevicesConstFinal = strStxFormatDevicesConst + "_" + iCount2.ToString();
                                iCount2++;
                              }
                            }

                            if (string.Equals((string)Convert.ChangeType(Registry.GetValue(RegistryHelper.RegistryRootProduct+"\\Eval", "Compiler.ForceIndexedECAccess", "no"), TypeCode.String, CultureInfo.InvariantCulture), "yes", StringComparison.OrdinalIgnoreCase))
                            {
                              strLine = string.Format ("	{0} : SPDOAddr = (bProtocol: 1; bDataType: {4}; dwDeviceID: {1}; wObjIndex: 0x{2:X}; bSubIndex: {3}; wDataLen: {5}; dwBusID: {8}; dwBitOffset: {6}; dwBitLen: {7});", 
                                                      strStxFormatDevicesConstFinal,
                                                      busSlave.DeviceId,
                                                      uiObjIndex,
                                                      uiObjSubIndex,
                                                      strSTXTypeInitConst,
                                                      uiLen,
                                                      iPDOOffset,
                                                      uiBitLen,
                                                      0);
                            }
                            else
                            {
                              strLine = string.Format ("	{0} : SPDOAddr = (bProtocol: {8}; bDataType: {4}; dwDeviceID: {9}; wObjIndex: 0x{2:X}; bSubIndex: {3}; wDataLen: {5}; dwBusID: {10}; dwBitOffset: {6}; dwBitLen: {7});", 
                                                      strStxFormatDevicesConstFinal,
                                                      busSlave.DeviceId,
                                                      uiObjIndex,
                                                      uiObjSubIndex,
                                                      strSTXTypeInitConst,
                                                      uiLen,
                                                      iPDOOffset,
                                                      uiBitLen,
                                                      xmlProcessDataNode.Name == "TxPdo" ? 9 : 8,  // 9 and 8 are identical with the C# JcDataFormat enum
                                                      busSlave.DeviceId,
                                                      0);
                            }
                            writerInclude.WriteLine(strLine);
                            writerConstructors.WriteLine(string.Format("    PDOs[{0}] := SPDOAddrPtr(&{1});", iNumPdos, strStxFormatDevicesConstFinal));

                            _pdoEntryInfos.Add (new PDOEntryInfo(busSlave.DeviceId, strModuleName, bIsFirst, strPdoName, strEntryName, iNumPdos));
                            iNumPdos++;
                          }
                        }
                    }
                  }
                }
              }

                writerInclude.WriteLine("end_const;");
                writerInclude.WriteLine("");

                if (Solnolia.Common.SpecialOptions.Eval.GenerateDevicesConstArrays || Solnolia.Common.SpecialOptions.Eval.EnableSTXFC)
                {
                  if (iNumPdos > 0)
                  {
                    writerInclude.WriteLine("type");
                    writerInclude.WriteLine("    EtherCATPhysAddrEntry : struct");
                    writerInclude.WriteLine("                                dwDeviceID : dword;");
                    writerInclude.WriteLine("                                wPhysAddr  : word");
                    writerInclude.WriteLine("                            end_struct;");
                    writerInclude.WriteLine("    EtherCATPDOCatalog : class");
                    writerInclude.WriteLine("                             public");
                    writerInclude.WriteLine("                                 slaves    : array[{0}] of EtherCATPhysAddrEntry;", physAddr2Slave.Count);
                    writerInclude.WriteLine("                                 PDOs      : array[{0}] of SPDOAddrPtr;", iNumPdos);
                    writerInclude.WriteLine("                                 sub EtherCATPDOCatalog;");
                    writerInclude.WriteLine("                                 function GetNumSlaves : int;");
                    writerInclude.WriteLine("                                 function GetNumPDOs   : int;");
                    writerInclude.WriteLine("                                 function DeviceID2PhysAddr (dwDeviceID : dword) : word;");
                    writerInclude.WriteLine("                                 function PhysAddr2DeviceID (wPhysAddr  : word) : dword;");
                    writerInclude.WriteLine("                                 function FindFirstTxPDOIdx (dwDeviceID : dword) : int;");
                    writerInclude.WriteLine("                                 function FindFirstRxPDOIdx (dwDeviceID : dword) : int;");
                    writerInclude.WriteLine("                         end_class;");

                    // add enums for EC devices
                    writerInclude.Write("    EC_DEVICE : enum (");
                    bIsFirst = true;
                    foreach (var ecSlave in ecSlaves) 
                    { 
                      if (bIsFirst) bIsFirst = false; 
                      else          writerInclude.Write(", "); 
                      writerInclude.Write(string.Format("{0} = {1}", GetEtherCATSlaveUserName(ecSlave), ecSlave.DeviceId)); 
                    }
                    writerInclude.WriteLine(");");

                    foreach (var ecSlave in ecSlaves)
                    { 
                      int iNumMods = ecSlave.Devices.Count() - 1;
                      if (iNumMods != 0)
                      {
                        writerInclude.Write("    " + GetEtherCATSlaveUserName(ecSlave).ToUpper() + "_MODULE : enum (");
                        bIsFirst = true;
                        IEnumerator<IDevice> devEnum = ecSlave.Devices.GetEnumerator();
                        devEnum.MoveNext();
                        // skip the first, which is the slave itself
                        devEnum.MoveNext();
                        for (int i = 1; i <= iNumMods; i++)
                        {
                          IDevice device = devEnum.Current;
                          devEnum.MoveNext();
                          if (device != null)
                          {
                            if (bIsFirst)
                            {
                              bIsFirst = false;
                            }
                            else
                            {
                              writerInclude.Write(", ");
                            }
                            writerInclude.Write(string.Format("{0} = {1}", device.UserName, i));
                          }
                        }
                        writerInclude.WriteLine(");");
                      }
                    }

                    writerInclude.WriteLine("end_type");
                    writerInclude.WriteLine("");

                    if (!Solnolia.Common.SpecialOptions.Eval.EnableSTXFC)
                    {
                      writerInclude.WriteLine("#include \"JX4-BN-EC.stxp\"");
                      writerInclude.WriteLine("#include \"JX4-DI16DO16.stxp\"");
                      writerInclude.WriteLine("#include \"JX4-DO16.stxp\"");
                      writerInclude.WriteLine("#include \"JX4-DO32.stxp\"");
                      writerInclude.WriteLine("#include \"JX4-DI16.stxp\"");
                      writerInclude.WriteLine("#include \"JX4-DI32.stxp\"");
                      writerInclude.WriteLine();
                      writerInclude.WriteLine("var");
                      writerInclude.WriteLine("    EC_Bus_Nodes : EtherCATPDOCatalog;");

                      foreach (var ecSlave in ecSlaves) 
                      { 
                        if (!string.IsNullOrEmpty(ecSlave.STXSupportClass)) 
                        { 
                          writerInclude.WriteLine("    " + GetEtherCATSlaveUserName(ecSlave) + ": " + ecSlave.STXSupportClass + "(EC_Bus_Nodes, EC_DEVICE." + GetEtherCATSlaveUserName(ecSlave) + ");");

                          int iNumMods = ecSlave.Devices.Count() - 1;
                          if (iNumMods != 0)
                          {
                            IEnumerator<IDevice> devEnum = ecSlave.Devices.GetEnumerator();
                            devEnum.MoveNext();
                            // skip the first, which is the slave itself
                            devEnum.MoveNext();
                            for (int i = 1; i <= iNumMods; i++)
                            {
                              IDevice device = devEnum.Current;
                              devEnum.MoveNext();
                              if (device != null)
                              {
                                if (!string.IsNullOrEmpty(device.STXSupportClass))
                                {
                                  writerInclude.WriteLine("    " + GetEtherCATSlaveUserName(ecSlave) + "_" + device.UserName + ": " + device.STXSupportClass + "(" + GetEtherCATSlaveUserName(ecSlave) + ", " + GetEtherCATSlaveUserName(ecSlave) + "_MODULE." + device.UserName + ");");
                                }
                              }
                            }
                          }
                        }
                      }
                      writerInclude.WriteLine("end_var");
                      writerInclude.WriteLine("");
                    }

                    writerInclude.WriteLine("sub EtherCATPDOCatalog.EtherCATPDOCatalog");
                    writerInclude.Write(writerConstructors.ToString());
                    writerInclude.WriteLine("end_sub");
                    writerInclude.WriteLine("");

                    writerInclude.WriteLine("function EtherCATPDOCatalog.GetNumSlaves : int");
                    writerInclude.WriteLine("    GetNumSlaves := {0}", physAddr2Slave.Count);
                    writerInclude.WriteLine("end_function");
                    writerInclude.WriteLine("");

                    writerInclude.WriteLine("function EtherCATPDOCatalog.GetNumPDOs : int");
                    writerInclude.WriteLine("    GetNumPDOs := {0}", iNumPdos);
                    writerInclude.WriteLine("end_function");

                    writerInclude.WriteLine("function EtherCATPDOCatalog.DeviceID2PhysAddr (dwDeviceID : dword) : word");
                    writerInclude.WriteLine("    var");
                    writerInclude.WriteLine("        i : int");
                    writerInclude.WriteLine("    end_var");
                    writerInclude.WriteLine("    for i := 0 to GetNumSlaves()-1 do");
                    writerInclude.WriteLine("        if slaves[i].dwDeviceId = dwDeviceID then DeviceID2PhysAddr := slaves[i].wPhysAddr ; return end_if");
                    writerInclude.WriteLine("    end_for");
                    writerInclude.WriteLine("end_function");
                    writerInclude.WriteLine("");

                    writerInclude.WriteLine("function EtherCATPDOCatalog.PhysAddr2DeviceID (wPhysAddr  : word) : dword");
                    writerInclude.WriteLine("    var");
                    writerInclude.WriteLine("        i : int");
                    writerInclude.WriteLine("    end_var");
                    writerInclude.WriteLine("    for i := 0 to GetNumSlaves()-1 do");
                    writerInclude.WriteLine("        if slaves[i].wPhysAddr = wPhysAddr then PhysAddr2DeviceID := slaves[i].dwDeviceId ; return end_if");
                    writerInclude.WriteLine("    end_for");
                    writerInclude.WriteLine("end_function");
                    writerInclude.WriteLine("");

                    writerInclude.WriteLine("function EtherCATPDOCatalog.FindFirstTxPDOIdx (dwDeviceID : dword) : int");
                    writerInclude.WriteLine("    var");
                    writerInclude.WriteLine("        i : int;");
                    writerInclude.WriteLine("    end_var");
                    writerInclude.WriteLine("    for i := 0 to GetNumPDOs()-1 do");
                    writerInclude.WriteLine("        if PDOs[i].dwDeviceID = dwDeviceID and PDOs[i].bProtocol = SPDOADDR_PROTOCOL_RAWPI_TX then");
                    writerInclude.WriteLine("            FindFirstTxPDOIdx := i ; return ");
                    writerInclude.WriteLine("        end_if");
                    writerInclude.WriteLine("    end_for;");
                    writerInclude.WriteLine("    FindFirstTxPDOIdx := -1 // not found");
                    writerInclude.WriteLine("end_function");
                    writerInclude.WriteLine("");

                    writerInclude.WriteLine("function EtherCATPDOCatalog.FindFirstRxPDOIdx (dwDeviceID : dword) : int");
                    writerInclude.WriteLine("    var");
                    writerInclude.WriteLine("        i : int;");
                    writerInclude.WriteLine("    end_var");
                    writerInclude.WriteLine("    for i := 0 to GetNumPDOs()-1 do");
                    writerInclude.WriteLine("        if PDOs[i].dwDeviceID = dwDeviceID and PDOs[i].bProtocol = SPDOADDR_PROTOCOL_RAWPI_RX then");
                    writerInclude.WriteLine("            FindFirstRxPDOIdx := i ; return ");
                    writerInclude.WriteLine("        end_if");
                    writerInclude.WriteLine("    end_for;");
                    writerInclude.WriteLine("    FindFirstRxPDOIdx := -1 // not found");
                    writerInclude.WriteLine("end_function");
                  }
                }

                writerInclude.WriteLine("#endif // _JETSDK_ETHERCAT_SYSCALL_FUNCTION_SDO_PDO_ACTIVATED");
              }

              Trace.WriteLine("PDO include file "+strDevicesConstFilename+" written.");
            }

            Trace.WriteLine("PDO CSV file "+strPDOFilename+" written.");            
            bExportOk = true;
          }
        }
      }

      return bExportOk;
    }



    internal bool ExportHardwareTree (string strPDOFilename, string strDevicesConstFilename, string strHardwareTreeFilename, string strTargetPath, ref string strENIBuildMsg, ref int numENIErrors)
    {
      Reset();

      // export PDOs first, to know all PDOs registered for different structures
      bool bExportOk = ExportHardwareTreeDevicesConstPDO(strPDOFilename, strDevicesConstFilename, strTargetPath, ref strENIBuildMsg, ref numENIErrors);

      if (Solnolia.Common.SpecialOptions.Eval.EnableSTXFC)
      {
        ExportHardwareTreeSTXP(strHardwareTreeFilename);
      }

      return bExportOk;
    }
  }
}
