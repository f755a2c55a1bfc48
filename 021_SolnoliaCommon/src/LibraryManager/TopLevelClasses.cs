using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.IO;
using System.IO.Compression;
using System.Diagnostics;
using System.Xml.XPath;
using Solnolia.Common;
using Solnolia.Common.Services;
using Solnolia.Common.Services.Interfaces;
using Solnolia.Common.Hardware;
using Category = Solnolia.Common.LibraryManager.Category;
using Controller = Solnolia.Common.LibraryManager.Controller;
using Folder = Solnolia.Common.LibraryManager.Folder;
using CodeGenInfo = Solnolia.Common.LibraryManager.CodeGenInfo;
using FileResourceInfo = Solnolia.Common.LibraryManager.FileResourceInfo;
using LibManFile = Solnolia.Common.LibraryManager.LibManFile;
using LibraryDependency = Solnolia.Common.LibraryManager.LibraryDependency;

namespace Solnolia.Common.LibraryManager
{
	#region Category
	/// <summary>
	/// Represents a Category with the library
	/// </summary>
	[Serializable()]
	public class Category
	{
		#region constructors
		/// <summary>
		/// Constructor
		/// </summary>
		public Category()
		{
		}

		/// <summary>
		/// Desctructor
		/// </summary>
		~Category()
		{
		}
		#endregion

		/// <summary>
		/// Dispose all components in this class (P1543993)
		/// </summary>
		public virtual void Dispose()
		{
		}

		#region private members
		private string m_Name;
		#endregion

		#region properties
		//*********************************************************************************
		/// <summary>
		/// Returns/sets the name of the category element
		/// </summary>
		//---------------------------------------------------------------------------------
		public string Name
		{
			get
			{
				return m_Name;
			}
			set
			{
				m_Name = value;
			}
		}

		#endregion
	}
	#endregion

	#region CodeGenInfo
	/// <summary>
	/// Represnt the code generation dll containing the library
	/// </summary>
	[Serializable()]
    public class CodeGenInfo
    {
		#region Members

        private string _assembly;
        [XmlAttribute("assembly")]
        /// <summary>
        /// Gets / sets the name of the assembly containing the <see cref="ASPP.Core.ServiceProvider"/>
        /// </summary>
        public string Assembly
        {
            get { return _assembly; }
            set { _assembly = value; }
        }

        private string _className;
        [XmlText()]
        /// <summary>
        /// Gets / sets the name of the class in the assembly which contains all code generation information.
        /// <remarks>The class needs to be of the type <see cref="ASPP.Core.IServiceProvider"/></remarks>
        /// </summary>
        public string ClassName
        {
            get { return _className; }
            set { _className = value; }
        }

		#endregion
	}
	#endregion

	#region Controller
	/// <summary>
	/// Represents a controller with this library
	/// </summary>
	[Serializable()]
	public class Controller
	{
		#region constructors
		/// <summary>
		/// Constructor
		/// </summary>
		public Controller()
		{
		}

		~Controller()
		{
		}
		#endregion


		/// <summary>
		/// Dispose all components in this class (P1543993)
		/// </summary>
		public virtual void Dispose()
		{
		}

		#region private members
		private string _id;
		private string _minOsVersion;
		#endregion

		#region properties
		///<summary>
		/// Returns/sets the MinOsVersion
		///</summary>
		[System.Xml.Serialization.XmlAttribute("MinOSVersion")]
		public string MinOSVersion
		{
			get { return _minOsVersion; }
			set { _minOsVersion = value; }
		}

		///<summary>
		/// Returns/sets the controller id
		///</summary>
		[System.Xml.Serialization.XmlAttribute("ID")]
		public string ID
		{
			get { return _id; }
			set { _id = value; }
		}

		#endregion
	}
	#endregion

	#region FileResource
    /// <summary>
	/// Represents the information contained in a FileResourde element
	/// </summary>
	[Serializable()]
	public class FileResourceInfo
    {
        #region Ctor
        /// <summary>
		/// Initializes a new instance of the <see cref="FileResourceInfo"/> class.
		/// </summary>
        public FileResourceInfo()
		{
			// Defaults apply when the type or version attribute is missing from the XML.
			_type = String.Empty;
			_version = "0";
		}
		#endregion

		#region Members
        private string _type;
        /// <summary>
		/// Gets / sets the type of the resource
		/// </summary>
        [XmlAttribute("type")]
        public string Type
        {
            get { return _type; }
            set { _type = value; }
        }

        private string _version;
        /// <summary>
		/// Gets / sets the version of the resource
		/// </summary>
        [XmlAttribute("version")]
        public string Version
        {
            get { return _version; }
            set { _version = value; }
        }

        private string _file;
        /// <summary>
		/// Gets / sets the file path and name relative to the location of the library descriptor
		/// </summary>
        [XmlText()]
        public string File
        {
            get { return _file; }
            set { _file = value; }
        }

		#endregion
	}
	#endregion

	#region Folder
	[Serializable()]
	public class Folder
	{
		private string _strName;
		#region properties
		///<summary>
		/// Returns/sets the Name attribute of Folder node 
		///</summary>
		public string Name
		{
			get { return _strName; } 
			set { _strName = value; }
		}
		#endregion
		/// <summary>
		/// Default Constructor
		/// </summary>
		public Folder() : base() {}
	}
	#endregion

	#region LibManFile
	/// <summary>
	/// Represents file name and extra data
	/// </summary>
	[Serializable()]
	public class LibManFile
	{
		#region constructors
		public LibManFile()
		{
			_bIncludeInMakeFile = true;
		}
		#endregion

		/// <summary>
		/// Dispose all components in this class (P1543993)
		/// </summary>
		public virtual void Dispose()
		{
		}

		#region private members
		private string _fileName;
		private bool _bIncludeInMakeFile;
		#endregion

		#region properties
		/// <summary>
		/// Returns/sets Name of the file.
		/// </summary>
		public string FileName
		{
			get
			{
				return _fileName;
			}
			set
			{
				_fileName = value;
			}
		}

		/// <summary>
		/// Returns/sets if the file must be included in the libraryManager. this value is always true
		/// </summary>
		public bool IncludeInMakeFile
		{
			get
			{
				return _bIncludeInMakeFile;
			}
			set
			{
				_bIncludeInMakeFile = true;
			}
		}
		#endregion
	}
	#endregion

	#region LibPackage
	/// <summary>
	/// Represents a library .libpackage file
	/// </summary>
	public class LibPackage : IComparable<LibPackage>
	{
		#region Constructor
		
		/// <summary>
		/// Runs once, on first use of LibPackage, and scans only the top level of LibDir for files
		/// ending in the package extension. Each matching .libdesc entry in a package becomes its
		/// own LibPackage, so one file with two descriptors gives two items.
		/// </summary>
		static LibPackage()
		{
			libPackages = new List<LibPackage>();
			foreach(var file in Directory.GetFiles(ApplicationInfo.LibDir.FullName, "*"+LibPackage.FileExtension))
			{
				try
				{
					using (var zipFileStream = System.IO.File.OpenRead(file))
					{
						using (var zipArchive = new ZipArchive(zipFileStream, ZipArchiveMode.Read))
						{
							// Matching ignores case, so ".LIBDESC" entries are picked up too.
							Predicate<ZipArchiveEntry> isLibDesc = (f) =>
							                                       {
							                                       	var extension = Path.GetExtension(f.Name);
							                                       	return null != extension && extension.ToLower().EndsWith(".libdesc");
							                                       };
							var candidates = zipArchive.Entries.Where(f => isLibDesc(f));
							foreach(var entry in candidates)
							{
								using (var entryStream = entry.Open())
								{
									var xrs = new XmlSerializer(typeof (LibraryDescriptor));
									var libraryDescriptor = (LibraryDescriptor)xrs.Deserialize(entryStream);
									
									// Only the entry's file name is kept, not its folder inside
									// the archive. GetByLibDescFileName compares against this
									// name.
									var lib = new LibPackage(new FileInfo(file), libraryDescriptor, Path.GetFileName(entry.Name));
									libPackages.Add(lib);

									entryStream.Close();
								}
							}
						}
					}
				}
				catch(Exception ex)
				{
					// A package that cannot be opened or deserialized is traced and skipped, and
					// the scan goes on with the next file. Descriptors read from the same package
					// before the failure stay in the list.
					Trace.TraceError("Invalid libpackage: {0}\n{1}", file, ex);
				}
			}
		}

		#endregion

		public const string LibVisu = "Visualisation Library - JVER STX";
		public const string LibISO = "ISO Library";
		public const string LibMotion = "Motion API";

		public const string FileExtension = ".libpackage";

		private static readonly List<LibPackage> libPackages;

		/// <summary>
		/// Get the latest version(s) of library (package)
		/// </summary>
		/// <param name="libNames"></param>
		/// <returns></returns>
		public static IEnumerable<LibPackage> Get(IEnumerable<string> libNames)
		{
			// Each name resolves to its highest version, with no controller or beta filter, and
			// names without a package are dropped. A repeated name yields the same instance, which
			// Distinct then removes.
			return libNames.Select(LibPackage.GetLatestVersion).Where(pkg => pkg != null).Distinct().ToList();
		}

		public static LibPackage GetLatestVersion(string libName)
		{
			var packages = new List<LibPackage>();

			if (!string.IsNullOrEmpty(libName))
			{
				packages.AddRange(
					from l in libPackages where l.Descriptor.ID.Name.Equals(libName) select l
					);
			}

			// A null or empty name, or a name without a package, returns null. The highest
			// LibraryID wins.
			return packages.OrderByDescending(l => l.Descriptor.ID).FirstOrDefault();
		}

        public static LibPackage GetLatestVersion(string libName, ControllerID ctrlId, bool includeBetaVersions)
        {
            var packages = new List<LibPackage>();

            if (!string.IsNullOrEmpty(libName))
            {
                packages.AddRange(
                    from l in libPackages where l.Descriptor.ID.Name.Equals(libName) 
                    && l.Descriptor.IsCompatibleWithCpu(ctrlId)
                    select l
                    );

                // Beta versions are removed only after the controller filter, so a compatible beta
                // is never picked when betas are excluded.
                if (!includeBetaVersions)
                {
                    packages = (from l in packages where !l.Descriptor.BetaStatus select l).ToList();
                }
            }

            return packages.OrderByDescending(l => l.Descriptor.ID).FirstOrDefault();
        }


        public static LibPackage GetByLibDescFileName(string libDescFileName)
        {
            // SingleOrDefault throws InvalidOperationException when two packages hold a descriptor
            // with the same file name. The comparison is case-sensitive, and no match returns
            // null.
            return (from libpkg in LibPackage.Items where libpkg.LibraryDescriptorFileName.Equals(libDescFileName) select libpkg).SingleOrDefault();
        }

		public static IEnumerable<LibPackage> Items
		{
			// This is the list filled by the static constructor. It is never reloaded, so packages
			// added to LibDir later are not seen.
			get { return libPackages.AsEnumerable(); }
		}

        public static IEnumerable<LibPackage> GetCompatibleLibPackages(ControllerID ctrlId)
        {
            return from l in libPackages where l.Descriptor.IsCompatibleWithCpu(ctrlId) select l;
        }

		private LibPackage(FileInfo libFile, LibraryDescriptor libDesc, string libDescFileName)
		{
			this.File = libFile;
			Descriptor = libDesc;
            LibraryDescriptorFileName = libDescFileName;
		}

        public System.IO.FileInfo File { get; private set; }
        public LibraryDescriptor Descriptor { get; private set; }
        private string LibraryDescriptorFileName { get; set; }

		public int CompareTo(LibPackage other)
		{
			// Ordering follows the descriptor's LibraryID. Comparing against null throws
			// NullReferenceException.
			return this.Descriptor.CompareTo(other.Descriptor);
		}

        public override string ToString()
        {
            return "LibPackage: " + this.Descriptor.ID?.ToString();
        }
    }
	#endregion

	#region LibraryDependency
	/// <summary>
	/// Represents a dependency of a other library 
	/// </summary>
	[Serializable()]
	public class LibraryDependency
	{
		/// <summary>
		/// Dispose all components in this class (P1543993)
		/// </summary>
		public virtual void Dispose()
		{
		}

		private string _name;
		private string _minVersion;

		#region properties
		///<summary>
		/// Returns/sets the name of the library, this library depends on
		///</summary>
		public string Name
		{
			get { return _name; }
			set { _name = value; }
		}
	
		///<summary>
		/// Returns/sets the minimum version of the library, this library depends on
		///</summary>
		public string MinVersion
		{
			get { return _minVersion; }
			set { _minVersion = value; }
		}
		#endregion

	}
	#endregion

	#region LibraryDescriptor
    /// <summary>   
	/// Represents a library descriptor file ".libdesc"
	/// </summary>
	[Serializable()]
    public class LibraryDescriptor : IComparable<LibraryDescriptor>  
    {
        #region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="LibraryDescriptor"/> class.
		/// </summary>
		public LibraryDescriptor()
		{
			_fileVersion = "1";
			_exclusiveGroup = "";

			_fileResources = new List<FileResourceInfo> ();
			_codeGens = new List<CodeGenInfo> ();
			_xslFiles = new List<XslFileInfo> ();
			_categories = new List<Category> ();
			_relativePaths = new List<LibManPath> ();
			_includeFiles = new List<LibManFile> ();
			_controllers = new List<Controller>();
			_libraryDependencies = new List<LibraryDependency>();
			_folders = new List<Folder>();
			_encrypted = false;
			_password = false;
		}
		#endregion

		/// <summary>
		/// The table is loaded once for the whole process. If the file is missing or invalid, the
		/// error is traced and the document stays empty. Every lookup then finds no nodes, so only
		/// the descriptors' Controllers lists decide compatibility.
		/// </summary>
		static LibraryDescriptor()
		{
			libPackageInfo = new XmlDocument();
			try
			{
				string libPackageInfoPath = System.IO.Path.Combine(ApplicationInfo.HardwareDir.FullName, "LibPackageInfo.xml");
				libPackageInfo.Load(libPackageInfoPath);
			}
			catch(Exception e)
			{
				Trace.TraceError(e.ToString());
			}
		}

		/// <summary>
		/// Dispose all components in this class (P1543993)
		/// </summary>
		public virtual void Dispose()
		{
		}

        /// <summary>
        /// Returns true if the library package info contains a version range
        /// of the given library that includes the given version.
        /// </summary>
        private static bool CompatibilityEntryExists(string libName, Version v)
        {
            // Matches version ranges for every platform, used only to tell whether the library is
            // listed at all.
            var xpath = string.Format("/LibPackageInfo/LibPackage[@Name='{0}']/Version", libName);
            var versions = libPackageInfo.SelectNodes(xpath);
            return (from node in versions.Cast<XmlElement>() select new VersionRange(node)).Any(versionRange => versionRange.IsInRange(v));
        }

        /// <summary>
        /// Returns true if the library package info contains a version range
        /// of the given library for the given controller that includes the given version.
        /// </summary>
        private static bool IsCompatibleWithCpu(string libName, Version v, ControllerID ctrlId)
        {
            // The platform id is compared numerically with the integer value of the controller id.
            // A Version element matches when any of its Platform children carries that id.
            var xpath = string.Format("/LibPackageInfo/LibPackage[@Name='{0}']/Version[Platform/@id={1}]", libName, (int)ctrlId);
            var versions = libPackageInfo.SelectNodes(xpath);
            return (from node in versions.Cast<XmlElement>() select new VersionRange(node)).Any(versionRange => versionRange.IsInRange(v));
        }

        #region public members
        public const string FileExtension = ".libdesc";

		private static readonly XmlDocument libPackageInfo;

		private string _name = String.Empty;
		private string _version = "0.0.0.0";
        private string _description = String.Empty;

        private string _exclusiveGroup = String.Empty;
        private string _strCompletePathName = String.Empty;
		#endregion

		#region private members
		private string _fileVersion;
		private bool _betaStatus;
		private bool _encrypted;
		private bool _password;
        private byte[] _vld;
		private int _betaExt;

		private List<FileResourceInfo> _fileResources;
		private List<CodeGenInfo> _codeGens;
		private List<XslFileInfo> _xslFiles;
		private List<Category> _categories;
		private List<LibManPath> _relativePaths;
		private List<LibManFile> _includeFiles;
		private List<Controller> _controllers;
		private List<LibraryDependency> _libraryDependencies;
		private List<Folder> _folders;
		#endregion

		#region properties

		/// <summary>
		/// Returns/sets the file version
		/// </summary>
        [System.Xml.Serialization.XmlAttribute(AttributeName="version")]
        public string FileVersion
		{
			get { return _fileVersion; }
			set { _fileVersion = value; }
		}

        /// <summary>
        /// Returns/sets the library name.
        /// Example: UserCD
        /// </summary>
        public string Name
		{
			get { return _name; }
			set { _name = value; }
		}

        /// <summary>
        /// Returns/sets the version.
        /// Example: 1.0.2.1
        /// </summary>
		public string Version
        {
            get { return _version; }
            set { _version = value; }
        }

		/// <summary>
		/// Returns a costructed version, inclusively beta state string and library extension.
		/// Examples: 1.0.0.0, 1.0.0.0 (Beta), 1.0.0.0 (Beta-1)
		/// </summary>
		public string ExtendedVersion
		{
			get
			{
				var ext = this._betaExt == 0 ? String.Empty : string.Format("-{0}", _betaExt);

				return this._version + (this._betaStatus 
					? string.Format(" (Beta{0})", ext) 
					: ""); 
			}
		}

		/// <summary>
		/// Gets / sets if this library is in the beta state
		/// </summary>
		public bool BetaStatus
        {
            get { return _betaStatus; }
            set { _betaStatus = value; }
        }

		/// <summary>
		/// Gets / sets the beta version number
		/// </summary>
		public int BetaExt
        {
            get { return _betaExt; }
            set { _betaExt = value; }
        }

		/// <summary>
		/// Indicated whether this library is encrypted
		/// </summary>
		public bool Encrypted
		{
			get { return _encrypted; }
			set { _encrypted = value; }
		}

		/// <summary>
		/// Indicates whether this library is password protected
		/// </summary>
		public bool Password
		{
			get { return _password; }
			set { _password = value; }
		}

        /// <summary>
        /// Gets/ sets the plaintext for asking the library developer for his password
        /// </summary>
        [System.Xml.Serialization.XmlArray()]
        public byte[] Vld
        {
            get { return _vld; }
            set { _vld = value; }
        }

        [XmlIgnore]
		public LibraryID ID
		{
            get
            {
                // The ID is built anew on every read. A Version string that System.Version cannot
                // parse throws here, and so do Equals, GetHashCode, CompareTo and the version
                // ordering in LibPackage, which all use ID.
                return new LibraryID(this.Name, new Version(this.Version), this._betaStatus, this._betaExt);
            }
        }

		/// <summary>
		/// Gets / sets the short description text string
		/// </summary>
		public string Description
		{
            get { return _description; }
            set { _description = value; }
        }

		/// <summary>
		/// Gets/sets the exclusive group to that the library belongs.
		/// Only libs in the same group can be added together.
		/// </summary>
        public string ExclusiveGroup
        {
            get { return _exclusiveGroup; }
            set { _exclusiveGroup = value; }
        }

		/// <summary>
		/// Gets / sets a list of all resources that belong to this library
		/// </summary>
		[System.Xml.Serialization.XmlArray(ElementName="FileResources")]
		[System.Xml.Serialization.XmlArrayItem(typeof(FileResourceInfo), ElementName="File")]
		public List<FileResourceInfo> FileResources
		{
			get { return _fileResources; }
			set { _fileResources = value; }
		}

		/// <summary>
		/// Gets / sets a list of all code generation libraries used by this library
		/// </summary>
		[System.Xml.Serialization.XmlArray(ElementName="CodeGenerationDLL")]
		[System.Xml.Serialization.XmlArrayItem(typeof(CodeGenInfo), ElementName="Class")]
		public List<CodeGenInfo> CodeGens
		{
			get { return _codeGens; }
			set { _codeGens = value; }
		}

		/// <summary>
		/// Gets / sets a list of all xsl files responsible for source code generation
		/// </summary>
		[System.Xml.Serialization.XmlArray(ElementName="CodeGenerationXSL")]
		[System.Xml.Serialization.XmlArrayItem(typeof(XslFileInfo), ElementName="XslFile")]
		public List<XslFileInfo> XslFiles
		{
			get { return _xslFiles; }
			set { _xslFiles = value; }
		}

		/// <summary>
		/// Returns/sets the list of Categories.
		/// </summary>
		[System.Xml.Serialization.XmlArray(ElementName="Categories")]
		[System.Xml.Serialization.XmlArrayItem(typeof(Category), ElementName="Category")]
		public List<Category> Categories
		{
			get { return _categories; }
			set { _categories = value; }
		}
	

		/// <summary>
		/// Returns/sets the list of relativePaths
		/// </summary>
		[System.Xml.Serialization.XmlArray(ElementName="RelativePaths")]
		[System.Xml.Serialization.XmlArrayItem(typeof(LibManPath), ElementName="Path")]
		public List<LibManPath> RelativePaths
		{
			get { return _relativePaths; }
			set { _relativePaths = value; }
		}

		/// <summary>
		/// Returns/sets the list of IncludeFiles
		/// </summary>
		[System.Xml.Serialization.XmlArray(ElementName="IncludeFiles")]
		[XmlArrayItem(typeof(LibManFile), ElementName="File")]
		public List<LibManFile> IncludeFiles
		{
			get { return _includeFiles; }
			set { _includeFiles = value; }
		}
	
		/// <summary>
		/// Returns/sets the list of controllers
		/// </summary>
		[System.Xml.Serialization.XmlArray(ElementName="Controllers")]
		[System.Xml.Serialization.XmlArrayItem(typeof(Controller), ElementName="Controller")]
		public List<Controller> Controllers
		{
			get { return _controllers; }
			set { _controllers = value; }
		}

		///<summary>
		/// Returns/sets the list of dependant libraries.
		///</summary>
		[System.Xml.Serialization.XmlArray(ElementName="LibraryDependencies")]
		[System.Xml.Serialization.XmlArrayItem(typeof(LibraryDependency), ElementName="Dependency")]
		public List<LibraryDependency> LibraryDependencies
		{
			get { return _libraryDependencies; }
			set { _libraryDependencies = value; }
		}

		///<summary>
		/// Returns/sets the list of Folders.
		///</summary>
		[System.Xml.Serialization.XmlArray(ElementName="Folders")]
		[System.Xml.Serialization.XmlArrayItem(typeof(Folder), ElementName="Folder")]
		public List<Folder> Folders
		{
			get { return _folders; }
			set { _folders = value; }
		}

		/// <summary>
		/// Complete file path and name of the library descriptor file
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public string CompletePathName
		{
			get	{ return _strCompletePathName; }
			set	{ _strCompletePathName = value;	}
		}

		/// <summary>
		/// Directory of the library descriptor file
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public DirectoryInfo Directory
		{
			get	
			{
				// CompletePathName must be set first. An empty path makes FileInfo throw
				// ArgumentException.
				var fileInfo = new System.IO.FileInfo(CompletePathName);
				return fileInfo.Directory;
			}
		}

		/// <summary>
		/// Hash and equality follow Name, Version, BetaStatus and BetaExt. Changing any of them
		/// while the descriptor sits in a hashed collection puts it in the wrong bucket.
		/// </summary>
		public override int GetHashCode()
		{
			return this.ID.GetHashCode();
		}

		#endregion

		#region object members
		/// <summary>
		/// Validates if the give type of object is equal to current instance.
		/// </summary>
		/// <param name="obj">object for comparison</param>
		/// <returns>True if both library ids are equal</returns>
		public override bool Equals(object obj)
		{
			LibraryDescriptor other = obj as LibraryDescriptor;
			return null != other && this.ID.Equals(other.ID);
		}
		#endregion

		#region IComparable Members

		public int CompareTo(LibraryDescriptor libraryDescriptor)
		{
			return this.ID.CompareTo(libraryDescriptor.ID);
		}

		#endregion

		#region methods

		/// <summary>
		/// Saves a LibraryDescriptor object to xml file
		/// </summary>
		/// <param name="strFileName">xml file name</param>
		public void SaveToXML(String strFileName)
		{
            // The target file is overwritten if it exists. CompletePathName is not written to it.
            XmlSerializer xrs = new XmlSerializer(typeof(LibraryDescriptor));
            using (StreamWriter sw = new StreamWriter(strFileName) { AutoFlush = true })
            {
                xrs.Serialize(sw, this);
            }
		}

		/// <summary>
		/// Checks whether this instance is compatible with the controller.
		/// </summary>
		public bool IsCompatibleWithCpu(ControllerID ctrlID)
		{
			// This evaluation option skips every check and reports all libraries as compatible.
			if (SpecialOptions.Eval.DisableLibraryCheck)
			{
				return true;
			}

            bool compatible = true;

            try
            {
                var name = this.Name;
                var version = new Version(this.Version);

                // The LibPackageInfo table is checked first. Only if it does not list this name,
                // version and controller are the descriptor's own Controllers used: each ID is
                // resolved to hardware data and its PcomHardwareID is compared with the
                // controller's integer value.
                compatible = IsCompatibleWithCpu(name, version, ctrlID);

                if (!compatible)
                {
                    compatible =
                        this.Controllers
                        .Where(c => c != null)
                        .Select(c => GetControllerData(c.ID))
                        .Where(c => c != null)
                        .ToList()
                        .Any(c => object.Equals(c.PcomHardwareID, (int)ctrlID));
                }

                // With neither a table entry for this name and version (on any platform) nor any
                // listed Controllers, the library counts as compatible with every controller.
                // Otherwise the result from above stands.
                if (CompatibilityEntryExists(this.Name, new Version(this.Version)) || this.Controllers.Any())
                {
                }
                else
                {
                    return true;
                }
            }
            catch (Exception)
            {
                // Any exception, such as a Version string that cannot be parsed or a failed
                // hardware lookup, makes the library count as compatible.
                compatible = true;
            }
            return compatible;
		}

		/// <summary>
		/// Returns true, if no corresponding compatibity information exists
		/// </summary>
		public bool IsUnknownLibrary()
		{
			bool isUnknown = true;
			try
			{
                // Same rule as in IsCompatibleWithCpu: a library is known if the table lists its
                // name and version or it names at least one controller.
                if (CompatibilityEntryExists(this.Name, new Version(this.Version)) || this.Controllers.Any())
				{
					isUnknown = false;
				}
				else
				{
					isUnknown = true;
				}
			}
			catch (Exception)
			{
			}
			return isUnknown;
		}

        public override string ToString()
        {
            return "LibraryDescriptor: " + this.ID?.ToString();
        }


		/// <summary>
		/// Return the controller with given id (string or int). This is supposed to be used only with old libraries.
		/// </summary>
		/// <param name="id">id of the controller. Either as the string-value or integer value. Null is also a valid input.</param>
		/// <returns>The controller or null</returns>
		private static XmlControllerData GetControllerData(string id)
		{
			XmlControllerData controller = null;
			if (!string.IsNullOrEmpty(id))
			{
				// IDs starting with "C" are looked up as controller ID strings. Other IDs must
				// parse as integers and are looked up with GetControllerByPcomID. Null, empty or
				// non-numeric IDs give null, which the caller filters out.
				if (id.StartsWith("C"))
				{
					controller = ServiceProvider.Get<IHardwareService>().HardwareData.GetControllerByID(id);
				}
				else
				{
					int pcomId;
					if (int.TryParse(id, out pcomId))
					{
						controller = ServiceProvider.Get<IHardwareService>().HardwareData.GetControllerByPcomID(pcomId, false);
					}
				}
			}
			return controller;
		}

		/// <summary>
		/// Constructs a library descriptor object based on a xml file
		/// </summary>
		/// <param name="strFileName">xml file name</param>
		/// <returns>library scriptor object</returns>
		public static LibraryDescriptor LoadFromXML(string strFileName)
		{
			XmlSerializer xrs=new XmlSerializer(typeof(LibraryDescriptor));

				using (StreamReader sr = new StreamReader(strFileName))
				{
					var libman = (LibraryDescriptor) xrs.Deserialize(sr);
					// CompletePathName is not serialized, so only this loader sets it. Descriptors
					// read from packages keep it empty.
					libman.CompletePathName = strFileName;
					return libman;
				}
		}
		#endregion

        private class VersionRange
        {
            public VersionRange(XmlElement xml)
            {
                var from = Solnolia.Common.DataTypes.Serialization.XmlUtilities.GetValue(xml, "@from", "0.0.0.0");
                var to = Solnolia.Common.DataTypes.Serialization.XmlUtilities.GetValue(xml, "@to", from);
                From = System.Version.Parse(from);
                To = System.Version.Parse(to);
            }

            public Version From { get; private set; }
            public Version To { get; private set; }

            public bool IsInRange(Version v)
            {
                return v != null && this.From.CompareTo(v) <= 0 && v.CompareTo(this.To) <= 0;
            }
        }
    }
	#endregion
}
