/*
 * Process-wide registry of named control definitions, each holding a list of motion commands and
 * functions read from XML files. Load must run before any lookup. It switches to the config folder
 * so that relative names in JetControls.xml and the files it references resolve there. It then
 * clears the registry, seeds a "JC-Unknown" entry with no commands, reads the file and restores
 * the previous directory. GetJetControl falls back to the unknown entry, and GetMotionCommands
 * filters a control's commands by class.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Xml;
using Solnolia.Motion.Programming.WizardXXL.Interfaces;

namespace Solnolia.Motion.Programming.WizardXXL
{
    public class JetControl
    {
        private const string JetControlUnknown = "JC-Unknown";

        private readonly string _name;
        private readonly List<IMCCommand> _commandList;

        /// <summary>
        /// Static, so each Load replaces the entries for every caller.
        /// </summary>
        private static readonly Dictionary<string, JetControl> jetControls = new Dictionary<string, JetControl>();

        public static void Load(string configDir)
        {
            string dir = Directory.GetCurrentDirectory();
            try
            {
                Directory.SetCurrentDirectory(configDir);

                jetControls.Clear();
                jetControls.Add(JetControlUnknown, new JetControl(JetControlUnknown, new List<IMCCommand>()));
                ReadFromXML("JetControls.xml");                
            }
            finally
            {
                // The finally block restores the directory even when JetControls.xml is missing or
                // malformed and Load throws.
                Directory.SetCurrentDirectory(dir);
            }
        }

        public static bool Exists(string name)
        {
            return (name != null) && jetControls.ContainsKey(name);
        }

        public static JetControl GetJetControl(string name)
        {
            // Before any Load the dictionary is empty, so this fallback lookup throws
            // KeyNotFoundException.
            if((name == null) || !jetControls.ContainsKey(name))
                return jetControls[JetControlUnknown];
            return jetControls[name];
        }

        private static void ReadFromXML(string xmlPath)
        {
            var xmlDocument = new XmlDocument();
            xmlDocument.Load(xmlPath);

            // GetElementsByTagName finds JetControl elements at any depth, not only direct
            // children of the root.
            XmlNodeList jetControlNodes = xmlDocument.GetElementsByTagName("JetControl");
            foreach (XmlNode jetControlNode in jetControlNodes)
            {
                try
                {
                    JetControl jetControl = ReadJetControlFromXml(jetControlNode);
                    // Add throws on a name already present; the catch logs the error and skips the
                    // element, so the first definition of a name is the one kept.
                    jetControls.Add(jetControl.Name, jetControl);
                }
                catch
                {
                    Trace.WriteLine("Bad configuration file: " + xmlPath);
                }
            }
        }

        private static JetControl ReadJetControlFromXml(XmlNode xmlNode)
        {
            XmlUtilities.CheckNodeName(xmlNode, "JetControl");

            // A missing type attribute gives "JC-Unknown", which collides with the seeded entry
            // and is then dropped by ReadFromXML.
            string name = XmlUtilities.GetAttribute(xmlNode, "type", JetControlUnknown);

            var commandList = new List<IMCCommand>();
            try
            {
                XmlNodeList mcNodes = xmlNode.SelectNodes("./MotionControl/MotionCommand");
                foreach (XmlNode mcNode in mcNodes)
                {
                    // Relative paths resolve against the config folder because Load has set it as
                    // the current directory.
                    string path = XmlUtilities.GetAttribute(mcNode, "file", null);
                    var xmlDocument = new XmlDocument();
                    try
                    {
                        xmlDocument.Load(path);
                    }
                    catch (Exception e)
                    {
                        // A file that cannot be loaded is logged and skipped, and the remaining
                        // files are still read.
                        Trace.WriteLine("Invalid config file: " + path);
                        Trace.WriteLine(e.Message);
                        continue;
                    }
                    string tag = xmlDocument.DocumentElement.Name;
                    // The root tag decides the outcome: a single command, a single function, or a
                    // Functions container holding several functions.
                    if(tag.Equals("MotionCommand"))
                    {
                        var mcCommand = new MCCommand(xmlDocument.DocumentElement);
                        commandList.Add(mcCommand);
                    }
                    else if (tag.Equals("Function"))
                    {
                        var mcFunction = new MCFunction(xmlDocument.DocumentElement);
                        commandList.Add(mcFunction);
                    }
                    else if(tag.Equals("Functions"))
                    {
                        XmlNodeList funcNodes = xmlDocument.SelectNodes("Functions/Function");
                        foreach (XmlNode funcNode in funcNodes)
                        {
                            var mcFunction = new MCFunction(funcNode);
                            commandList.Add(mcFunction);                            
                        }
                    }
                    else
                    {
                        // An unknown root ends reading for this control; the outer catch logs it,
                        // and commands gathered from earlier files are kept.
                        throw new Exception("JetControl: unexpected root node in file: " + path);
                    }
                }
            }
            catch(Exception e)
            {
                Trace.WriteLine("Invalid JetControl configuration: " + name);
                Trace.WriteLine("StackTrace: " + e.StackTrace);
            }

            // A control is always returned, even when its list is empty or only partly filled.
            return new JetControl(name, commandList);
        }

        private JetControl(string name, List<IMCCommand> commandList)
        {
            _name = name;
            _commandList = commandList;
        }

        public string Name { get { return _name;  } }

        public List<ICommand> GetMotionCommands(MC_Class mcClass)
        {
            var commandList = new List<ICommand>();

            foreach (IMCCommand command in _commandList)
            {
                // Each command decides membership through IsInClass; a new list is built on every
                // call.
                if (command.IsInClass(mcClass))
                    commandList.Add(command);
            }

            return commandList;
        }

    }
}
