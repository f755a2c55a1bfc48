/*
 * Holds the paths and hardware configuration of one project and caches a sorted, read-only list of
 * library descriptors read from the project's .wsp file. The constructor derives the .wsp path and
 * the configuration, backup and temp folders from the root directory, the project name and the
 * hardware configuration name. Reading Libraries reloads the list only when the .wsp file exists
 * and was written after the last successful load, so repeated reads reuse the cached list.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Xml;
using Solnolia.Common.LibraryManager;

namespace Solnolia.Common.DataTypes
{
	public class ProjectContext
	{
		private readonly FileInfo wspFile;
		/// <summary>
		/// Starts as DateTime.MinValue, so the first check of an existing wsp file always counts as
		/// a change.
		/// </summary>
		private DateTime wspFileTimeStamp;
		private IEnumerable<LibraryDescriptor> libList;

		public ProjectContext(
			ProjectType projectType, 
			string projectName, 
			DirectoryInfo projectRootDir, 
			IHardwareConfiguration hardwareConfig)
		{
			ProjectType = projectType;
			ProjectName = projectName;
			ProjectRootDir = projectRootDir;
			HardwareConfig = hardwareConfig;

			// HINT: New wsp file has no name suffix
			string wspFileName = projectName + ".wsp";
			wspFile = new FileInfo(Path.Combine(projectRootDir.FullName, wspFileName));

			// e.g. "<AppDir>/Examples/RegisterTutorial/G3_CAN-S200-2AXES"
			ProjectConfigName = hardwareConfig.Name;
			// For example, root C:\P with configuration name Cfg gives C:\P\Cfg, with Backup and
			// Temp beneath it; these objects only describe paths and create nothing on disk.
			ProjectConfigDir = new DirectoryInfo(Path.Combine(projectRootDir.FullName, ProjectConfigName));
			ProjectConfigBackupDir = new DirectoryInfo(Path.Combine(ProjectConfigDir.FullName, "Backup"));
			ProjectConfigTempDir = new DirectoryInfo(Path.Combine(ProjectConfigDir.FullName, "Temp"));

			libList = new List<LibraryDescriptor>();
		}

		// ---------------------------------------------------------------
		// Properties
		// ---------------------------------------------------------------
		public ProjectType ProjectType { get; private set; }
		public string ProjectName { get; private set; }
		public DirectoryInfo ProjectRootDir { get; private set; }
		public string ProjectConfigName { get; private set; }
		public IHardwareConfiguration HardwareConfig { get; private set; }
		public DirectoryInfo ProjectConfigDir { get; private set; }
		public DirectoryInfo ProjectConfigBackupDir { get; private set; }
		public DirectoryInfo ProjectConfigTempDir { get; private set; }

		/// <summary>
		/// Each read may reload from disk, so callers get the cached list or a fresh one depending
		/// on the wsp file's write time.
		/// </summary>
		public IEnumerable<LibraryDescriptor> Libraries
		{
			get
			{
				UpdateLibraryInfo();
				return libList;
			}
		}

		// ---------------------------------------------------------------
		// Private methods
		// ---------------------------------------------------------------
		private bool WspFileHasChanged()
		{
			bool changed = false;
			wspFile.Refresh();
			if (wspFile.Exists)
			{
				changed = (wspFileTimeStamp.CompareTo(wspFile.LastWriteTime) < 0);
			}
			return changed;
		}

		private void UpdateLibraryInfo()
		{
			if (WspFileHasChanged() && wspFile.Exists)
			{
				try
				{
					var libList = new List<LibraryDescriptor>();

					// Read the wsp file
					XmlDocument doc = new XmlDocument();
					doc.Load(wspFile.FullName);

					// Select the names of all files in the library group
					XmlNodeList nodes = doc.SelectNodes("//File[@IsGroup='1'][Name='Library']/Files/File/Name");
					// The query selects the Name text of every file listed under a group File
					// element that has IsGroup='1' and a Name child equal to Library.
					foreach (XmlNode node in nodes)
					{
						try
						{
							// Only evaluate ldf-files, if file exists
							string relationalPath = node.InnerText;
							// A relative path resolves against the process's current directory,
							// not the project root.
							if (File.Exists(relationalPath))
							{
								LibraryDescriptor info = LibraryDescriptor.LoadFromXML(relationalPath);
								libList.Add(info);
							}
						}
						catch (Exception ex) // Invalid ldf-file
						{
							Trace.WriteLine("Failed to read library descriptor. " + ex.Message);
						}
					}
					// Sorting uses LibraryDescriptor's default comparison; if that fails, the
					// outer catch takes over.
					libList.Sort();
					this.libList = libList.AsReadOnly();
					// The timestamp is stored only after a full load, so a failed load is tried
					// again on the next read.
					wspFileTimeStamp = wspFile.LastWriteTime;
				}
				catch (Exception ex)
				{
					Trace.WriteLine("Failed to read library descriptor from wsp file. " + ex.Message);
					// The local list is out of scope here, so this resets the field to an empty
					// list.
					libList = new List<LibraryDescriptor>();
				}
			}
		}
	}
}
