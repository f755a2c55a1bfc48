/*
 * Process-wide registry of named definitions, each holding a register map and a list of wizard
 * commands. Load works like JetControl.Load: it switches to the config folder, clears the
 * registry, seeds "JM-Unknown", reads JetMoves.xml and restores the directory. For each JetMove
 * element, the referenced Registers file is read into a map keyed by register UniqueID, and then
 * every WizardCommands file is read into JMCommand objects that share that map. Errors are logged
 * and leave a definition empty or partial instead of aborting the load.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Xml;
using Solnolia.Common.Hardware;
using Solnolia.Motion.Programming.WizardXXL.Interfaces;

namespace Solnolia.Motion.Programming.WizardXXL
{
    public class JetMove
    {
        private const string JetMoveUnknown = "JM-Unknown";

        private readonly string _name;
        private readonly Dictionary<string, JMRegister> _registerMap;
        private readonly List<JMCommand> _commandList;

        /// <summary>
        /// Static, so each Load replaces the entries for every caller.
        /// </summary>
        private static readonly Dictionary<string, JetMove> jetMoves = new Dictionary<string, JetMove>();

        public static void Load(string configDir)
        {
            string dir = Directory.GetCurrentDirectory();
            try
            {
                Directory.SetCurrentDirectory(configDir);

                jetMoves.Clear();
                jetMoves.Add(JetMoveUnknown, new JetMove(JetMoveUnknown, new Dictionary<string, JMRegister>(), new List<JMCommand>()));
                ReadFromXML("JetMoves.xml");
            }
            finally
            {
                // The finally block restores the directory even when JetMoves.xml fails to load
                // and Load throws.
                Directory.SetCurrentDirectory(dir);
            }
        }

        public static bool Exists(string name)
        {
            return (name != null) && jetMoves.ContainsKey(name);
        }

        public static JetMove GetJetMove(string name)
        {
            if ((name == null) || !jetMoves.ContainsKey(name))
                return jetMoves[JetMoveUnknown];
            return jetMoves[name];
        }

        private static void ReadFromXML(string xmlPath)
        {
            var xmlDocument = new XmlDocument();
            xmlDocument.Load(xmlPath);

            XmlNodeList jetMoveNodes = xmlDocument.GetElementsByTagName("JetMove");
            foreach (XmlNode jetMoveNode in jetMoveNodes)
            {
                try
                {
                    JetMove jetMove = ReadJetMoveFromXml(jetMoveNode);
                    // Add throws on a duplicate name, including a second "JM-Unknown"; the catch
                    // logs it, so the first definition of a name is kept.
                    jetMoves.Add(jetMove.Name, jetMove);
                }
                catch
                {
                    Trace.WriteLine("Bad configuration file: " + xmlPath);
                }
            }
        }

        private static JetMove ReadJetMoveFromXml(XmlNode xmlNode)
        {
            XmlUtilities.CheckNodeName(xmlNode, "JetMove");

            string name = XmlUtilities.GetAttribute(xmlNode, "type", JetMoveUnknown);
            Dictionary<string, JMRegister> registerMap = new Dictionary<string, JMRegister>();
            var commands = new List<JMCommand>();
            try
            {
                // Registers are read before commands because every JMCommand resolves its
                // parameters against the map when it is constructed.
                XmlNode regFileRef = xmlNode.SelectSingleNode("Registers");

                string regFile = XmlUtilities.GetAttribute(regFileRef, "file", null);
                // If reading registers throws, control jumps to the catch, registerMap stays the
                // empty map created above, and no command files are read.
                registerMap = ReadRegisters(regFile);

                // Several WizardCommands references are allowed; their commands are appended in
                // document order.
                XmlNodeList commandFileRefs = xmlNode.SelectNodes("WizardCommands");
                foreach (XmlNode commandFileRef in commandFileRefs)
                {
                    string commandFile = XmlUtilities.GetAttribute(commandFileRef, "file", null);
                    // An exception while reading one file skips the remaining files, and commands
                    // from earlier files are kept.
                    IEnumerable<JMCommand> wizardCommands = ReadWizardCommands(commandFile, registerMap);
                    commands.AddRange(wizardCommands);
                }
            }
            catch
            {
                Trace.WriteLine("Invalid JetMove configuration: " + name);
            }

            return new JetMove(name, registerMap, commands);
        }

        private static Dictionary<string, JMRegister> ReadRegisters(string xmlPath)
        {
            var registerMap = new Dictionary<string, JMRegister>();

            var xmlDocument = new XmlDocument();
            xmlDocument.Load(xmlPath);

            XmlNodeList registerNodes = xmlDocument.GetElementsByTagName("Register");
            foreach (XmlNode registerNode in registerNodes)
            {
                var register = new JMRegister(registerNode);
                // A duplicate UniqueID makes Add throw, which abandons the whole register file
                // and, through the caller's catch, its commands too.
                registerMap.Add(register.UniqueID, register);
            }
            return registerMap;
        }

        private static IEnumerable<JMCommand> ReadWizardCommands(string xmlPath, Dictionary<string, JMRegister> registerMap)
        {
            var commands = new List<JMCommand>();

            var xmlDocument = new XmlDocument();
            xmlDocument.Load(xmlPath);

            XmlNodeList commandNodes = xmlDocument.GetElementsByTagName("WizardCommand");
            foreach (XmlNode commandNode in commandNodes)
            {
                try
                {
                    // The try block is per command, so a faulty WizardCommand is logged with
                    // TraceError and skipped while the others are kept.
                    var command = new JMCommand(commandNode, registerMap);
                    commands.Add(command);
                }
                catch (Exception e)
                {
                    Trace.TraceError("Cannot read Wizard Parameter: " + e);
                }
            }
            return commands;
        }

        private JetMove(string name, Dictionary<string, JMRegister> registerMap, List<JMCommand> commandList)
        {
            _name = name;
            _registerMap = registerMap;
            _commandList = commandList;
        }

        public string Name { get { return _name; } }

        public IEnumerable<ICommand> GetWizardCommands(IAxis axis)
        {
            var commandList = new List<ICommand>();

            // Copies every stored command in load order into a new list.
            foreach (JMCommand command in _commandList)
            {
                commandList.Add(command);
            }

            return commandList;
        }

        internal JMRegister GetRegister(int register)
        {
            // The key is the number's text, for example register 42 looks up "42", the same form
            // JMCommand.CreateParameter uses. An absent key returns null.
            string key = System.Convert.ToString(register);
            if (!_registerMap.ContainsKey(key))
                return null;
            return _registerMap[key];
        }
    }
}
