/*
 * Reads a backup description XML file and turns it into download file entries, one for each File
 * element under each BusNode element. GetConfigFileInfos loads the document and passes it, with
 * the folder the XML file sits in, to ReadVersion_1_0. That method builds a Target for each bus
 * node and resolves each file's local path against that folder. Files that resolve outside the
 * folder are dropped with a warning, while files that do not exist are kept but also warned about.
 * The backup type and the warnings go out through MessagePublished, and only when a handler is
 * attached.
 */
using Solnolia.Common;
using Solnolia.Common.DataTypes;
using Solnolia.Common.DataTypes.Serialization;
using Solnolia.Common.Hardware;
using Solnolia.Common.Jet32;
using IJetModule = Solnolia.Common.Hardware.IJetModule;
using JetConnectionParam = Solnolia.Common.Jet32.JetConnectionParam;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Xml;

namespace Solnolia.Controls
{
    public class BackupFileProvider : IDownloadFileProvider
    {
        /// <summary>
        /// Path of the backup description; its parent folder is the root that every local file path
        /// is resolved against and confined to.
        /// </summary>
        private readonly string _xmlFile;

        public event ProgressChangedEventHandler ProgressChanged;

        public event MessageEventHandler MessagePublished;

        public BackupFileProvider(string xmlFile)
        {
            _xmlFile = xmlFile;
        }

        public IEnumerable<DownloadFileInfo> GetConfigFileInfos()
        {
            XmlDocument xmlDoc = new XmlDocument();
            // A null resolver keeps the loader from fetching external DTDs or entities referenced
            // by the XML.
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(_xmlFile);

            FileInfo fi = new FileInfo(_xmlFile);
            return ReadVersion_1_0(xmlDoc, fi.Directory);
        }

        /// <summary>
        /// Wraps the text in a Message and raises MessagePublished; with no subscriber the text is
        /// discarded.
        /// </summary>
        private void Report(MessageType msgType, string text)
        {
            if (MessagePublished != null)
            {
                Message msg = new Message(msgType, text);
                MessagePublished(msg);
            }
        }


        private IEnumerable<DownloadFileInfo> ReadVersion_1_0(XmlDocument xmlDoc, DirectoryInfo directory)
        {
            string backupType = xmlDoc.GetValue<string>("/DownloadBackup/@backupType", "???");
            Report(MessageType.Info, "Backup type: " + backupType);

            var downloadFileInfos = new List<DownloadFileInfo>();

            // "//BusNode" matches BusNode elements at any depth, while "./File" below takes only
            // direct File children of each one.
            var busNodeNodeList = xmlDoc.SelectNodes("//BusNode");
            if (busNodeNodeList != null)
            {
                foreach (XmlElement busNodeNode in busNodeNodeList)
                {
                    // One Target per bus node is shared by all of that node's File entries.
                    IBusNode target = new Target(busNodeNode);

                    var fileNodeList = busNodeNode.SelectNodes("./File");
                    if (fileNodeList != null)
                    {
                        foreach (XmlElement fileNode in fileNodeList)
                        {
                            var localPath = fileNode.GetValue("@localPath", string.Empty);
                            // GetFullPath collapses ".." segments, so "..\other\a.bin" under
                            // C:\bak becomes C:\other\a.bin and fails the containment check; an
                            // absolute localPath replaces the folder entirely in Combine.
                            var fullPath = Path.GetFullPath(Path.Combine(directory.FullName, localPath));
                            if (!IsInsideDirectory(fullPath, directory))
                            {
                                Report(MessageType.Warning, "Backup file outside backup folder: " + localPath);
                                continue;
                            }
                            var remotePath = fileNode.GetValue("@remotePath", string.Empty);
                            var group = fileNode.GetValue("@group", string.Empty);
                            var fileInfo = new FileInfo(fullPath);
                            var downloadFileInfo = new DownloadFileInfo(fileInfo, target, remotePath, DownloadConstraint.None, group, FileComparer.Default);

                            downloadFileInfos.Add(downloadFileInfo);

                            // The entry has already been added, so a missing file is reported but
                            // still returned to the caller.
                            if (!fileInfo.Exists)
                            {
                                Report(MessageType.Warning, "Missing backup file: " + localPath);
                            }
                        }
                    }
                }
            }

            // The caller gets a read-only view, which is empty when the document has no BusNode
            // elements.
            return downloadFileInfos.AsReadOnly();
        }

        /// <summary>
        /// Compares against the folder path with a trailing separator appended, so a sibling such
        /// as C:\bak2\x is not taken as inside C:\bak; the comparison ignores case.
        /// </summary>
        private static bool IsInsideDirectory(string fullPath, DirectoryInfo directory)
        {
            var basePath = directory.FullName;
            if (!basePath.EndsWith(Path.DirectorySeparatorChar.ToString(), StringComparison.Ordinal))
            {
                basePath += Path.DirectorySeparatorChar;
            }
            return fullPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Bus node target read from the backup description.
        /// </summary>
        private class Target : IBusNode, IJetModule
        {
            /// <summary>
            /// Reads the name, gnn, controller, ip and port attributes of the bus node element.
            /// IPAddress.Parse throws when ip is empty or malformed, and the exception propagates
            /// out of GetConfigFileInfos.
            /// </summary>
            public Target(XmlElement xmlBusNode)
            {
                string name = xmlBusNode.GetValue("@name", string.Empty);
                int busNodeID = xmlBusNode.GetValue("@gnn", -1);
                int controllerInt = xmlBusNode.GetValue("@controller", 0);
                string ipStr = xmlBusNode.GetValue("@ip", string.Empty);
                int port = xmlBusNode.GetValue("@port", 0);

                var controllerType = ControllerType.Get(controllerInt);
                var ip = IPAddress.Parse(ipStr);

                ControllerType = controllerType;
                ConnectionParam = new JetConnectionParam.Ethernet(controllerInt, ip, port, 2000, true, false, false);
                BusNodeID = busNodeID;
                // An empty name falls back to the controller type's display name, which also
                // serves as the module type and family.
                Name = string.IsNullOrEmpty(name) ? ControllerType.DisplayName : name;
                ModuleType = ControllerType.DisplayName;
                ModuleFamily = ControllerType.DisplayName;
            }

            public string Name { get; private set; }

            public string ModuleType { get; private set; }

            public string ModuleFamily { get; private set; }

            public int Uid { get; }

            public int BusNodeID { get; private set; }

            public ControllerType ControllerType { get; private set; }

            public JetConnectionParam ConnectionParam { get; private set; }
        }
    }
}
