using Solnolia.Common;
using Solnolia.Common.Hardware;
using Solnolia.Common.LibraryManager;
using Solnolia.Common.VelneNex;
using FenvoDor.Interfaces;
using FenvoDor.ViewClasses;
using RASClient.Contracts;
using RASClient.Impl;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.XPath;
using System.ServiceModel;
using System.ComponentModel;
using System.Windows.Forms;
using Solnolia.Common.Jet32;
using Solnolia.Common.Services;
using Solnolia.Common.Services.Interfaces;
using Solnolia.Common.CodeGen;

namespace FenvoDor
{
    public partial class HardwareManagerClient : IHardwareManagerClient
    {
        #region Constants & Properties

        // --- CODE GENERATOR  ---
        public void GetGeneratedFileNames(string strPrj, string strConfig, string[] arrLibDesc, out string[] arrFileNames)
        {
            int nOpcuaServerFileCount = 0;
            var hardwareConfiguration = GetHardwareConfiguration(strPrj, strConfig);
            if (hardwareConfiguration != null && hardwareConfiguration.IsOpcuaServerInUse)
            {
                nOpcuaServerFileCount = 1;
            }
            string strPrjPath = GetProjectPath(strPrj);
            if (string.IsNullOrEmpty(strPrjPath))
            {
                arrFileNames = null;
                return;
            }

            string strPrjGenDir = Path.Combine(strPrjPath, GeneratedFilesDir);
            GeneratedFileInfos generatedFiles = new CodeGenerator().GetGeneratedFileNames(GetLibraryList(arrLibDesc), new DirectoryInfo(strPrjGenDir));
            int nSpecialFilesCount = File.Exists(Path.Combine(strPrjGenDir, "Devices_Const.stxp")) ? 1 : 0;
            int nHardwareTreeCount = File.Exists(Path.Combine(strPrjGenDir, "HardwareTree.stxp")) ? 1 : 0;
            int nLength = generatedFiles.GetFileInfoCount();

            arrFileNames = new string[nOpcuaServerFileCount + nSpecialFilesCount + nHardwareTreeCount + nLength];

            for (int nIndex = 0; nIndex < nLength; ++nIndex)
            {
                Solnolia.Common.CodeGen.FileInfos info = generatedFiles.GetFileInfoAt(nIndex);
                if (info != null)
                {
                    arrFileNames[nIndex] = $"{info.LibraryDescriptor.CompletePathName}|{GeneratedFilesDir}\\{info.FileInfo.Name}";
                }
            }

            if (nOpcuaServerFileCount == 1)
            {
                string strOpcuaServerFile = $@"*OPCUAServer|<end>|{GeneratedFilesDir}\OPCUAServerClass.stxp";
                arrFileNames[nLength] = strOpcuaServerFile;
            }

            if (nSpecialFilesCount == 1)
            {
                string strDevicesFile = $@"*Devices|{Path.Combine(GeneratedFilesDir, "Devices_Const.stxp")}";
                arrFileNames[nLength + nOpcuaServerFileCount] = strDevicesFile;
            }

            if (nHardwareTreeCount == 1)
            {
                string strHardwareTreeFile = $@"*Hardware|{Path.Combine(GeneratedFilesDir, "HardwareTree.stxp")}";
                arrFileNames[nLength + nOpcuaServerFileCount + nSpecialFilesCount] = strHardwareTreeFile;
            }
        }

        public bool GetMcRegBusNodeIp(int nBusNodeId, out uint nMcRegBusNodeIp)
        {
            if (nBusNodeId >= 0)
            {
                nMcRegBusNodeIp = (uint)(235000 + nBusNodeId);
                return true;
            }

            nMcRegBusNodeIp = 0;
            return false;
        }

        public bool GetIpAddressByGnn(string strPrj, string strConfig, int nGnn, out uint nIpAddress)
        {
            bool bSuccess = false;
            nIpAddress = 0;
            try
            {
                var hardwareConfiguration = GetHardwareConfiguration(strPrj, strConfig);

                var busnode = hardwareConfiguration.BusNodes.FirstOrDefault(bn => bn.BusNodeID == nGnn);
                if (busnode != null)
                {
                    var busnodeEthernet = (JetConnectionParam.Ethernet)busnode.ConnectionParam;
                    byte[] arrBytesAddress = busnodeEthernet.IP.GetAddressBytes();
                    if (BitConverter.IsLittleEndian == true) Array.Reverse(arrBytesAddress);
                    nIpAddress = BitConverter.ToUInt32(arrBytesAddress, 0);
                }
                bSuccess = true;
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine(e.ToString());
            }
            return bSuccess;
        }

        public void GenerateCode(string strPrj, string strConfig, string[] arrLibDesc, out string[] arrFileNames)
        {
            arrFileNames = null;

            var hardwareConfiguration = GetHardwareConfiguration(strPrj, strConfig);
            if (hardwareConfiguration == null)
            {
                return;
            }
            string strPrjPath = GetProjectPath(strPrj);
            int nOpcuaServerFileCount = 0;
            if (hardwareConfiguration.IsOpcuaServerInUse)
            {
                nOpcuaServerFileCount = 1;
            }
            string strOutputDir = Path.Combine(strPrjPath, GeneratedFilesDir);
            if (!Directory.Exists(strOutputDir))
            {
                Directory.CreateDirectory(strOutputDir);
            }

            var arrHardwareConfigurations = GetHardwareTree(strPrj).ArrConfigurations;
            var generatedFiles = new CodeGenerator().GenerateCode(GetLibraryList(arrLibDesc), hardwareConfiguration, arrHardwareConfigurations, new DirectoryInfo(strOutputDir));
            int nLength = generatedFiles.GetFileInfoCount();

            arrFileNames = new string[nOpcuaServerFileCount + nLength];

            for (int nIndex = 0; nIndex < nLength; ++nIndex)
            {
                Solnolia.Common.CodeGen.FileInfos info = generatedFiles.GetFileInfoAt(nIndex);
                if (info != null)
                {
                    arrFileNames[nIndex] = $"{info.LibraryDescriptor.CompletePathName}|{GeneratedFilesDir}\\{info.FileInfo.Name}";
                }
            }

            if (nOpcuaServerFileCount == 1)
            {
                CreateOPCUAServerFile(hardwareConfiguration, strPrjPath, ref arrFileNames[nLength]);
            }
        }

        void HandleStructElements(Solnolia.Common.VelneNex.Symbol stxParentSymbol, 
            Solnolia.Common.VelneNex.Symbol stxSymbol, int nParentOffset, string strHandleParentName,
            string strParentName, Solnolia.Common.VelneNex.Type symbolType,
            OPCUASymbol opcuaSymbol, List<string> handleList, List<OPCUASymbol> symbolList, bool bCreateHandle)
        {
            if (symbolType.Fields != null && symbolType.Fields._pFirst != null)
            {
                if (bCreateHandle)
                {
                    handleList.Add(strHandleParentName);
                }
                for (var fieldSymbol = symbolType.Fields._pFirst; fieldSymbol != null && !fieldSymbol.IsTail(); fieldSymbol = fieldSymbol.Next)
                {
                    if (fieldSymbol.IsInOutBit() || fieldSymbol.IsFlag() || fieldSymbol.Type.IsEnumBits() ||
                        fieldSymbol.Type.IsBit() || fieldSymbol.Type.IsPointer() ||
                        fieldSymbol.IsType())
                    {
                        continue;
                    }

                    // test if the type has a member that has the same name
                    bool bHasTypedefMember = false;
                    if (fieldSymbol.Type.IsEnum())
                    {
                        var member = symbolType.FindField(fieldSymbol.Type.GetName());
                        if (member != null && !member.IsTail())
                        {
                            bHasTypedefMember = true;
                        }
                    }

                    int nCurrentOffset = stxParentSymbol.IsRegister() ? nParentOffset + fieldSymbol.RegOffs : nParentOffset + fieldSymbol.MemOffs;
                    if (fieldSymbol.Type.IsStruct() || fieldSymbol.Type.IsObject())
                    {
                        handleList.Add(strHandleParentName + "|" + strHandleParentName + fieldSymbol.GetName() + "|" + strParentName + "." + fieldSymbol.GetName());
                        HandleStructElements(stxParentSymbol, fieldSymbol, nCurrentOffset, strHandleParentName + fieldSymbol.GetName(), strParentName + "." + fieldSymbol.GetName(), fieldSymbol.Type, opcuaSymbol, handleList, symbolList, false);
                    }
                    else if (fieldSymbol.Type.IsArray())
                    {
                        handleList.Add(strHandleParentName + "|" + strHandleParentName + fieldSymbol.GetName() + "|" + strParentName + "." + fieldSymbol.GetName());
                        HandleArrayElements(stxParentSymbol, fieldSymbol, nCurrentOffset, strHandleParentName + fieldSymbol.GetName(), strParentName + "." + fieldSymbol.GetName(), fieldSymbol.Type, opcuaSymbol, handleList, symbolList, false);
                    }
                    else
                    {
                        string strHandleParentTypeName = bHasTypedefMember ? symbolType.Name.GetIdent() : string.Empty;
                        HandleSimpleElement(stxParentSymbol, fieldSymbol, nCurrentOffset, strHandleParentName + fieldSymbol.GetName(), strParentName + "." + fieldSymbol.GetName(), fieldSymbol.Type, opcuaSymbol, strHandleParentTypeName, handleList, symbolList);
                    }
                }
            }
        }

        void HandleArrayElements(Solnolia.Common.VelneNex.Symbol stxParentSymbol, 
            Solnolia.Common.VelneNex.Symbol stxSymbol, int nParentOffset,
            string strHandleParentName, string strParentName, 
            Solnolia.Common.VelneNex.Type symbolType, OPCUASymbol opcuaSymbol, List<string> handleList, List<OPCUASymbol> symbolList, bool bCreateHandle)
        {
            long nMinIndex = symbolType.Offset;
            long nMaxIndex = nMinIndex + symbolType.Length - 1;

            int nTypeSize = stxParentSymbol.IsRegister() ? symbolType.BaseType.RegSize : symbolType.BaseType.MemSize;

            int nDotIndex = strParentName.IndexOf(".", StringComparison.OrdinalIgnoreCase);
            if (stxSymbol.Type.IsArray() && string.Compare(stxSymbol.Type.GetName(), "Array", StringComparison.OrdinalIgnoreCase) != 0
                && nDotIndex == -1 /*this is a direct reference on an array*/
                && stxSymbol.Type.BaseType != null && stxSymbol.Type.BaseType.SymbolType != SymbolType.otPOINTER && stxSymbol.Type.BaseType.SymbolType != SymbolType.otCONST_POINTER
                )
            {
                // provide an index free variable at this level
                var member = new OPCUASymbol
                {
                    SymbolName = stxSymbol.GetName(),
                    StxName = stxSymbol.GetName(),
                    DataType = stxSymbol.Type.GetName(),
                    Address = stxSymbol.Addr,
                    Access = (int)stxSymbol.GetAccessMode(),
                    Publish = opcuaSymbol.Publish,
                    ReadOnly = opcuaSymbol.ReadOnly
                };
                symbolList.Add(member);
                return;
            }


            if (nTypeSize > 0 & bCreateHandle)
            {
                handleList.Add(strHandleParentName);
            }

            bool bIsStructArray = (symbolType.BaseType.IsStruct() || symbolType.BaseType.IsObject());
            bool bIsArrayArray = symbolType.BaseType.IsArray();
            for (int nIndex = (int)nMinIndex; nIndex <= nMaxIndex; nIndex++)
            {
                if (bIsStructArray)
                {
                    handleList.Add(strHandleParentName + "|" + strHandleParentName + nIndex + "|" + strParentName + "[" + nIndex + "]");
                    HandleStructElements(stxParentSymbol, stxSymbol, nParentOffset + (int)(nIndex - nMinIndex) * nTypeSize, strHandleParentName + nIndex, strParentName + "[" + nIndex + "]", symbolType.BaseType, opcuaSymbol, handleList, symbolList, false);
                }
                else if (bIsArrayArray)
                {
                    handleList.Add(strHandleParentName + "|" + strHandleParentName + nIndex + "|" + strParentName + "[" + nIndex + "]");
                    HandleArrayElements(stxParentSymbol, stxSymbol, nParentOffset + (int)(nIndex - nMinIndex) * nTypeSize, strHandleParentName + nIndex, strParentName + "[" + nIndex + "]", symbolType.BaseType, opcuaSymbol, handleList, symbolList, false);
                }
                else
                {
                    HandleSimpleElement(stxParentSymbol, stxSymbol, nParentOffset + (int)(nIndex - nMinIndex) * nTypeSize, strHandleParentName + nIndex, strParentName + "[" + nIndex + "]", symbolType.BaseType, opcuaSymbol, string.Empty, handleList, symbolList);
                }
            }
        }

        void HandleSimpleElement(Solnolia.Common.VelneNex.Symbol stxParentSymbol, 
            Solnolia.Common.VelneNex.Symbol stxSymbol, int nParentOffset, string strHandleParentName, 
            string strParentName, Solnolia.Common.VelneNex.Type symbolType, OPCUASymbol opcuaSymbol, string strParentTypeName, List<string> handleList, List<OPCUASymbol> symbolList)
        {
            var member = new OPCUASymbol()
            {
                SymbolName = strHandleParentName,
                StxName = strParentName,
                DataType = !string.IsNullOrEmpty(strParentTypeName) ? strParentTypeName + "." + symbolType.GetName() : symbolType.GetName(),
                Address = nParentOffset,
                Access = (int)stxParentSymbol.GetAccessMode(),
                Publish = opcuaSymbol.Publish,
                ReadOnly = opcuaSymbol.ReadOnly
            };
            symbolList.Add(member);
        }
        void CreateOPCUAServerFile(HardwareConfiguration hwConfig, string strPrjPath, ref string strFileName)
        {
            string strServerPath = Path.Combine(Path.Combine(strPrjPath, GeneratedFilesDir), "OPCUAServerClass.stxp");
            strFileName = $@"*OPCUAServer|<end>|{GeneratedFilesDir}\OPCUAServerClass.stxp";

            List<OPCUASymbol> symbols = new List<OPCUASymbol>();
            List<OPCUAFunction> functions = new List<OPCUAFunction>();
            List<string> arrHandles = new List<string>();
            List<string> arrParentHandles = new List<string>();
            var currentSymbols = ServiceProvider.Get<ISymbolService>().CurrentSymbols;
            foreach (var symbol in currentSymbols)
            {
                if (!symbol.IsPlatforms()
                    && symbol.IsVar()
                    && symbol.IsGlobal()
                    && symbol.IsIntellisense())
                {
                    foreach (var opcuaSymbol in hwConfig.OPCUAServerData.Symbols)
                    {
                        if (opcuaSymbol.Publish && string.Compare(symbol.GetName(), opcuaSymbol.SymbolName, StringComparison.OrdinalIgnoreCase) == 0)
                        {
                            if (symbol.Type.IsStruct() || symbol.Type.IsObject())
                            {
                                HandleStructElements(symbol, symbol, symbol.Addr/*parent offset*/, symbol.GetName()/*parent handle name*/, symbol.GetName(), symbol.Type, opcuaSymbol, arrHandles, symbols, true);
                            }
                            else if (symbol.Type.IsArray())
                            {
                                HandleArrayElements(symbol, symbol, symbol.Addr/*parent offset*/, symbol.GetName()/*parent handle name*/, symbol.GetName(), symbol.Type, opcuaSymbol, arrHandles, symbols, true);
                            }
                            else
                            {
                                HandleSimpleElement(symbol, symbol, symbol.Addr/*parent offset*/, symbol.GetName()/*parent handle name*/, symbol.GetName(), symbol.Type, opcuaSymbol, string.Empty, arrHandles, symbols);
                            }
                            break;
                        }
                    }
                }
                if (!symbol.IsPlatforms())
                {
                    //functions are written into one extra chapter in the server class
                    if (symbol.IsFunction() || symbol.IsSub())
                    {
                        if (symbol.IsIntellisense())
                        {
                            foreach (var opcuaFunction in hwConfig.OPCUAServerData.Functions)
                            {
                                if (opcuaFunction.Publish && string.Compare(symbol.GetName(), opcuaFunction.Name, StringComparison.OrdinalIgnoreCase) == 0)
                                {
                                    functions.Add(opcuaFunction);
                                    arrParentHandles.Add(opcuaFunction.Name);
                                    
                                }
                            }
                        }
                    }
                }
            }
             if (arrParentHandles.Count > 0)
             {
                  arrParentHandles.Add("FunctionServer");
             }
            _bNullRefCreated = false;
            using (var writer = new StreamWriter(strServerPath, false, System.Text.Encoding.UTF8))
            {
                writer.WriteLine("// --------------------------------------------------------------------");
                writer.WriteLine("// *** DO NOT EDIT *** Automatically Generated Code *** DO NOT EDIT ***");
                writer.WriteLine("// --------------------------------------------------------------------");
                writer.WriteLine("// ");
                writer.WriteLine($"// Date of Generation:  {DateTime.Now.ToString()}");
                writer.WriteLine($"// JetSym Version:      {ProductVersion}");
                writer.WriteLine("// ");
                writer.WriteLine("// --------------------------------------------------------------------");
                writer.WriteLine("// Copyright (c) 2026, Obdenor Automation AG");
                writer.WriteLine("// --------------------------------------------------------------------");

                writer.WriteLine();
                writer.WriteLine("#include \"Connectivity\\OPCUAServer.stxp\"");
                writer.WriteLine();
                writer.WriteLine("type");
                writer.WriteLine();
                writer.WriteLine("\t// --- Server class ---");
                writer.WriteLine("\tOPCUAServerClass : class (OPCUAServer)");
                writer.WriteLine();
                #region V 1.8.13.3 Symbols
                foreach (var symbol in symbols)
                {
                    WriteVariableDeclaration(writer, symbol);
                }
                if (functions.Count > 0)
                {
                    writer.WriteLine("\t\tm_dummy : pointer to double;");
                }
                #endregion
                
                writer.WriteLine();
                writer.WriteLine("\tpublic");
                writer.WriteLine("\t\t// ctor");
                writer.WriteLine("\t\tfunction OPCUAServerClass(const ref strFilename : string := '');");
                writer.WriteLine();
                writer.WriteLine("\tend_class;");
                writer.WriteLine();
                writer.WriteLine("end_type;");
                writer.WriteLine();
                writer.WriteLine("var");
                writer.WriteLine("#pragma INTELLISENSE(OFF)");
                writer.WriteLine("#pragma warning(push, disable:2133)");
                writer.WriteLine("\t// this is the OPCUA singleton class");
                writer.WriteLine("\tOPCUAServerInstance : OPCUAServerClass();");
                writer.WriteLine("#pragma warning(pop)");
                writer.WriteLine("#pragma INTELLISENSE(ON)");
                writer.WriteLine("end_var;");
                writer.WriteLine();
                int m = 0;
                if (functions.Count > 0)
                {
                    writer.WriteLine("function RegisterCallbacks");
                    writer.WriteLine("var");
                    foreach (var func in functions)
                    {
                        string strVarName = string.Format("n{0}", m);
                        m++;
                        writer.WriteLine("\t" + strVarName + " : int;");
                    }
                    writer.WriteLine("end_var");
                    writer.WriteLine();
                    m = 0;
                    foreach (var func in functions)
                    {
                        string strVarName = string.Format("n{0}", m);
                        m++;
                        writer.WriteLine("\t" + strVarName + " := id(" + func.Name + ");");
                    }
                    writer.WriteLine("end_function");
                    writer.WriteLine();

                }
              
                writer.WriteLine("// --- Constructor ---");
                writer.WriteLine("function OPCUAServerClass.OPCUAServerClass(const ref strFilename : string)");
                writer.WriteLine("var");
                writer.WriteLine("\thParent : handle;");
                writer.WriteLine("\thProvider : handle;");
                // don't create intermediate variable if no simple type symbols are available
                if (symbols.Count > 0)
                    writer.WriteLine("\thTemp : handle;");
                foreach (var arrHandle in arrHandles)
                {
                    string strHandle = string.Empty;
                    string[] split = arrHandle.Split('|');
                    if (split.Length == 1)
                    {
                        //parent handle
                        strHandle = "\th" + split[0] + " : handle;";
                    }
                    else if (split.Length == 3)
                    {
                        strHandle = "\th" + split[1] + " : handle;";
                    }
                    writer.WriteLine(strHandle);
                }
                foreach (var arrFunctionHandle in arrParentHandles)
                {
                    string functionHandle = "\th" + arrFunctionHandle + " : handle;";
                    writer.WriteLine(functionHandle);
                }
                writer.WriteLine("end_var;");
                writer.WriteLine();

                writer.WriteLine("\t// ctor");
                writer.WriteLine("\tOPCUAServer();");
                writer.WriteLine();

                writer.WriteLine("\t// load config");
                writer.WriteLine("\tLoadConfiguration(strFilename);");
                writer.WriteLine();

                writer.WriteLine("\thParent := AddNode(hProvider, NodeKind.Folder, 'Variables');");
                foreach (var arrHandle in arrHandles)
                {
                    string resultHandle = string.Empty;
                    string[] split = arrHandle.Split('|');
                    if (split.Length == 1)
                    {
                        //parent handle
                        resultHandle = "\th" + split[0] + " := AddNode(hParent, NodeKind.BASEOBJECT, '" + split[0] + "');";
                    }
                    else if (split.Length == 3)
                    {
                        resultHandle = "\th" + split[1] + " := AddNode(h" + split[0] + ", NodeKind.BASEOBJECT, '" + split[2] + "');";
                    }
                    writer.WriteLine(resultHandle);
                }
                if (functions.Count >0)
                {
                    string functionServer = "\thFunctionServer := AddNode(hParent, NodeKind.BASEOBJECT, 'FunctionServer');";
                    writer.WriteLine(functionServer);
                }
                writer.WriteLine();

                foreach (var symbol in symbols)
                {
                    string strHandle = "hParent";
                    string name = symbol.StxName;
                    int index = name.IndexOf(".");
                    int indexArray = name.IndexOf("[");

                    if (index > -1 && indexArray > -1)
                    {
                        // we create a string builder with the same capacity as the original string
                        System.Text.StringBuilder handleBuilder = new System.Text.StringBuilder(name.Length);
                        int i;
                        // we start at the end of the name and go towards the beginning
                        for (i = name.Length - 1; i >= 0; i--)
                        {
                            // we go until we hit the deepest structure or array level
                            char currentChar = name[i];

                            if (currentChar == '[')
                            {
                                // Array
                                handleBuilder.Append(name.Substring(0, i));
                                break;
                            }
                            else if (currentChar == '.')
                            {
                                // Struct
                                handleBuilder.Append(name.Substring(0, i));
                                break;
                            }
                        }
                        // write the result of the loop into the handle string
                        strHandle = handleBuilder.ToString();

                        // clean up the string builder
                        handleBuilder.Clear();

                        // cut off any additional character left
                        foreach (char c in strHandle)
                        {
                            if (c == '.' || c == '[' || c == ']')
                            {
                                continue;
                            }
                            else
                            {
                                // append char to the string builder
                                handleBuilder.Append(c);
                            }
                        }
                        strHandle = "h" + handleBuilder.ToString();
                    }
                    else if (index > -1)
                    {
                        strHandle = "h" + name.Substring(0, name.LastIndexOf(".")).Replace(".", string.Empty);
                    }
                    else if (indexArray > -1)
                    {
                        strHandle = "h" + name.Substring(0, indexArray);
                    }
                    WriteVariableAssignment(writer, symbol, strHandle);
                }
                
                foreach (var func in functions)
                {
                    WriteFunctionAssignment(writer, func);
                }

                // custom OPCUA nodes
                if (SpecialOptions.Eval.OPCUACustomNodesInclude)
                {
                    writer.WriteLine("#ifdef __OPCCustomNodes__");
                    writer.WriteLine("\t#include \"OPCCustomNodes.stxp\"");
                    writer.WriteLine("#endif");
                    writer.WriteLine();
                }
                

                // end constructor
                writer.WriteLine("\thProvider := AddProvider('Provider');");
                writer.WriteLine();
                writer.WriteLine("\t// run server");
                writer.WriteLine("\tRun();");
                writer.WriteLine("end_function;");
            }
        }

        void WriteFunctionAssignment(StreamWriter writer, OPCUAFunction function)
        {
            List<string> argList = new List<string>();
            argList.Add(function.ReturnValue);
            List<string> dirList = new List<string>();
            dirList.Add("return");
            string[] sigItems = function.Parameters.Split(',');
            
            foreach (var sigItem in sigItems)
            {
                if (string.IsNullOrEmpty(sigItem))
                {
                    continue;
                }

                int index = sigItem.IndexOf(':');
                if (index > -1)
                {
                    var direction = sigItem.Substring(0, index).Trim();
                    var type = sigItem.Substring(index + 1).Trim();
                    argList.Add(type);
                    dirList.Add(direction);
                }
            }
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            {
                foreach (var arg in argList)
                {
                    sb.Append(Format(arg));
                }
            }
            string line = "\th" + function.Name + " := AddMethod(hFunctionServer, '" + function.Name + "', '" + sb.ToString() + "');";
            writer.WriteLine(line);
            if (dirList.Count > 0 && argList.Count > 0 && dirList.Count == argList.Count)
            {
                //return value
                line = "\tAddMethodArg(h" + function.Name + ", MethArgDir.OUTPUTARGUMENTS, '" + dirList[0] + "', '" + Format(argList[0]) + "', @m_dummy);";
                writer.WriteLine(line);
                //all other args
                for (int z = 1; z < dirList.Count; ++z)
                {
                    line = "\tAddMethodArg(h" + function.Name + ", MethArgDir.INPUTARGUMENTS, '" + dirList[z] + "', '" + Format(argList[z]) + "', @m_dummy);";
                    writer.WriteLine(line);
                }
            }
            writer.WriteLine();
        }
        string Format(string type)
        {
            string strFormat = string.Empty;
            switch (type.ToLower())
            {
                case "bool":
                case "byte":
                    strFormat = "b";
                    break;
                case "char":
                    strFormat = "c";
                    break;
                case "word":
                case "wchar":
                    strFormat = "w";
                    break;
                case "dword":
                    strFormat = "u";
                    break;
                case "qword":
                    strFormat = "q";
                    break;
                case "int8":
                    strFormat = "n";
                    break;
                case "int16":
                    strFormat = "h";
                    break;
                case "enum":
                case "int":
                    strFormat = "i";
                    break;
                case "int64":
                    strFormat = "l";
                    break;
                case "float":
                    strFormat = "f";
                    break;
                case "double":
                    strFormat = "d";
                    break;
                case "string":
                    strFormat = string.Format("s{0}", 25);
                    break;
                case "regstring":
                    strFormat = string.Format("r{0}", 25);
                    break;
                case "wstring":
                    strFormat = string.Format("t{0}", 25);
                    break;
                case "interface":
                case "pointer":
                    strFormat = "p"; //this means a pointer return as uint
                    break;
            }
            return strFormat;
        }
        void WriteVariableAssignment(StreamWriter writer, OPCUASymbol symbol, string strParent)
        {
            //set default security, if none is set
            if (symbol.Access == 0)
            {
                symbol.Access = 6;
            }
            if (symbol.Access == 7)
            {
                symbol.Access = 6;
            }

            if (symbol.Access < 1 || symbol.Access > 5)
            {
                string strDirect = "\tm_p" + symbol.SymbolName + " := &" + symbol.StxName + ";";
                writer.WriteLine(strDirect);
            }
            string strVar = "\thTemp := AddStringNode(" + strParent + ", NodeKind.Variable, '" + symbol.StxName + "', '" + symbol.StxName + "');";
            writer.WriteLine(strVar);
            string strWriteParam = symbol.ReadOnly ? "true" : "false";
            if (symbol.Access >= 1 && symbol.Access <= 5)
            {
                string line = "\tAddData(hTemp, @NULL_REF, typedesc(" + symbol.DataType + "), " + symbol.Address.ToString() + ", " + symbol.Access.ToString() + ", " + strWriteParam + ");";
                writer.WriteLine(line);
            }
            else
            {
                string line = "\tAddData(hTemp, @m_p" + symbol.SymbolName + ", typedesc(" + symbol.DataType + "), " + symbol.Address.ToString() + ", " + symbol.Access.ToString() + ", " + strWriteParam + ");";
                writer.WriteLine(line);
            }
            writer.WriteLine();
        }
        void WriteVariableDeclaration(StreamWriter writer, OPCUASymbol symbol)
        {
            string strVarAssignment = string.Empty;
            switch (symbol.Access)
            {
                case 1:
                case 2:
                case 3:
                case 4:
                case 5:
                    if (_bNullRefCreated == false)
                    {
                        strVarAssignment = "\t\tNULL_REF : pointer to int;";
                        _bNullRefCreated = true;
                    }
                    break;
                case 6:
                    strVarAssignment = "\t\tm_p" + symbol.SymbolName + " : pointer to " + symbol.DataType + ";";
                    break;
                case 7:
                    strVarAssignment = "\t\tm_p" + symbol.SymbolName + " : pointer to " + symbol.DataType + ";";
                    break;
                default:
                    strVarAssignment = "\t\tm_p" + symbol.SymbolName + " : pointer to " + symbol.DataType + ";";
                    break;
            }
            if (!string.IsNullOrEmpty(strVarAssignment))
            {
                writer.WriteLine(strVarAssignment);
            }
        }
        #endregion

        #region Workspace Manager

        private static List<LibraryDescriptor> GetLibraryList(IEnumerable<string> arrLibDesc)
        {
            var libraryList = new List<LibraryDescriptor>();
            if (arrLibDesc != null)
            {
                libraryList.AddRange(arrLibDesc.Where(strLibDescFileName => File.Exists(strLibDescFileName)).Select((string strLibDescFileName) => LibraryDescriptor.LoadFromXML(strLibDescFileName)));
            }

            return libraryList;
        }

        internal void GetAxisGroupOffsets(string strPrj, string strConfig, out int nTechnoMinID, out int nTechnoMaxID, out int nGeoMinID, out int nGeoMaxID)
        {
            nTechnoMinID = -1;
            nTechnoMaxID = -1;
            nGeoMinID = -1;
            nGeoMaxID = -1;
           
            var contData = GetMainController(strPrj, strConfig);

            XPathDocument doc = new XPathDocument(_strMotionXMLPath);
            XPathNavigator nav = doc.CreateNavigator();

            var strTechnoNavText = "//Controllers/Controller[Index='" + contData.CtrlType + "']/Groups/Group[Name='MC-Tec']";
            var strGeoNavText = "//Controllers/Controller[Index='" + contData.CtrlType + "']/Groups/Group[Name='MC-Geo']";

            XPathNavigator node = nav.SelectSingleNode(strTechnoNavText);
            if (node != null)
            {
                var nodeMinID = node.SelectSingleNode("MinID");
                if (nodeMinID != null)
                {
                    nTechnoMinID = nodeMinID.ValueAsInt;
                }
                var nodeMaxID = node.SelectSingleNode("MaxID");
                if (nodeMaxID != null)
                {
                    nTechnoMaxID = nodeMaxID.ValueAsInt;
                }
            }
            node = nav.SelectSingleNode(strGeoNavText);
            if (node == null)
            {
                return;
            }
            XPathNavigator nodeGeoMinID = node.SelectSingleNode("MinID");
            if (nodeGeoMinID != null)
            {
                nGeoMinID = nodeGeoMinID.ValueAsInt;
            }
            XPathNavigator nodeGeoMaxID = node.SelectSingleNode("MaxID");
            if (nodeGeoMaxID != null)
            {
                nGeoMaxID = nodeGeoMaxID.ValueAsInt;
            }
            
        }

        internal void GetAxisOffsets(string strPrj, string strConfig, out int nAxisMinID, out int nAxisMaxID)
        {
            nAxisMinID = -1;
            nAxisMaxID = -1;

            var contData = GetMainController(strPrj, strConfig);

            XPathDocument doc = new XPathDocument(_strMotionXMLPath);
            XPathNavigator nav = doc.CreateNavigator();

            var strNodeText = "//Controllers/Controller[Index='" + contData.CtrlType + "']";

            XPathNavigator node = nav.SelectSingleNode(strNodeText);
            if (node == null)
            {
                return;
            }

            XPathNavigator nodeMinID = node.SelectSingleNode("AxisMinID");
            if (nodeMinID != null)
            {
                nAxisMinID = nodeMinID.ValueAsInt;
            }
            XPathNavigator nodeMaxID = node.SelectSingleNode("AxisMaxID");
            if (nodeMaxID != null)
            {
                nAxisMaxID = nodeMaxID.ValueAsInt;
            }
        }

        public void FillBusNodeData(Solnolia.Common.Hardware.XmlHardwareData xmlContData, HardwareConfiguration hwConfig, HardwareNode hwNode, bool bCreateNewGNN = false)
        {
            // there can only be 1 controller in root level, so there are more nodes, they must be error nodes, 
            // take the first node, if it is a controller go on with this data otherwise take the original data
            if (xmlContData.ArrDataNodes.Any())
            {
                var dataNode = xmlContData.ArrDataNodes[0];
                if (dataNode != null && dataNode.Controller)
                {
                    xmlContData = this.GetXMLControllerDataFromID(dataNode.ID);
                }
            }
            if (xmlContData.MDIWindowID != "BusNode" || (!xmlContData.Publisher && !xmlContData.Subscriber))
            {
                if (xmlContData.MDIWindowID != "Axis")
                {
                    return;
                }
            }

            string strBusNodeID;
            string strBusNodeName;
            bool bAlreadyExists;
            if (hwConfig.GenerateBusNodeIDName(out strBusNodeID, out strBusNodeName, true, hwNode, out bAlreadyExists))
            {
                if (string.IsNullOrEmpty(hwNode.BusNodeID) | bCreateNewGNN | bAlreadyExists)
                {
                    hwNode.BusNodeID = strBusNodeID;
                    if ((xmlContData.MDIWindowID == "BusNode"))
                    {
                        hwNode.BusNodeName = strBusNodeName;
                    }
                }
            }
            else
            {
                if (hwConfig.GenerateBusNodeIDName(out strBusNodeID, out strBusNodeName, false, hwNode, out bAlreadyExists))
                {
                    if (string.IsNullOrEmpty(hwNode.BusNodeID) | bCreateNewGNN | bAlreadyExists)
                    {
                        hwNode.BusNodeID = strBusNodeID;
                        if ((xmlContData.MDIWindowID == "BusNode") & bCreateNewGNN)
                        {
                            hwNode.BusNodeName = strBusNodeName;
                        }
                    }
                }
            }
        }

        public void SaveWorkspaceData(string strWorkspaceFile)
        {
            if (_hardwareManagerView != null && _hardwareManagerView.IsHandleCreated)
            {
                _hardwareManagerView.Invoke(new Action(() => { _hardwareManagerView.SaveWorkspaceData(strWorkspaceFile); }));
            }
        }
        #endregion
    }
}
