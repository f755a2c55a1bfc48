// Stand-in for the native IDE's scripting type library "JSlib" (the IDE's automation object model).
// Written from the callers in 019_FenvoDor/src/Interop: only the members those classes forward to or implement.
// The IDE hands its application object to HardwareManagerClient as an IUnknown; the example host hands in a managed one.
using System;
using System.Collections;

namespace JSlib
{
    public enum JsProjectTypes { }

    public enum JsHostCallOptions { }

    public enum JsWindowState { }

    /// <summary>Controller type numbers as IControllerData.CtrlType holds them.</summary>
    public enum JsControllerTypes { }

    public enum JsInterfaceTypes
    {
        jsInterfaceTypeEthernet = 0,
        jsInterfaceTypeSerial = 1,
        jsInterfaceTypeJetWay = 2,
        jsInterfaceTypePCPPLC = 3,
    }

    /// <summary>The IDE's application object (Interop/MyJSApplication.cs forwards every member).</summary>
    public interface IJSApplication
    {
        string Locale { get; }
        string Path { get; }
        string Version { get; }
        void Help(int lContextId);
        string ApplicationRegistryKey { get; }
        void Trace(string bstrMessage);
        void Quit();
        void Build();
        void RebuildAll();
        void AddProject(string bstrName, string bstrPath, JsProjectTypes type, bool bCreateWorkspace);
        void SaveWorkspace();
        void DisplayHTMLPage(string bstrURL, string bstrTitle, int nWidth, int nHeight);
        void CloseHTMLWindow(object vtResult);
        void HostCall(JsHostCallOptions jsHostCallOption, object option);
        bool OpenWorkspace(string bstrPath, bool bEcho);
        int SaveBuildOutputWindow(string bstrPath);
        bool CloseWorkspace();
        bool LoadProject(string bstrPath);
        object GetProjectByName(string bstrName);
        object GetIntellisense();
        void CreateWorkspace(string bstrName, string bstrPath);
        int RunTest(string key, int nTestActionID, int nParamBufferSize, byte[] aParamBuffer);
        bool IsMcxMode { get; }
        int Height { get; set; }
        int Width { get; set; }
        int Top { get; set; }
        int Left { get; set; }
        string Name { get; }
        string FullName { get; }
        string CurrentDirectory { get; set; }
        JsWindowState WindowState { get; set; }
        bool Visible { get; set; }
        object Application { get; }
        object Parent { get; }
        object Projects { get; }
        object Documents { get; }
        object Windows { get; }
        object ActiveProject { get; set; }
        object ActiveConfiguration { get; set; }
        object ActiveDocument { get; }
        object ActiveWindow { get; }
        object XMLParser { get; }
        object Debugger { get; }
        object FileSystemObject { get; }
        object WshShell { get; }
    }

    /// <summary>The application object as the type library's coclass names it.</summary>
    public interface JSApplication : IJSApplication { }

    /// <summary>A controller's connection settings (Interop/ComController.cs, MyJSController.cs).</summary>
    public interface IJSController
    {
        IntPtr GetControllerIDispatch();
        bool AutoFlash { get; }
        bool AutoRun { get; }
        bool OnlineVersionDetection { get; }
        int EthernetPortNumber { get; }
        int EthernetPortNumberPCOM { get; }
        JsInterfaceTypes Interface { get; }
        string IPAddress { get; }
        int JetWayPortAddress { get; }
        int SerialPortBaudrate { get; }
        int SerialPortHighBaudrate { get; }
        int SerialPortNumber { get; }
        int SerialPortTimeout { get; }
        JsControllerTypes Type { get; }
        int Version { get; }
    }

    /// <summary>Collection with 1-based index or name look-up (Interop/ComCollection.cs).</summary>
    public interface IJSCollection : IEnumerable
    {
        int Count { get; }
        object this[object vtIndex] { get; }
        object Application { get; }
        object Parent { get; }
    }

    public interface IJSAxes : IJSCollection
    {
        string GetEntryByName(string entry, string axisName);
        void SetFilter(int nFilterType, object vFilterValue);
    }

    public interface IJSAxesGroups : IJSCollection
    {
        string GetEntryByName(string entry, string axisGroupName);
        void SetFilter(int nFilterType, object vFilterValue);
    }

    public interface IJSAxesAttributes : IJSCollection { }

    public interface IJSAxesCompound : IJSCollection { }

    public interface IJSAxesGroup
    {
        object Compound { get; }
        object GroupAxesAttributes { get; }
        string Name { get; }
        string Type { get; }
        int ObjectNumber { get; }
        int System { get; }
        int UnitPosition { get; }
        int UnitSpeed { get; }
        int UnitAcceleration { get; }
        int UnitJerk { get; }
        int AccelerationSpec { get; }
        int SpeedSpec { get; }
        int CyclicTime { get; }
        int MulticastNumber { get; }
    }

    public interface IJSGroupAxisGeo
    {
        string Name { get; }
        string Type { get; }
        int CoordinateID { get; }
        bool ActualValue { get; }
    }

    public interface IJSGroupAxisTec
    {
        string Name { get; }
        string Type { get; }
        int CouplingID { get; }
    }
}
