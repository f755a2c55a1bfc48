/*
 * Turns the project's resource files, as listed by the hardware manager client, into download
 * entries for the main controller. GetFiles makes one GetProjectFiles call and parses each
 * returned "local|target" string into a FileInfo and a rooted, forward-slash target path.
 * GetConfigFileInfos wraps each pair in a DownloadFileInfo under "\\Resources", with no constraint
 * and the default comparer. A null result from the client gives an empty list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using Solnolia.Common;
using FenvoDor.ViewClasses;
using Solnolia.Common.DataTypes;
using Solnolia.Common.Hardware;
using Solnolia.Controls;

namespace FenvoDor
{
    public class ProjectResourceFiles : IDownloadFileProvider
    {
        private readonly HardwareManagerClient _hwmClient;
        private readonly string _projectName;
        private readonly IBusNode _mainController;

		public event ProgressChangedEventHandler ProgressChanged;
		public event MessageEventHandler MessagePublished;

		private enum JsDocumentTypes
		{
			JsDocumentTypeAny = 254
		}

        public ProjectResourceFiles(HardwareManagerClient hwmClient, string projectName, IBusNode mainController)
		{
            _hwmClient = hwmClient;
            _projectName = projectName;
            _mainController = mainController;
        }

        /// <summary>
        /// Builds a new list on every call, so each call queries the client again.
        /// </summary>
        public IEnumerable<DownloadFileInfo> GetConfigFileInfos()
        {
            var files = new List<DownloadFileInfo>();

            foreach(var pair in GetFiles())
            {
                 files.Add( new DownloadFileInfo( pair.Key, _mainController, pair.Value, DownloadConstraint.None, "\\Resources", FileComparer.Default));
            }

            return files;
		}

        private IEnumerable< KeyValuePair<FileInfo, string>> GetFiles()
        {
			_hwmClient.GetProjectFiles(_projectName, (int)JsDocumentTypes.JsDocumentTypeAny, out var filePairs);
			var files = new List<KeyValuePair<FileInfo, string>>();
			if(filePairs != null ) 
			{
				foreach (string filePair in filePairs)
				{
					var content = filePair.Split('|');
					// Strings that do not contain exactly one '|' are skipped silently; e.g.
					// "a.png | img\\b.png" gives the local file "a.png" and the target
					// "/img/b.png".
					if (content.Length == 2)
					{
						string localFile = content[0].Trim();
						string targetPath = content[1].Trim().Replace('\\', '/');
						// target path of the form A\subdirA\subdirB\...  = A/subdirA/subdirB/...
						if (!targetPath.StartsWith("/"))
						{
							targetPath = "/" + targetPath;
						}

						files.Add(new KeyValuePair<FileInfo, string>(new FileInfo(localFile), targetPath));
					}
				}
			}

            return files;
        }
    }
}
