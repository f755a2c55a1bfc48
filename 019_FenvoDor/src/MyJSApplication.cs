/*
 * Wraps a JETSYMlib.JSApplication object and exposes it to COM as an IJSApplication, forwarding
 * every method and property to the wrapped instance without adding logic. The wrapped instance is
 * supplied through the JSApplication property after construction. Until then the field is null,
 * and any forwarded call throws a NullReferenceException. The public members do the forwarding,
 * and the explicit interface implementations at the end route interface calls back to them, so
 * both paths reach the same object.
 */
namespace FenvoDor {
    /// <summary>
    /// ComVisible(true) lets COM clients see this class and its public members.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    public class MyJSApplication : JETSYMlib.IJSApplication {
        /// <summary>
        /// This is the one application object that every member forwards to; it stays null until
        /// the JSApplication setter runs.
        /// </summary>
        private JETSYMlib.JSApplication _jsApplication;
        /// <summary>
        /// Assigning a different instance redirects all later calls at once, because no member
        /// caches values from the old one.
        /// </summary>
        public JETSYMlib.JSApplication JSApplication { get => _jsApplication; set => _jsApplication = value; }
        public void Quit() {
            _jsApplication.Quit();
        }
        public void Build() {
            _jsApplication.Build();
        }
        public void RebuildAll() {
            _jsApplication.RebuildAll();
        }
        public void AddProject(string bstrName, string bstrPath, JETSYMlib.JsProjectTypes type, bool bCreateWorkspace) {
            _jsApplication.AddProject(bstrName, bstrPath, type, bCreateWorkspace);
        }
        public void SaveWorkspace() {
            _jsApplication.SaveWorkspace();
        }
        public void Help(int lContextId) {
            _jsApplication.Help(lContextId);
        }
        public void DisplayHTMLPage(string bstrURL, string bstrTitle, int nWidth, int nHeight) {
            _jsApplication.DisplayHTMLPage(bstrURL, bstrTitle, nWidth, nHeight);
        }
        /// <summary>
        /// Calls through the wrapped object's IJSApplication interface rather than its class
        /// members; the cast throws InvalidCastException if that interface is not available.
        /// </summary>
        public void CloseHTMLWindow(object vtResult) {
            ((JETSYMlib.IJSApplication)_jsApplication).CloseHTMLWindow(vtResult);
        }
        /// <summary>
        /// Uses the same interface cast as CloseHTMLWindow and passes both arguments on unchanged.
        /// </summary>
        public void HostCall(JETSYMlib.JsHostCallOptions jsHostCallOption, object option) {
            ((JETSYMlib.IJSApplication)_jsApplication).HostCall(jsHostCallOption, option);
        }
        public void Trace(string bstrMessage) {
            _jsApplication.Trace(bstrMessage);
        }
        public bool OpenWorkspace(string bstrPath, bool bEcho) {
            return _jsApplication.OpenWorkspace(bstrPath, bEcho);
        }
        public int SaveBuildOutputWindow(string bstrPath) {
            return _jsApplication.SaveBuildOutputWindow(bstrPath);
        }
        public bool CloseWorkspace() {
            return _jsApplication.CloseWorkspace();
        }
        public bool LoadProject(string bstrPath) {
            return _jsApplication.LoadProject(bstrPath);
        }
        public object GetProjectByName(string bstrName) {
            return _jsApplication.GetProjectByName(bstrName);
        }
        public object GetIntellisense() {
            return _jsApplication.GetIntellisense();
        }
        public void CreateWorkspace(string bstrName, string bstrPath) {
            _jsApplication.CreateWorkspace(bstrName, bstrPath);
        }
        /// <summary>
        /// The buffer size travels separately from the array and is forwarded as given, so the
        /// caller must keep it consistent with aParamBuffer's length.
        /// </summary>
        public int RunTest(string key, int nTestActionID, int nParamBufferSize, byte[] aParamBuffer) {
            return _jsApplication.RunTest(key, nTestActionID, nParamBufferSize, aParamBuffer);
        }
        /// <summary>
        /// Window geometry reads and writes straight through to the wrapped object on every access;
        /// nothing is cached here.
        /// </summary>
        public int Height { get => _jsApplication.Height; set => _jsApplication.Height = value; }
        public int Width { get => _jsApplication.Width; set => _jsApplication.Width = value; }
        public int Top { get => _jsApplication.Top; set => _jsApplication.Top = value; }
        public int Left { get => _jsApplication.Left; set => _jsApplication.Left = value; }
        public string Name { get => _jsApplication.Name; }
        public string FullName { get => _jsApplication.FullName; }
        public string Path { get => _jsApplication.Path; }
        public string Version { get => _jsApplication.Version; }
        public string CurrentDirectory { get => _jsApplication.CurrentDirectory; set => _jsApplication.CurrentDirectory = value; }
        public JETSYMlib.JsWindowState WindowState { get => _jsApplication.WindowState; set => _jsApplication.WindowState = value; }
        public bool Visible { get => _jsApplication.Visible; set => _jsApplication.Visible = value; }
        public object Application { get => _jsApplication.Application; }
        public object Parent { get => _jsApplication.Parent; }
        public object Projects { get => _jsApplication.Projects; }
        public object Documents { get => _jsApplication.Documents; }
        public object Windows { get => _jsApplication.Windows; }
        /// <summary>
        /// Both accessors forward, so an assignment here changes the wrapped object's active
        /// project directly.
        /// </summary>
        public object ActiveProject { set => _jsApplication.ActiveProject = value; get => _jsApplication.ActiveProject; }
        public object ActiveConfiguration { set => _jsApplication.ActiveConfiguration = value; get => _jsApplication.ActiveConfiguration; }
        public object ActiveDocument { get => _jsApplication.ActiveDocument; }
        public object ActiveWindow { get => _jsApplication.ActiveWindow; }
        public object XMLParser { get => _jsApplication.XMLParser; }
        public object Debugger { get => _jsApplication.Debugger; }
        public string Locale { get => _jsApplication.Locale; }
        public object FileSystemObject { get => _jsApplication.FileSystemObject; }
        public object WshShell { get => _jsApplication.WshShell; }
        public string ApplicationRegistryKey { get => _jsApplication.ApplicationRegistryKey; }
        /// <summary>
        /// Leaves the wrapped object unset, so callers must assign JSApplication before using any
        /// other member.
        /// </summary>
        public MyJSApplication() {
        }
        /// <summary>
        /// The explicit implementation delegates to the public method, so interface callers and
        /// class callers get the same result.
        /// </summary>
        object JETSYMlib.IJSApplication.GetProjectByName(string bstrName) {
            return GetProjectByName(bstrName);
        }
        object JETSYMlib.IJSApplication.GetIntellisense() {
            return GetIntellisense();
        }
        /// <summary>
        /// These explicit properties return the public properties' values, which read the wrapped
        /// object each time.
        /// </summary>
        object JETSYMlib.IJSApplication.Application { get => Application; }
        object JETSYMlib.IJSApplication.Parent { get => Parent; }
        object JETSYMlib.IJSApplication.Projects { get => Projects; }
        object JETSYMlib.IJSApplication.Documents { get => Documents; }
        object JETSYMlib.IJSApplication.Windows { get => Windows; }
        /// <summary>
        /// The interface declares this getter as a method named get_ActiveProject, so it is
        /// implemented explicitly as a method. SpecialName marks it as an accessor in metadata, and
        /// it returns the public ActiveProject value.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        object JETSYMlib.IJSApplication.get_ActiveProject() {
            return ActiveProject;
        }
        /// <summary>
        /// Follows the same pattern as get_ActiveProject, for the active configuration.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        object JETSYMlib.IJSApplication.get_ActiveConfiguration() {
            return ActiveConfiguration;
        }
        object JETSYMlib.IJSApplication.ActiveDocument { get => ActiveDocument; }
        object JETSYMlib.IJSApplication.ActiveWindow { get => ActiveWindow; }
        object JETSYMlib.IJSApplication.XMLParser { get => XMLParser; }
        object JETSYMlib.IJSApplication.Debugger { get => Debugger; }
        object JETSYMlib.IJSApplication.FileSystemObject { get => FileSystemObject; }
        object JETSYMlib.IJSApplication.WshShell { get => WshShell; }
    }
}
