/*
 * Maps data item IDs to text templates that contain a {0} placeholder for a module name, and tags
 * each template with the library that supplied it. For Transmission projects, Update rebuilds the
 * map from every SetupReference XML file the project's libraries declare. It also adds an embedded
 * older-syntax file for one Motion API version, and loads an embedded default file when nothing
 * else was found. Callers read entries through the indexer and fill them in with StxAccess.GetStx.
 * The constructor runs Update once, and Changed is raised after every Update call whatever its
 * outcome.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml;

using Solnolia.Common.Workspace;
using Solnolia.Common.LibraryManager;
using Solnolia.Common.Hardware;
using Solnolia.Common.DataTypes;
using ProjectType = Solnolia.Common.Workspace.ProjectType;
using System.Collections;

namespace Solnolia.Motion.Data
{
  public class ApiReference
  {
    private const string FileResourceType = "SetupReference";
    public event EventHandler Changed;
    private readonly IProjectContext _projectContext;

    private readonly string _manifestResource = typeof(ApiReference).Namespace + "." + FileResourceType + ".xml";
    private readonly string _manifestResourceV0411 = typeof(ApiReference).Namespace + "." + FileResourceType + "_v0411.xml";
    /// <summary>
    /// Keyed by the XML id attribute and filled with Add, so the first definition of an id wins and
    /// later duplicates are traced and dropped.
    /// </summary>
    private readonly IDictionary<string, StxAccess> _apiMap = new Dictionary<string, StxAccess>();
    /// <summary>
    /// Library IDs seen at the last rebuild; IsUpdateRequired compares this set with the project's
    /// libraries.
    /// </summary>
    private readonly HashSet<LibraryID> _libId = new HashSet<LibraryID>();

    public ApiReference(IProjectContext projectContext)
    {
      _projectContext = projectContext;
      this.Update();
    }

    /// <summary>
    /// An unknown ID returns the shared StxAccess.Empty instead of null, so GetStx can be called
    /// without a check and yields an empty string.
    /// </summary>
    public StxAccess this[string itemID]
    {
      get
      {
        if (!_apiMap.ContainsKey(itemID))
        {
          return StxAccess.Empty;
        }

        return _apiMap[itemID];
      }
    }

    internal IEnumerable<LibraryID> GetLibraryIDs()
    {
      List<LibraryID> ids = _libId.ToList();
      ids.Sort();
      return ids;
    }

    /// <summary>
    /// Libraries are read in project order, so an earlier library's entry is kept when two
    /// libraries define the same id. A failure in the older-syntax step is traced and the loop goes
    /// on, but any other exception ends the rebuild and leaves the map partly filled.
    /// </summary>
    public void Update()
    {
      try
      {
        // Other project types get an empty map but keep _libId, so switching back still triggers a
        // rebuild because the map is empty.
        if (_projectContext.ProjectType == ProjectType.Transmission)
        {
          if (this.IsUpdateRequired() || _apiMap.Count == 0)
          {
            _libId.Clear();
            _apiMap.Clear();
            
            //add all library references
            foreach (LibraryDescriptor library in _projectContext.Libraries)
            {
              _libId.Add(library.ID);
              if (library.FileResources != null)
              {
            
                foreach (FileResourceInfo info in library.FileResources.Where((info) =>
                {
                  return info.Type.Equals(FileResourceType);
                }))
                {
                  string path = Path.Combine(library.Directory.FullName, info.File);
                  if (File.Exists(path))
                  {
                    using (Stream stream = File.OpenRead(path))
                    {
                      AddSetupReferences(library.ID, stream, _apiMap);
                    }
                  }
                }

                try
                {
                  //add old syntax for motion library
                  if (library.Name.Equals("Motion API") || library.Name.Equals("Motion API (MC)"))
                  {
                    // Version is an exact string match, and these entries come after the library's
                    // own files, so those files win on duplicate ids.
                    if (library.Version.Equals("0.4.1.1"))
                    {
                      Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(_manifestResourceV0411);
                      AddSetupReferences(library.ID, stream, _apiMap);
                    }
                  }
                }
                catch (Exception ex)
                {
                  Trace.WriteLine("Updating API references failed.\n", ex.StackTrace);
                }
              }
            }

            // This fallback runs only when no library contributed an entry, and it uses a null
            // library, so these entries report no owning library.
            if (_apiMap.Count == 0)
            {
              Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(_manifestResource);
              AddSetupReferences(null, stream, _apiMap);
            }
          }
        }
        else
        {
          _apiMap.Clear();
        }
      }
      catch (Exception ex)
      {
        Trace.WriteLine("Updating API references failed.\n", ex.StackTrace);
      }
      // Fires even after a failed rebuild or for a non-Transmission project, so listeners may see
      // an unchanged map.
      if (this.Changed != null)
      {
        this.Changed(this, new EventArgs());
      }
    }

    /// <summary>
    /// Reads every DataItem element at any depth, taking the id attribute as key and the inner text
    /// as template. A node without an id, or with an id already present, throws inside the per-node
    /// try and is traced, and the rest of the file is still read.
    /// </summary>
    private static void AddSetupReferences(LibraryID library, Stream stream, IDictionary<string, StxAccess> map)
    {
      XmlDocument xmlDoc = new XmlDocument();
      xmlDoc.XmlResolver = null;
      xmlDoc.Load(stream);
      XmlNodeList list = xmlDoc.SelectNodes("//DataItem");
      if (list != null)
      {
        foreach (XmlNode node in list)
        {
          if (node != null)
          {
            try
            {
              string id = node.Attributes["id"].Value;
              string stxTemplate = node.InnerText;
              StxAccess access = new StxAccess(library, stxTemplate);
              map.Add(id, access);
            }
            catch (Exception ex)
            {
              Trace.WriteLine(ex.Message + "\n" + ex.StackTrace);
            }
          }
        }
      }
    }

    /// <summary>
    /// Writes one line per DataItem whose id starts with idPrefix. For example, type "double",
    /// template "{0}.Pos" and objName "ax1" give "dVal := ax1.Pos;". A type not listed keeps "{0}",
    /// so its line is the bare expression.
    /// </summary>
    private static void CreateTestStxp(XmlDocument xmlDoc, string idPrefix, string objName, string filename)
    {
      using(StreamWriter writer = new StreamWriter(filename))
      {
        XmlNodeList list = xmlDoc.SelectNodes("//DataItem");
        if (list != null)
        {
          foreach (XmlNode node in list)
          {
            if (node != null)
            {
              string id = node.Attributes["id"].Value;
              if (id.StartsWith(idPrefix))
              {
                // IDs starting with "DR" are looked up in JM2xxRegisterInfo and all others in
                // MCDataItemInfo; an id found in neither is traced and skipped.
                IJetDataItemInfo itemInfo = id.StartsWith("DR") ? JM2xxRegisterInfo.GetItem(id) : (IJetDataItemInfo)MCDataItemInfo.GetItem(id);
                if (itemInfo == null)
                {
                  Trace.WriteLine("Item not found: " + id);
                  continue;
                }

                string format = "{0}";
                string type = itemInfo.Type;
                // Items carrying an enum are written as int, except when the enum's ID is "Modes",
                // which keeps the item's own type.
                if (!(itemInfo.ValueInfo == null || itemInfo.ValueInfo.EnumItem == null
                    || itemInfo.ValueInfo.EnumItem.ID.Equals("Modes")))
                {
                  type = "int";
                }
                switch (type)
                {
                  case "int":
                  case "enum":
                    format = "iVal := {0};";
                    break;
                  case "float":
                  case "double":
                    format = "dVal := {0};";
                    break;
                  case "bool":
                    format = "bVal := {0};";
                    break;
                }

                string stx = string.Format(node.InnerText, objName);
                string assignment = string.Format(format, stx);
                writer.WriteLine(assignment);
              }
            }
          }
        }
      }
    }

    private bool IsUpdateRequired()
    {
      // Order is ignored, so reordering the libraries alone does not cause a rebuild.
      bool changed = _libId.Count != _projectContext.Libraries.Count();
      if (!changed)
      {
        foreach (LibraryDescriptor library in _projectContext.Libraries)
        {
          changed |= !_libId.Contains(library.ID);
        }
      }
      return changed;
    }

    public class StxAccess
    {
      internal StxAccess(LibraryID library, string stxTemplate)
      {
        Library = library;
        StxTemplate = stxTemplate;
      }

      public LibraryID Library { get; private set; }
      public string StxTemplate { get; private set; }

      public string GetStx(IJetModule module)
      {
        // Replaces {0} with the module name, or with "???" when the module is null.
        string name = (module == null) ? "???" : module.Name;
        return string.Format(StxTemplate, name);
      }

      internal static readonly StxAccess Empty = new StxAccess(null, string.Empty);
    }
  }
}
