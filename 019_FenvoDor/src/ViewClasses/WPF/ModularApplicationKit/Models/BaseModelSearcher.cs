using FenvoDor.Properties;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Windows;
using System.Xml;
using System.Xml.Linq;

namespace FenvoDor.ViewClasses.WPF.ModularApplicationKit.Models
{
    class BaseModelSearcher
    {
        private string workspacePath;
        public List<string> Libraries { get; private set; } = null;
        /// <summary>
        /// Has one entry per library file whose root has a Name attribute, pairing that name with
        /// its machines in library order.
        /// </summary>
        public ObservableCollection<KeyValuePair<string, ObservableCollection<MachineModel>>> Machines { get; private set; } = null;
        /// <summary>
        /// Keyed first by the file root's Name, then by module Group, with one ModuleModel per
        /// Variant element.
        /// </summary>
        public Dictionary<string, Dictionary<string, ObservableCollection<ModuleModel>>> Modules { get; private set; } = null;
        public BaseModelSearcher(string workspacePath, string[] libdescs = null)
        {
            this.workspacePath = workspacePath;
            Libraries = searchAllLibraries(libdescs);
            Modules = searchAllModules();
            Machines = searchAllMachines();
        }
        public void OnClosing()
        {
            // Only the references are dropped; OnClosing is not called on the models held here.
            Libraries = null;
            Machines = null;
            Modules = null;
        }
        /// <summary>
        /// Keeps the bare file name, e.g. "C:\\Libs\\Motion.xml" gives "Motion". A null array gives
        /// an empty list, and both searches then return empty results.
        /// </summary>
        private List<string> searchAllLibraries(string[] libdescs = null)
        {
            List<string> libs = new List<string>();
            if (libdescs != null)
            {
                foreach (string libdesc in libdescs)
                {
                    libs.Add(Path.GetFileNameWithoutExtension(libdesc));
                }
            }
            return libs;
        }
        private ObservableCollection<KeyValuePair<string, ObservableCollection<MachineModel>>> searchAllMachines()
        {
            ObservableCollection<KeyValuePair<string, ObservableCollection<MachineModel>>> res =
                new ObservableCollection<KeyValuePair<string, ObservableCollection<MachineModel>>>();
            foreach (string lib in Libraries)
            {
                string path = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\JetSym\\lib\\" + lib + "\\JetSymLib.stxl";
                // A library whose description file is missing is skipped without a message.
                if (File.Exists(path))
                {
                    try
                    {
                        XDocument doc = XDocument.Load(path);
                        XElement root = doc.Element("JetSymLib-MachineFile");
                        ObservableCollection<MachineModel> machines = new ObservableCollection<MachineModel>();
                        XElement machinedescs = root.Element("Machines");
                        if (machinedescs != null)
                        {
                            foreach (XElement machinedesc in machinedescs.Elements("Machine"))
                            {
                                // The Name attribute fills three constructor arguments, and
                                // ModuleID is 0 for every catalogue entry. Every attribute except
                                // UID must be present, or .Value throws NullReferenceException.
                                MachineModel machine = new MachineModel(true, 0, machinedesc.Attribute("Name").Value, machinedesc.Attribute("Name").Value,
                                    machinedesc.Attribute("Name").Value, machinedesc.Attribute("ClassName").Value,
                                    machinedesc.Attribute("ClassPath").Value, lib, machinedesc.Attribute("TemplatePath").Value, machinedesc.Attribute("UID")?.Value);
                                // Element("RequiredSubModules") returns null when that element is
                                // absent, and requiredModules is then null.
                                var requiredModules = machinedesc.Element("RequiredSubModules")?.Elements("Module");
                                if (requiredModules != null)
                                {
                                    // Position values must run from 1 to the number of required
                                    // modules without gaps, because First throws
                                    // InvalidOperationException when a position is missing or no
                                    // module with that Group declares an InstanceDataType.
                                    for (int i = 1; i <= requiredModules.Count(); i++)
                                    {
                                        // Maps each required slot's Group to the InstanceDataType
                                        // of the first Module with that Group that declares one, so
                                        // RequiredSubModuleTypes is ordered by Position.
                                        machine.RequiredSubModuleTypes.Add(doc.Descendants("Modules").Descendants("Module").First
                                            (module => module.Attribute("InstanceDataType") != null && module.Attribute("Group").Value.Equals(requiredModules.Where
                                            (requiredModule => requiredModule.Attribute("Position").Value.Equals(i.ToString()))
                                            .First().Attribute("Group").Value)).Attribute("InstanceDataType").Value);
                                    }
                                    if (machinedesc.Element("AutoGeneratedModules") != null)
                                    {
                                        foreach (var autogeneratedModules in machinedesc.Element("AutoGeneratedModules").Elements("Module"))
                                        {
                                            // Looks up the file's Name and then the entry's Group,
                                            // and throws KeyNotFoundException if that Group is
                                            // absent. Each catalogue variant whose ModuleVariant
                                            // equals the Variant attribute is copied, the copy's
                                            // name gets a leading underscore (e.g. "Axis" becomes
                                            // "_Axis"), and a further copy is added to the
                                            // machine.
                                            foreach (var module in this.Modules[doc.Element("JetSymLib-MachineFile").Attribute("Name").Value][autogeneratedModules.Attribute("Group").Value])
                                            {
                                                if (module.ModuleVariant.Equals(autogeneratedModules.Attribute("Variant").Value))
                                                {
                                                    ModuleModel autogeneratedModule = new ModuleModel(module);
                                                    autogeneratedModule.Name = "_" + autogeneratedModule.Name;
                                                    machine.AutoGeneratedModules.Add(new ModuleModel(autogeneratedModule));
                                                }
                                            }
                                        }
                                    }
                                    // Only machines that have a RequiredSubModules element get
                                    // parameters and information and are added to the list; all
                                    // other machines are dropped.
                                    setParameter(machine);
                                    setInformation(machine);
                                    machines.Add(machine);
                                }
                            }
                            // Without a Name attribute on the root, the parsed machines are
                            // discarded.
                            if (root.Attribute("Name") != null)
                            {
                                res.Add(new KeyValuePair<string, ObservableCollection<MachineModel>>(root.Attribute("Name").Value, machines));
                            }
                        }
                    }
                    catch (XmlException xe)
                    {
                        // Only XmlException is handled here. If the dialog returns true, the loop
                        // stops and the remaining libraries are not read; if it returns false or
                        // null, the next library is read.
                        ErrorDialogBox errorDialogBox = new ErrorDialogBox("Error", xe.GetType().Name + "\n" + xe.Message + "\n" + path);
                        if (errorDialogBox.ShowDialog().GetValueOrDefault())
                        {
                            break;
                        }
                    }
                }
            }
            return res;
        }
        private Dictionary<string, Dictionary<string, ObservableCollection<ModuleModel>>> searchAllModules()
        {
            Dictionary<string, Dictionary<string, ObservableCollection<ModuleModel>>> res = new Dictionary<string, Dictionary<string, ObservableCollection<ModuleModel>>>();
            foreach (string lib in Libraries)
            {
                string path = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\JetSym\\lib\\" + lib + "\\JetSymLib.stxl";
                if (File.Exists(path))
                {
                    try
                    {
                        XDocument doc = XDocument.Load(path);
                        XElement root = doc.Element("JetSymLib-MachineFile");
                        // Files without a root Name are skipped, because Name is the outer key
                        // that searchAllMachines also uses to find modules.
                        if (root != null && root.Attribute("Name") != null)
                        {
                            string keyName = root.Attribute("Name").Value;
                            Dictionary<string, ObservableCollection<ModuleModel>> moduleGroup = new Dictionary<string, ObservableCollection<ModuleModel>>();
                            XElement moduledescs = doc.Element("JetSymLib-MachineFile").Element("Modules");
                            if (moduledescs != null)
                            {
                                foreach (XElement moduledesc in moduledescs.Elements("Module"))
                                {
                                    ObservableCollection<ModuleModel> modules = new ObservableCollection<ModuleModel>();
                                    foreach (XElement variantdesc in moduledesc.Elements("Variants").Elements("Variant"))
                                    {
                                        // One model is built per variant: the variant's Name fills
                                        // both the name and the ninth argument, and the module's
                                        // Group and InstanceDataType are shared by all its
                                        // variants.
                                        var module = new ModuleModel(true, 0, variantdesc.Attribute("Name").Value, moduledesc.Attribute("Group").Value,
                                            moduledesc.Attribute("InstanceDataType").Value, variantdesc.Attribute("ClassName").Value,
                                            variantdesc.Attribute("ClassPath").Value, lib, variantdesc.Attribute("Name").Value, variantdesc.Attribute("UID")?.Value);
                                        setParameter(module);
                                        // Variant-level sub-module types are added before
                                        // module-level ones. Each Group resolves to the
                                        // InstanceDataType of the first Module anywhere in the
                                        // document with that Group and an InstanceDataType, and
                                        // duplicates are kept, so a Group listed at both levels
                                        // appears twice.
                                        if (variantdesc.Element("SubModules") != null && variantdesc.Element("SubModules").Elements("Module") != null)
                                        {
                                            foreach (var submodule in variantdesc.Element("SubModules").Elements("Module"))
                                            {
                                                module.RequiredSubModuleTypes.Add(doc.Descendants("Module").First(m => m.Attribute("Group").Value.Equals(submodule.Attribute("Group").Value) && m.Attribute("InstanceDataType") != null).Attribute("InstanceDataType").Value);
                                            }
                                        }
                                        if (moduledesc.Element("SubModules") != null && moduledesc.Element("SubModules").Elements("Module") != null)
                                        {
                                            foreach (var submodule in moduledesc.Element("SubModules").Elements("Module"))
                                            {
                                                module.RequiredSubModuleTypes.Add(doc.Descendants("Module").First(m => m.Attribute("Group").Value.Equals(submodule.Attribute("Group").Value) && m.Attribute("InstanceDataType") != null).Attribute("InstanceDataType").Value);
                                            }
                                        }
                                        modules.Add(module);
                                    }
                                    // Add throws ArgumentException when two Module elements share
                                    // a Group, and res.Add does the same when two libraries share
                                    // a root Name; only XmlException is caught, so these errors
                                    // propagate out of the constructor.
                                    moduleGroup.Add(moduledesc.Attribute("Group").Value, modules);
                                }
                                res.Add(keyName, moduleGroup);
                            }
                        }
                    }
                    catch (XmlException xe)
                    {
                        ErrorDialogBox errorDialogBox = new ErrorDialogBox("Error", xe.GetType().Name + "\n" + xe.Message + "\n" + path);
                        if (errorDialogBox.ShowDialog().GetValueOrDefault())
                        {
                            break;
                        }
                    }
                }
            }
            return res;
        }
        /// <summary>
        /// Finds the parameter list of the template's public function and turns each entry into a
        /// PropertyModel. For example, ClassPath ".\\Src\\Press.stxp" in library "Motion" reads
        /// Motion\\Src\\Press.stxp under the lib folder, and File.ReadAllLines throws if that file
        /// is absent.
        /// </summary>
        private void setParameter(BaseModel model)
        {
            List<string> contents = File.ReadAllLines(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData)
                        + "\\JetSym\\lib\\" + model.Library + model.ClassPath.Replace(".\\", "\\")).ToList();
            int i = 0, end = 0;
            string declaration, parameters = string.Empty;
            while (i < contents.Count())
            {
                declaration = string.Empty;
                // Finds, from index i on, the next line that contains "public" in any letter case
                // with no "//" before it; FindIndex returns -1 if there is none.
                i = contents.FindIndex(i, l => l.IndexOf("public", StringComparison.OrdinalIgnoreCase) > -1 &&
                !l.Substring(0, l.IndexOf("public", StringComparison.OrdinalIgnoreCase)).Contains("//"));
                if (i > -1)
                {
                    // The declaration ends at the first line from i that has a ";" not preceded by
                    // "//", so a header spread over several lines is joined into one string.
                    end = contents.FindIndex(i, l => l.Contains(";") && !l.Substring(0, l.IndexOf(";")).Contains("//"));
                    for (int j = i; j <= end; j++)
                    {
                        // A '/' at index 2 or later cuts the line from the character before the
                        // '/', dropping a trailing comment along with that one character; a '/' at
                        // index 0 or 1 leaves the line whole.
                        if (contents[j].IndexOf('/') > 1)
                        {
                            declaration += contents[j].Remove(contents[j].IndexOf('/') - 1);
                        }
                        else
                        {
                            declaration += contents[j];
                        }
                    }
                    declaration = declaration.Trim();
                    // Only a function declaration whose text contains ClassName is accepted; for
                    // any other public declaration i advances by one and the search resumes on the
                    // next line.
                    if (declaration.IndexOf("function", StringComparison.OrdinalIgnoreCase) > -1 && declaration.Contains(model.ClassName))
                    {
                        // Takes the text between the first '(' and the first ')', trims it, then
                        // strips outer commas, e.g. "(a : INT, b : BOOL,)" gives "a : INT, b :
                        // BOOL".
                        parameters = declaration.Substring(declaration.IndexOf('(') + 1, declaration.IndexOf(')') - declaration.IndexOf('(') - 1).Trim().Trim(',');
                        break;
                    }
                    else
                    {
                        i++;
                    }
                }
                else
                {
                    // Reached when no further public line exists. Parameters stays empty, so the
                    // model gets no Parameters; if i passes the end after a skip, the loop simply
                    // ends without this dialog.
                    ErrorDialogBox errorDialogBox = new ErrorDialogBox(Resources.ErrorTitle, Resources.NoPublicParts + model.ClassPath);
                    errorDialogBox.ShowDialog();
                    break;
                }
            }
            if (!parameters.Equals(""))
            {
                // Every entry must contain ':', otherwise the [1] index below throws
                // IndexOutOfRangeException.
                foreach (string parameter in parameters.Split(','))
                {
                    // With "VAR_IN x : T", splitting on spaces gives more than one part and the
                    // second one is taken as the name.
                    string name = parameter.Split(':')[0].Trim();
                    if (name.Split(' ').Count() > 1)
                    {
                        name = name.Split(' ')[1].Trim();
                    }
                    string type = parameter.Split(':')[1].Trim();
                    string defaultValue = null;
                    // The text after the first '=' becomes the default, e.g. "Speed : INT = 10"
                    // gives "10".
                    if (parameter.Split('=').Length > 1)
                    {
                        defaultValue = parameter.Split('=')[1].Trim();
                    }
                    PropertyModel property;
                    // A parameter named ModuleId, in any letter case, takes the model's ModuleID
                    // as its value ("0" for catalogue entries) and is created with the last flag
                    // set to true.
                    if (name.Equals("ModuleId", StringComparison.OrdinalIgnoreCase))
                    {
                        property = new PropertyModel(name, model.ModuleID.ToString(), type, PropertyModel.PropertyModelType.PARAMETER, true);
                    }
                    else if (model is MachineModel machineModel)
                    {
                        var match = machineModel.AutoGeneratedModules.FirstOrDefault
                            (moduleModel => moduleModel.Type.Equals(type));
                        if (match != null)
                        {
                            property = new PropertyModel(name, match.Name, type, PropertyModel.PropertyModelType.PARAMETER, true);
                        }
                        else if (model is MachineModel && model.RequiredSubModuleTypes.Contains(type))
                            {
                                property = new PropertyModel(name, "", type, PropertyModel.PropertyModelType.PARAMETER, true);
                            }
                        else
                        {
                            property = new PropertyModel(name, "", type, PropertyModel.PropertyModelType.PARAMETER, false);
                        }
                    }
                    else if (model is MachineModel && model.RequiredSubModuleTypes.Contains(type))
                        {
                            property = new PropertyModel(name, "", type, PropertyModel.PropertyModelType.PARAMETER, true);
                        }
                    else
                    {
                        // Models that are not machines get an empty value and the flag false for
                        // every parameter other than ModuleId.
                        property = new PropertyModel(name, "", type, PropertyModel.PropertyModelType.PARAMETER, false);
                    }
                    // A declared default replaces any DefaultValue the property already had, and
                    // an empty Value then falls back to that default; a bound module name or a
                    // ModuleID value is kept.
                    if (defaultValue != null)
                    {
                        property.DefaultValue = defaultValue;
                    }
                    if (property.Value.Equals(string.Empty))
                    {
                        property.Value = property.DefaultValue;
                    }
                    model.Parameters.Add(property);
                }
            }
        }
        /// <summary>
        /// Adds two fixed groups of information properties. Only Name, Type and Class are filled
        /// (e.g. Name "Press" gives Class ".\\Press.stxp"), and all other entries start empty.
        /// </summary>
        private void setInformation(MachineModel machineModel)
        {
            machineModel.Information.Add(new PropertiesModel("General", new ObservableCollection<PropertyModel>()
                {
                    new PropertyModel("Name", machineModel.Name, PropertyModel.PropertyModelType.INFORMATION, false),
                    new PropertyModel("Type", machineModel.InstanceDataType, PropertyModel.PropertyModelType.INFORMATION,true),
                    new PropertyModel("Class", ".\\" + machineModel.Name + ".stxp", PropertyModel.PropertyModelType.INFORMATION,true),
                    new PropertyModel("SerialNumber", "", PropertyModel.PropertyModelType.INFORMATION,false),
                }));
            machineModel.Information.Add(new PropertiesModel("Software", new ObservableCollection<PropertyModel>()
                {
                    new PropertyModel("ProgramVersion", "", PropertyModel.PropertyModelType.INFORMATION,false),
                    new PropertyModel("Library", "", PropertyModel.PropertyModelType.INFORMATION,true),
                    new PropertyModel("OS-Version", "", PropertyModel.PropertyModelType.INFORMATION,true),
                    new PropertyModel("MC-Version", "", PropertyModel.PropertyModelType.INFORMATION,true),
                    new PropertyModel("Motion-API", "", PropertyModel.PropertyModelType.INFORMATION,true),
                }));
        }
    }
}
