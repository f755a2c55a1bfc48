using System;

using JSlib;
using FenvoDor.ViewClasses;
using Solnolia.Common.Services;
using Solnolia.Common.Services.Interfaces;
using System.Runtime.InteropServices;


namespace FenvoDor.Interop
{
    /// <summary>
    /// Wrapper that forwards every IJSApplication member to the JSApplication set through the
    /// JSApplication property; until that is set, every other member throws NullReferenceException.
    /// </summary>
    [ComVisible(true)]
    public class MyJSApplication : IJSApplication
    {
        private JSlib.JSApplication _jsApplication = null;

        /// <summary>
        /// Must be assigned before any forwarded member is used, since none of them check for null.
        /// </summary>
        public JSApplication JSApplication
        {
            get { return _jsApplication; }
            set { _jsApplication = value; }
        }
        
        public virtual string Locale
        {
            get
            {
                return this._jsApplication.Locale;
            }
        }
        public virtual string Path
        {
            get
            {
                return this._jsApplication.Path;
            }
        }
        public virtual string Version
        {
            get
            {
                return this._jsApplication.Version;
            }
        }
        public virtual void Help(int lContextId)
        {
            this._jsApplication.Help(lContextId);
        }
        public virtual string ApplicationRegistryKey
        {
            get
            {
                return this._jsApplication.ApplicationRegistryKey;
            }
        }
        public virtual void Trace(string bstrMessage)
        {
            this._jsApplication.Trace(bstrMessage);
        }
        public virtual void Quit()
        {
            this._jsApplication.Quit();
        }
        public virtual void Build()
        {
            this._jsApplication.Build();
        }
        public virtual void RebuildAll()
        {
            this._jsApplication.RebuildAll();
        }
        public virtual void AddProject(string bstrName, string bstrPath, JSlib.JsProjectTypes type, bool bCreateWorkspace)
        {
            this._jsApplication.AddProject(bstrName, bstrPath, type, bCreateWorkspace);
        }
        public virtual void SaveWorkspace()
        {
            this._jsApplication.SaveWorkspace();
        }
        public virtual void DisplayHTMLPage(string bstrURL, string bstrTitle, int nWidth, int nHeight)
        {
            this._jsApplication.DisplayHTMLPage(bstrURL, bstrTitle, nWidth, nHeight);
        }
        /// <summary>
        /// Called through the IJSApplication interface rather than directly on the JSApplication
        /// object.
        /// </summary>
        public virtual void CloseHTMLWindow(object vtResult)
        {
            ((JSlib.IJSApplication)(this._jsApplication)).CloseHTMLWindow(vtResult);
        }
        /// <summary>
        /// Like CloseHTMLWindow, dispatched through the interface.
        /// </summary>
        public virtual void HostCall(JSlib.JsHostCallOptions jsHostCallOption, object option)
        {
            ((JSlib.IJSApplication)(this._jsApplication)).HostCall(jsHostCallOption, option);
        }
        public virtual bool OpenWorkspace(string bstrPath, bool bEcho)
        {
            return this._jsApplication.OpenWorkspace(bstrPath, bEcho);
        }
        public virtual int SaveBuildOutputWindow(string bstrPath)
        {
            return this._jsApplication.SaveBuildOutputWindow(bstrPath);
        }
        public virtual bool CloseWorkspace()
        {
            return this._jsApplication.CloseWorkspace();
        }
        public virtual bool LoadProject(string bstrPath)
        {
            return this._jsApplication.LoadProject(bstrPath);
        }
        public virtual object GetProjectByName(string bstrName)
        {
            return this._jsApplication.GetProjectByName(bstrName);
        }
        public virtual object GetIntellisense()
        {
            return this._jsApplication.GetIntellisense();
        }
        public virtual void CreateWorkspace(string bstrName, string bstrPath)
        {
            this._jsApplication.CreateWorkspace(bstrName, bstrPath);
        }
        /// <summary>
        /// The buffer and its stated size are passed on unchanged; nothing here checks that they
        /// agree.
        /// </summary>
        public virtual int RunTest(string key, int nTestActionID, int nParamBufferSize, byte[] aParamBuffer)
        {
            return this._jsApplication.RunTest(key, nTestActionID, nParamBufferSize, aParamBuffer);
        }


        /// <summary>
        /// Read-only pass-through; there is no setter on this wrapper.
        /// </summary>
        public virtual bool IsMcxMode
        {
            get
            {
                return this._jsApplication.IsMcxMode;
            }
        }
        /// <summary>
        /// Height of JetSym main window. OBSOLETE. Do not use anymore
        /// </summary>
        public virtual int Height
        {
            get
            {
                return this._jsApplication.Height;
            }
            set { this._jsApplication.Height = value; }
        }


        /// <summary>
        /// Width of JetSym main window. OBSOLETE. Do not use anymore
        /// </summary>
        public virtual int Width
        {
            get
            {
                return this._jsApplication.Width;
            }
            set { this._jsApplication.Width = value; }
        }

        /// <summary>
        /// Top of JetSym main window. OBSOLETE. Do not use anymore
        /// </summary>
        public virtual int Top
        {
            get
            {
                return this._jsApplication.Top;
            }
            set { this._jsApplication.Top = value; }
        }


        /// <summary>
        /// Left of JetSym main window. OBSOLETE. Do not use anymore
        /// </summary>
        public virtual int Left
        {
            get
            {
                return this._jsApplication.Left;
            }
            set { this._jsApplication.Left = value; }
        }

        /// <summary>
        /// Name of JetSym main window, which contains the name of the version. OBSOLETE. Do not use anymore
        /// </summary>
        public virtual string Name
        {
            get
            {
                return this._jsApplication.Name;
            }
        }


        /// <summary>
        /// Full name of JetSym main window. OBSOLETE. Do not use anymore
        /// </summary>
        public virtual string FullName
        {
            get
            {
                return this._jsApplication.FullName;
            }
        }

        /// <summary>
        /// JetSym main window. OBSOLETE. Do not use anymore
        /// </summary>
        public virtual string CurrentDirectory
        {
            get
            {
                return this._jsApplication.CurrentDirectory;
            }
            set { this._jsApplication.CurrentDirectory = value; }
        }

        /// <summary>
        /// JetSym main window state - minimized, normal or maximized. OBSOLETE. Do not use anymore
        /// </summary>
        public virtual JSlib.JsWindowState WindowState
        {
            get
            {
                return this._jsApplication.WindowState;
            }
            set { this._jsApplication.WindowState = value; }
        }

        /// <summary>
        /// Set visible of JetSym main window. OBSOLETE. Do not use anymore
        /// </summary>
        public virtual bool Visible
        {
            get
            {
                return this._jsApplication.Visible;
            }
            set { this._jsApplication.Visible = value; }
        }

        /// <summary>
        /// Application object itself. OBSOLETE. Do not use anymore
        /// </summary>
        public virtual object Application
        {
            get
            {
                return this._jsApplication.Application;
            }
        }


        /// <summary>
        /// Parent of application object. OBSOLETE. Do not use anymore
        /// </summary>
        public virtual object Parent
        {
            get
            {
                return this._jsApplication.Parent;
            }
        }


        /// <summary>
        /// These are the wrapped application's projects, not the ComProjects collection of
        /// ComJSApplication.
        /// </summary>
        public virtual object Projects
        {
            get
            {
                return this._jsApplication.Projects;
            }
        }


        /// <summary>
        /// OBSOLETE. Do not use anymore
        /// </summary>
        public virtual object Documents
        {
            get
            {
                return this._jsApplication.Documents;
            }
        }


        /// <summary>
        /// OBSOLETE. Do not use anymore
        /// </summary>
        public virtual object Windows
        {
            get
            {
                return this._jsApplication.Windows;
            }
        }

        /// <summary>
        /// Return/set usable JetSym IJSProject interface of the current selected project.
        /// </summary>
        public virtual object ActiveProject
        {
            get
            {
                return this._jsApplication.ActiveProject;
            }
            set { this._jsApplication.ActiveProject = value; }
        }

        /// <summary>
        /// Return/set usable JetSym IJSConfiguration interface of the current selected configuration.
        /// </summary>
        public virtual object ActiveConfiguration
        {
            get
            {
                return this._jsApplication.ActiveConfiguration;
            }
            set { this._jsApplication.ActiveConfiguration = value; }
        }

        /// <summary>
        /// OBSOLETE. Do not use anymore
        /// </summary>
        public virtual object ActiveDocument
        {
            get
            {
                return this._jsApplication.ActiveDocument;
            }
        }

        /// <summary>
        /// OBSOLETE. Do not use anymore
        /// </summary>
        public virtual object ActiveWindow
        {
            get
            {
                return this._jsApplication.ActiveWindow;
            }
        }

        public virtual object XMLParser
        {
            get
            {
                return this._jsApplication.XMLParser;
            }
        }

        public virtual object Debugger
        {
            get
            {
                return this._jsApplication.Debugger;
            }
        }

        public virtual object FileSystemObject
        {
            get
            {
                return this._jsApplication.FileSystemObject;
            }
        }

        public virtual object WshShell
        {
            get
            {
                return this._jsApplication.WshShell;
            }
        }
    }
}
