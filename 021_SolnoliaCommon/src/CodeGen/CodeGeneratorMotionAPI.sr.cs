using System;
using System.Collections.Generic;
using System.IO;
using System.Net;

namespace Solnolia.Common.CodeGen
{
    /// <summary>
    /// Class for class code of for Function-Block MotionAPI.
    /// </summary>
    public class CodeGeneratorMotionAPI : ICodeGenerator
    {
        #region Fields

        private List<string> includeList;

        #endregion


        #region Constructor & Destructor

        /// <summary>
        /// Constructor
        /// </summary>
        public CodeGeneratorMotionAPI()
            : this(null)
        {
        }


        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="includeList">the list of includes to integrate into the generated HardwareConfig.stxp, <c>null</c> results in no include generation</param>
        public CodeGeneratorMotionAPI(List<string> includeList)
        {
            this.includeList = new List<string>();
            if (includeList != null) this.includeList.AddRange(includeList);
        }

        #endregion


        #region Methods

        /// <summary>
        /// Returns all file names the code generator processes.
        /// </summary>
        /// <returns>List of file names.</returns>
        public List<FileInfo> GetGeneratedFileNames(DirectoryInfo targetDir)
        {
            List<FileInfo> listFileInfos = new List<FileInfo>();
            FileInfo fileInfo = new FileInfo(Path.Combine(targetDir.FullName, "HardwareConfig.stxp"));
            listFileInfos.Add(fileInfo);
            return listFileInfos;
        }


        /// <summary>
        /// Process all objects.
        /// </summary>
        public List<FileInfo> GenerateCode(List<Dictionary<string, string>> objList, DirectoryInfo targetDir)
        {
            List<ObjectInfo> objInfoList = GetObjectInfo(objList);

            return GenerateCode(objInfoList, targetDir);
        }


        /// <summary>
        /// Process all objects of the version 1.0 document (JetSym/HardwareConfiguration, one
        /// element per object named by its category, one child element per property).
        /// </summary>
        public List<FileInfo> GenerateCode(IDictionary<Version, System.Xml.XmlDocument> hwConfigXml, DirectoryInfo targetDir)
        {
            var objList = new List<Dictionary<string, string>>();
            if (hwConfigXml.TryGetValue(new Version(1, 0), out var doc))
            {
                foreach (System.Xml.XmlNode objNode in doc.SelectNodes("/JetSym/HardwareConfiguration/*"))
                {
                    var entry = new Dictionary<string, string>();
                    foreach (System.Xml.XmlNode propertyNode in objNode.ChildNodes)
                        if (propertyNode.NodeType == System.Xml.XmlNodeType.Element)
                            entry[propertyNode.Name] = propertyNode.InnerText;
                    objList.Add(entry);
                }
            }
            return GenerateCode(objList, targetDir);
        }


        /// <summary>
        /// Generates the code.
        /// </summary>
        /// <param name="allObjInfoList">All object infos.</param>
        /// <param name="targetDir">Target directory name.</param>
        private List<FileInfo> GenerateCode(List<ObjectInfo> allObjInfoList, DirectoryInfo targetDir)
        {
            List<FileInfo> listFileInfos = new List<FileInfo>();
            FileInfo fileInfoHardwareConfig = new FileInfo(Path.Combine(targetDir.FullName, "HardwareConfig.stxp"));

            using (StreamWriter writerHardwareConfig = new StreamWriter(fileInfoHardwareConfig.FullName))
            {
                WriteHardwareConfig(allObjInfoList, writerHardwareConfig);
                listFileInfos.Add(fileInfoHardwareConfig);
            }

            return listFileInfos;
        }


        /// <summary>
        /// Write HardwareConfig-file
        /// </summary>
        /// <param name="allObjInfoList">All object infos</param>
        /// <param name="writer">Output writer</param>
        private void WriteHardwareConfig(List<ObjectInfo> allObjInfoList, StreamWriter writer)
        {
            // fill values accumulations
            List<AxisInfo> axisInfoList = new List<AxisInfo>();
            List<MCObjectInfo> mcObjectInfoList = new List<MCObjectInfo>();
            ControllerInfo ctrlInfo = null;

            foreach (ObjectInfo objInfo in allObjInfoList)
            {
                if (objInfo is ControllerInfo)
                {
                    ctrlInfo = objInfo as ControllerInfo;
                }
                else if (objInfo is MCObjectInfo)
                {
                    mcObjectInfoList.Add(objInfo as MCObjectInfo);
                }
                else if (objInfo is AxisInfo)
                {
                    axisInfoList.Add(objInfo as AxisInfo);
                }
                else
                {
                    throw new ApplicationException("Unexpected object type: " + objInfo.GetType().FullName);
                }
            }

            // sort
            axisInfoList.Sort();
            mcObjectInfoList.Sort();

            // common variables
            string axisManagerClass = "AxisManager";
            string axisManagerObject = "axMgr";
            string axisManagerChildClass = "_AxMgr_1";


            string mcManagerClass = "MCManager";
            string mcManagerObject = "mcMgr";
            string mcManagerChildClass = "_McMgr_1";
            
            // write output
            using (writer)
            {
                writer.WriteLine("// ----------------------------------------------------------");
                writer.WriteLine("// Automatically generated code.");
                writer.WriteLine("// DO NOT EDIT! ");
                writer.WriteLine("// ----------------------------------------------------------");
                writer.WriteLine("");
                writer.WriteLine("#ifndef __AUTO_HARDWARECONFIG_STXP");
                writer.WriteLine("#define __AUTO_HARDWARECONFIG_STXP");
                writer.WriteLine("");
                // add includes
                if (mcObjectInfoList.Count > 0)
                {
                    writer.WriteLine("#include \"MCAPI.stxp\"");
                }
                else
                {
                    writer.WriteLine("#include \"MotionAPI.stxp\"");
                }

                foreach (string includeFile in includeList)
                {
                    writer.WriteLine(string.Format("#include \"{0}\"",includeFile));
                }

                writer.WriteLine("");
                writer.WriteLine("var");

                foreach (ObjectInfo objInfo in allObjInfoList)
                {
                    if (!(objInfo is ControllerInfo))
                    {
                        writer.WriteLine("    " + objInfo.GlobalVarDecl);
                    }
                }

                if (axisInfoList.Count > 0)
                {
                    writer.WriteLine(String.Format("    {0} : I{1};", axisManagerObject, axisManagerClass));
                }

                if (mcObjectInfoList.Count > 0)
                {
                    writer.WriteLine(String.Format("    {0} : I{1};", mcManagerObject, mcManagerClass));
                }

                writer.WriteLine("end_var");
                writer.WriteLine("");
                // temporary solution to workspace parser - otherwise listfile is corrupt!
                writer.WriteLine("#pragma INTELLISENSE(OFF)");
                writer.WriteLine("");

                // axis manager
                string controllerName = ctrlInfo.Name;
                string baseAddrDrive = ctrlInfo.BaseAddressDrive;
                if (axisInfoList.Count > 0)
                {
                    writer.WriteLine(CreateType(axisManagerClass, axisManagerObject, axisManagerChildClass, axisInfoList, controllerName, baseAddrDrive));
                    writer.WriteLine("");
                }

                
                // MC manager
                if (mcObjectInfoList.Count > 0)
                {
                    writer.WriteLine(CreateType(mcManagerClass, mcManagerObject, mcManagerChildClass, mcObjectInfoList, controllerName, baseAddrDrive));
                    writer.WriteLine("");
                }
                writer.WriteLine("");
                // temporary solution to workspace parser - otherwise listfile is corrupt!
                writer.WriteLine("#pragma INTELLISENSE(ON)");
                writer.WriteLine("");
                writer.WriteLine("#endif");
                writer.Flush();
            }

        }

        /// <summary>
        /// Create a type declaration and initialization of objects using an initialization function
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="stxBaseClassName">Name of the base class for the new subtype</param>
        /// <param name="varName">Main object variable name to be used in global variable declaration</param>
        /// <param name="globVarName">Main object pointer variable name to be used in global variable declaration</param>
        /// <param name="objInfoList">List of object information</param>
        /// <param name="ctrlName">Controller name</param>
        /// <param name="ctrlBaseAddress">Controller base address</param>
        /// <returns></returns>
        private string CreateType<T>(string stxBaseClassName, string varName, string globVarName, List<T> objInfoList, string ctrlName, string ctrlBaseAddress) 
            where T : ObjectInfo
        {
            
            string varClassName = "_" + stxBaseClassName;
            string returnString ="";
            StringWriter writer = new StringWriter();
            
            
            writer.WriteLine("type");
            writer.WriteLine("    " + varClassName + " : class(" + stxBaseClassName+ ")");
            writer.WriteLine("");
            writer.WriteLine("        public");
            writer.WriteLine("");
            writer.WriteLine(String.Format("            function {0}(const ref Name : TString, BaseRegisterAddress : int, IPAddress : int := IP#127.0.0.1);", varClassName));
            writer.WriteLine("");


            writer.WriteLine("        private");
            writer.WriteLine("");
            writer.WriteLine("            function Init();");
            writer.WriteLine("");
            writer.WriteLine("        private");
            writer.WriteLine("");

            // write local variable definitions to function
            foreach (T stxObj in objInfoList)
            {
                writer.WriteLine("            " + stxObj.LocalVarDecl);
            }
            writer.WriteLine("");
            writer.WriteLine("    end_class");
            writer.WriteLine("end_type");
            writer.WriteLine("");
            writer.WriteLine("var");
            writer.WriteLine("\t  // initialize hardware");
            // create object with local Name.
            writer.WriteLine(string.Format("    {0} : {1}('{2}', {3}, IP#127.0.0.1);", globVarName, varClassName, ctrlName, ctrlBaseAddress));
            writer.WriteLine("end_var");
            writer.WriteLine("");
            // write constructor of main class with call of init function
            writer.WriteLine(String.Format("function {0}.{0}(const ref Name : TString, BaseRegisterAddress : int, IPAddress : int := IP#127.0.0.1)", varClassName));
            writer.WriteLine(String.Format("	 base.{1}(Name, BaseRegisterAddress, IPAddress);", varClassName, stxBaseClassName));
            writer.WriteLine("    Init();");
            writer.WriteLine("end_function");
            writer.WriteLine("");

            // write init function
            writer.WriteLine(String.Format("function {0}.Init()", varClassName));

            // Individual output must be sorted due to dependencies
            Write(writer, this.FilterByType<T, AxisInfo>(objInfoList));
            Write(writer, this.FilterByType<T, MCAxisInfo>(objInfoList));
            Write(writer, this.FilterByType<T, MCTechnoInfo>(objInfoList));
            Write(writer, this.FilterByType<T, MCGeoInfo>(objInfoList));

            writer.WriteLine("    " + varName + " := " + globVarName + "; // use " + globVarName + " instead of 'this', otherwise compiler will complain about unused variable '"+globVarName+"'");
                        writer.WriteLine("");
            writer.WriteLine("    // --- initialisations ---");
            foreach (T stxObj in objInfoList)
            {
                string code = stxObj.InitCode;
                
                if (code != null) writer.WriteLine("    " + code);
            }
            // end function
            writer.WriteLine("");
            writer.WriteLine("end_function");
            writer.WriteLine("");
            writer.Flush();

            returnString = writer.ToString();
            writer.Close();
            return returnString;
        }


        /// <summary>
        /// Write a list of object information to constructors, additions and assignments
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="writer"></param>
        /// <param name="objInfoList"></param>
        private void Write<T>(StringWriter writer, List<T> objInfoList)
            where T : ObjectInfo
        {
            if (objInfoList.Count == 0) return;
            // write constructors calls
            writer.WriteLine("");
            writer.WriteLine("    // --- constructors ---");

            foreach (T stxObj in objInfoList)
            {
                writer.WriteLine("    " + stxObj.Constructor);
            }

            writer.WriteLine("");
            writer.WriteLine("    // --- fill collection(s) ---");

            // write additions
            foreach (T stxObj in objInfoList)
            {
                writer.WriteLine("    " + stxObj.AddToList);
            }

            writer.WriteLine("");
            writer.WriteLine("    // --- assignments to global pointers ---");

            // write assignments to global variables
            foreach (T stxObj in objInfoList)
            {
                writer.WriteLine("    " + stxObj.LocalToGlobalAssignment);
            }
        }

        /// <summary>
        /// Filter a list of a generic type by elements of another generic type
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <typeparam name="S"></typeparam>
        /// <param name="list"></param>
        /// <returns></returns>
        private List<S> FilterByType<T, S>(List<T> list)
            where S : class
        {
            List<S> outList = new List<S>();
            object data;
            foreach (T elem in list)
            {
                data = elem;
                if (data is S) 
                {
                    outList.Add(data as S);
                }
            }
            return outList;
        }

        /// <summary>
        /// Unpacks xml tree into objects of type T.
        /// </summary>
        /// <param name="objList"></param>
        private List<ObjectInfo> GetObjectInfo(List<Dictionary<string, string>> objList)
        {
            
            // create object infos
            
            List<ObjectInfo> objInfoList = new List<ObjectInfo>();

            foreach (Dictionary<string, string> keyValueMap in objList)
            {
                if (keyValueMap[CodeGeneratorConstants.ObjectCategory].Equals("Controller"))
                {
                    objInfoList.Add(new ControllerInfo(keyValueMap));
                    continue;
                }

                if (keyValueMap[CodeGeneratorConstants.ObjectCategory].Equals("Axis") )
                {
                    objInfoList.Add(new AxisInfo(keyValueMap));
                    continue;
                }

                if (keyValueMap[CodeGeneratorConstants.ObjectCategory].Equals("MC-Axis"))
                {
                    objInfoList.Add(new MCAxisInfo(keyValueMap));
                    continue;
                }

                if (keyValueMap[CodeGeneratorConstants.ObjectCategory].Equals("MC-Geo"))
                {
                    objInfoList.Add(new MCGeoInfo(keyValueMap));
                    continue;
                }

                if (keyValueMap[CodeGeneratorConstants.ObjectCategory].Equals("MC-Tec"))
                {
                    objInfoList.Add(new MCTechnoInfo(keyValueMap));
                    continue;
                }


            }
            return objInfoList;
        }

        
        #endregion

        #region Classes

        /// <summary>
        /// Abstract base for object information. Provides information about variable names
        /// and initialization methods.
        /// </summary>
        private abstract class ObjectInfo
        {
            protected readonly Dictionary<string, string> keyValueMap;
            private readonly string addToList;

            protected ObjectInfo(Dictionary<string, string> keyValueMap, string addToList)
            {
                this.keyValueMap = keyValueMap;
                this.addToList = addToList;
            }

            public string Name
            {
                get { return this.keyValueMap[CodeGeneratorConstants.ObjectName]; }
            }

            public string GlobalVarName
            {
                get { return Name; }
            }

            public string LocalVarName
            {
                get { return string.Format("_{0}", Name); }
            }

            public string StxClass
            {
                get { return this.keyValueMap[CodeGeneratorConstants.ObjectStxClass]; }
            }

            public string GlobalVarDecl
            {
                get { return string.Format("{0} : pointer to {1};", GlobalVarName, StxClass); }
            }

            public string LocalVarDecl
            {
                get { return string.Format("{0} : {1};", LocalVarName, StxClass); }
            }

            public abstract string Constructor { get; }

            public string LocalToGlobalAssignment
            {
                get { return string.Format("{0} := &{1};", GlobalVarName, LocalVarName); }
            }

            public string AddToList
            {
                get { return string.Format(this.addToList, LocalVarName); }
            }

            public virtual string InitCode
            {
                get { return null; }
            }
        }

        /// <summary>
        /// Immutable information about controller.
        /// </summary>
        private class ControllerInfo : ObjectInfo
        {
            public ControllerInfo(Dictionary<string, string> keyValueMap)
                :base(keyValueMap,null)
            {
            }

            public string BaseAddressDrive
            {
                get
                {
                    return this.keyValueMap[CodeGeneratorConstants.ControllerBaseAddressDrive];
                }
            }

            public override string Constructor
            {
                get { return null; }
            }
        }

        /// <summary>
        /// Immutable information for axis.
        /// </summary>
        private class AxisInfo : ObjectInfo, IComparable<AxisInfo>
        {
            static readonly string CTOR = "{0}.{1}('{2}', DriveTypes.{3}, IP#{4}.0.0, {5}, IP#{6});";
            static readonly string ADD_TO_LIST = "AddAxis(&{0});";

            private readonly string driveType;
            private readonly string version;
            private readonly string baseAddrDrive;
            private readonly string ipAddress;
            private readonly bool isEthernet;
            private readonly string relAddr;

            public AxisInfo(Dictionary<string, string> keyValueMap) : base(keyValueMap, ADD_TO_LIST)
            {
                this.isEthernet = !this.keyValueMap[CodeGeneratorConstants.AxisIPAddress].Equals("127.0.0.1");

                string absAddr = this.keyValueMap[CodeGeneratorConstants.AxisBaseAddressDrive];
                this.relAddr   = this.keyValueMap[CodeGeneratorConstants.AxisAddressOffsetDrive];
                this.driveType = this.keyValueMap[CodeGeneratorConstants.AxisType];
                this.version   = this.keyValueMap[CodeGeneratorConstants.AxisVersion];
                this.ipAddress = this.keyValueMap[CodeGeneratorConstants.AxisIPAddress];
                this.baseAddrDrive = this.isEthernet ? absAddr : "BaseRegisterAddress + " + relAddr;

            }

            public override string Constructor
            {
                get { return string.Format(CTOR, new object[]{LocalVarName, StxClass, Name, driveType, version, baseAddrDrive, ipAddress}); }
            }

            #region IComparable<AxisInfo> Members

            public int CompareTo(AxisInfo obj)
            {
                try
                {
                    if (this.isEthernet != obj.isEthernet) return (isEthernet ? 1 : -1);

                    if (this.isEthernet)
                    {
                        IPAddress ip1 = IPAddress.Parse(this.ipAddress);
                        IPAddress ip2 = IPAddress.Parse(obj.ipAddress);
                        return ip1.ToString().CompareTo(ip2.ToString());
                    }
                    else
                    {
                        return int.Parse(this.relAddr).CompareTo(int.Parse(obj.relAddr));
                    }
                }
                catch (Exception ee)
                {
                    Console.WriteLine(ee.ToString());
                }
                return 0;
            }

            #endregion
        }

        /// <summary>
        /// Immutable information for mc object.
        /// </summary>
        private abstract class MCObjectInfo : ObjectInfo, IComparable<MCObjectInfo>
        {

            private readonly int objectNo;
            private readonly int sortOrder;

            protected MCObjectInfo(Dictionary<string, string> keyValueMap, string addToList)
                : base(keyValueMap, addToList)
            {
                this.objectNo = int.Parse(this.keyValueMap[CodeGeneratorConstants.MCObjectNo]);
                if (this is MCAxisInfo) sortOrder = 1;
                else if (this is MCTechnoInfo) sortOrder = 2;
                else if (this is MCGeoInfo) sortOrder = 3;
                else sortOrder = 0;

            }

            protected int ObjectNo
            {
                get { return objectNo; }
            }

            #region IComparable<MCObjectInfo> Members

            public int CompareTo(MCObjectInfo obj)
            {
                try
                {
                    return (this.sortOrder == obj.sortOrder) ? this.ObjectNo.CompareTo(obj.ObjectNo) : this.sortOrder.CompareTo(obj.sortOrder);
                }
                catch (Exception ee)
                {
                    Console.WriteLine(ee.ToString());
                }
                return 0;
            }

            #endregion
        }

        private class MCAxisInfo : MCObjectInfo
        {
            static readonly string CTOR = "{0}.{1}('{2}', {7}, {8}, {9}, DriveTypes.{3}, IP#{4}.0.0, {5}, IP#{6});";
            static readonly string ADD_TO_LIST = "AddAxis(&{0});";

            private readonly string driveType;
            private readonly string version;
            private readonly string baseAddrDrive;
            private readonly string ipAddress;
            private readonly string ctrlIP;
            private readonly string mode;
            public MCAxisInfo(Dictionary<string, string> keyValueMap)
                : base(keyValueMap, ADD_TO_LIST)
            {
                bool isMcVirtual = this.keyValueMap[CodeGeneratorConstants.AxisType].Equals("MC-VirtualAxis");
                bool isMcSim = this.keyValueMap[CodeGeneratorConstants.MCAxisMode].Equals("Simulated");
                bool isEthernet = !this.keyValueMap[CodeGeneratorConstants.AxisIPAddress].Equals("127.0.0.1");

                string absAddr = this.keyValueMap[CodeGeneratorConstants.AxisBaseAddressDrive];
                string relAddr = this.keyValueMap[CodeGeneratorConstants.AxisAddressOffsetDrive];
                
                if (isMcVirtual)
                {
                    this.driveType = "None";
                    this.version = "0.0";
                    this.baseAddrDrive = "0";
                    this.mode = "MCAxisModes.Simulated";
                }
                else
                {
                    this.driveType = this.keyValueMap[CodeGeneratorConstants.AxisType].Substring(3); // "AC1","ACS2" "ELM",... %4 or 5 chars String.substring
                    this.version = this.keyValueMap[CodeGeneratorConstants.AxisVersion];
                    this.baseAddrDrive = isEthernet ? absAddr : "BaseRegisterAddress + " + relAddr;
                    this.mode = isMcSim ? "MCAxisModes.Simulated" : "MCAxisModes.Internal";
                }

                this.ipAddress = this.keyValueMap[CodeGeneratorConstants.AxisIPAddress];
                this.ctrlIP = "IPAddress";

            }

            public override string Constructor
            {
                get { return string.Format(CTOR, new object[] { LocalVarName, StxClass, Name, driveType, version, baseAddrDrive, ipAddress, ObjectNo, ctrlIP, mode }); }
            }
        }

        private class MCGroupInfo : MCObjectInfo
        {

            static readonly string CTOR = "{0}.{1}('{2}', {3}, {4});";

            private readonly string ctrlIP;
            
            public MCGroupInfo(Dictionary<string, string> keyValueMap,string ADD_TO_LIST)
                : base(keyValueMap, ADD_TO_LIST)
            {
                 this.ctrlIP = "IPAddress";
            }

            public override string Constructor
            {
                get { return string.Format(CTOR, new object[] { LocalVarName, StxClass, Name, ObjectNo, ctrlIP }); }
            }
        }

        private class MCGeoInfo : MCGroupInfo
        {
            static readonly string ADD_TO_LIST = "AddGeo(&{0});";

            public MCGeoInfo(Dictionary<string, string> keyValueMap)
                : base(keyValueMap, ADD_TO_LIST)
            {
            }
        }

        private class MCTechnoInfo : MCGroupInfo
        {
            static readonly string CTOR = "{0}.{1}('{2}', {3}, {4}, this);";
            static readonly string ADD_TO_LIST = "AddTechno(&{0});";
            
            public MCTechnoInfo(Dictionary<string, string> keyValueMap)
                : base(keyValueMap, ADD_TO_LIST)
            {
            }

            public override string Constructor
            {
                get { return string.Format(CTOR, new object[] { LocalVarName, StxClass, Name, ObjectNo, "IPAddress" }); }
            }

            public override string InitCode
            {
                get { return string.Format("{0}.Members.Update();", LocalVarName); }
            }
        }

        #endregion
    }
}
