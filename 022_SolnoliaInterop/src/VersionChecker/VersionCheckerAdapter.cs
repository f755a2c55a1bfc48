/*
 * Compares the product version stored in a project file, or in each project listed in a workspace
 * file, with the version built into this class. It also compares a workspace's integer FileVersion
 * attribute with a number given by the caller. CheckProject classifies one project as same, a
 * major step or a minor step, and notes whether it is older; CheckVersion collects a
 * DeviationRecord for each project that differs. ShowCheckVersionDlg runs both checks and builds a
 * message from their results. It shows a dialog only when that message is not empty and reports
 * the outcome through two out flags.
 */
using Solnolia.Common;
using Solnolia.Interop.Properties;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Xml;

namespace Solnolia.Interop.VersionChecker
{
    [ComVisible(true)]
    [Guid("50DE1024-3F3D-4081-9B2B-E7C8D8E0834B")]
    [ClassInterface(ClassInterfaceType.None)]
    public class VersionCheckerAdapter : IVersionCheckerAdapter
    {
        /// <summary>
        /// Only the first three parts of this installed version are compared, because CheckProject
        /// trims it to 6.1.1.
        /// </summary>
        private const string currentProductVersion = "6.1.1.11993";

        /// <summary>
        /// same means there is no major or minor step; a project can still be older while its
        /// result stays same.
        /// </summary>
        private enum CheckProjectResult
        {
            same,
            majorStep,
            minorStep
        }

        /// <summary>
        /// Überpuefung des Projektes oder Workspace Version. 
        /// </summary>
        /// <param name="strPathProjectOrWorkspace"></param>
        /// <param name="deviationRecords"> gibt Liste mit Abweichung </param>
        /// <returns>Dateien versiongleich?</returns>
        public bool CheckVersion(string strPathProjectOrWorkspace, out List<DeviationRecord> deviationRecords)
        {
            deviationRecords = new List<DeviationRecord>();
            bool bIsWorkspace = false;

            // The extension test is a case-insensitive substring check, so .WSW counts as a
            // workspace. A path containing neither substring returns false with an empty record
            // list.
            if (strPathProjectOrWorkspace.ToLower().Contains(".wsw"))
                bIsWorkspace = true;
            else if (!strPathProjectOrWorkspace.ToLower().Contains(".wsp"))
                return false;

            List<string> projectPaths = new List<string>();
            //handelt es sich um einen Workspace?
            if (bIsWorkspace)
            {
                //Lade Workspace File
                XmlDocument xDoc = new XmlDocument();
                xDoc.Load(strPathProjectOrWorkspace);

                //selektiere alle Projekte
                XmlNodeList pathNodes = xDoc.SelectNodes("/WinSym-WorkspaceFile/Projects/Project");

                if (pathNodes == null)
                    return true;

                // Project locations are relative to the workspace folder, so each Location text is
                // joined to that folder. Project nodes without a Location are skipped.
                string strFolderWorkspace = Path.GetDirectoryName(strPathProjectOrWorkspace);

                if (string.IsNullOrEmpty(strFolderWorkspace))
                    return true;

                //For each of the projects: get the productversion and compare it with the currentProductversion
                foreach (XmlNode node in pathNodes)
                {
                    var fileNode = node.SelectSingleNode("Location");
                    if (fileNode != null)
                        projectPaths.Add(Path.Combine(strFolderWorkspace, fileNode.InnerText));
                }
            }
            else
            {
                projectPaths.Add(strPathProjectOrWorkspace);
            }

            foreach (var path in projectPaths)
            {
                string strVersionProject;
                // CheckProject returns false only for a deviation. A missing project file counts
                // as no deviation and adds no record.
                if (!CheckProject(path, out strVersionProject, out var checkResult, out var olderVer))
                {
                    try
                    {
                        FileInfo fileInfo = new FileInfo(path);
                        deviationRecords.Add(new DeviationRecord (
                                                Path.GetFileNameWithoutExtension(fileInfo.Name), strVersionProject,
                                                currentProductVersion, checkResult == CheckProjectResult.majorStep, checkResult == CheckProjectResult.minorStep, olderVer));
                    }
                    catch (Exception e)
                    {
                        // A failure while building one record is only traced, so the remaining
                        // projects are still checked.
                        Trace.WriteLine(e.Message);
                    }
                }
            }
            // True exactly when no project produced a record, so a workspace with no projects also
            // counts as matching.
            return deviationRecords.Count == 0;
        }

        public bool CheckWorkspaceFileVersion(string strPathWorkspace, int currentFileVersionWorkspace, out int verWorkspaceDetermined, out bool bOlder)
        {
            //initalization of return values for the case that workspace has no FileVersion or can't be loaded
            verWorkspaceDetermined = -1;
            // bOlder is preset to true, so it stays set on the early false returns for a missing
            // root, a missing attribute or a non-numeric value.
            bOlder = true;

            // Paths without .wsw are treated as matching; this check is case-sensitive. A project
            // path passed in by ShowCheckVersionDlg therefore skips the workspace message.
            if (!strPathWorkspace.Contains(".wsw"))
            {
                return true;
            }

            //Lade Workspace File
            XmlDocument xDoc = new XmlDocument();
            xDoc.Load(strPathWorkspace);

            //hole workspace Node
            XmlNode node = xDoc.SelectSingleNode("/WinSym-WorkspaceFile"); 
            if (node == null)
                return false;

            //hole fileversion Attribut
            XmlNode fileVersion = node.Attributes.GetNamedItem("FileVersion");
            if (fileVersion == null)
                return false;
            
            //hole fileversion als Integerwert
            if (!int.TryParse(fileVersion.Value, out verWorkspaceDetermined))
                return false;


            // Example: caller version 5 with file version 3 gives bOlder true and returns false.
            // File version 7 gives bOlder false and also returns false. Only equal values return
            // true.
            if (currentFileVersionWorkspace == verWorkspaceDetermined)
                return true;
            else
                bOlder = currentFileVersionWorkspace > verWorkspaceDetermined;

            return false;
        }

        public bool ShowCheckVersionDlg(string strPathProjectOrWorkspace, out bool bConfirmed, out bool bDifferent, int currentFileVersionWorkspace, bool bInvisible)
        {
            //erst Workspacedatei überpruefen
            int workspaceVer;
            bool bWorkspaceOlder;
            // The workspace check runs first, so its message, if any, comes before the project
            // report in the dialog text.
            bool bEqualWorkspace = CheckWorkspaceFileVersion(strPathProjectOrWorkspace, currentFileVersionWorkspace, out workspaceVer, out bWorkspaceOlder);

            string strText = String.Empty;
            if (!bEqualWorkspace)
            {
                string strFileName = new FileInfo(strPathProjectOrWorkspace).Name.Replace(".wsw", "");
                strText += String.Format(Properties.Resources.VersionCheckerWorkspaceMessage, strFileName, workspaceVer,
                    currentFileVersionWorkspace,
                    bWorkspaceOlder ? Properties.Resources.VersionCheckerNewer : Properties.Resources.VersionCheckerOlder, ApplicationInfo.ApplicationName);
                strText += "\n\n";
            }

            //bei rueckwaerts-updates keine Nachfrage noetig
            bool bOlder = false;
            // Becomes false once a hint for very old project versions has been added to the
            // records text. The value is passed to the dialog.
            bool bShowProjectOutdatedHint = true;
            //Prüfung der Projekte bzw. Workspaces
            List<DeviationRecord> deviationRecords;
            if (!CheckVersion(strPathProjectOrWorkspace, out deviationRecords))
            {
                bool bChange = false;
                bool bMajorChanged = false;
                string strRecords = String.Empty;

                foreach (DeviationRecord dvRecord in deviationRecords)
                {
                    // Each record sets at most one flag. An older project with a major step sets
                    // bMajorChanged; CheckProject gives that result to projects with a lower major
                    // number than installed 6. Any other major or minor step sets bChange, and an
                    // older project without a step sets bOlder.
                    if (dvRecord.Older && dvRecord.MajorChanged)
                        bMajorChanged = true;
                    else if (dvRecord.MajorChanged || dvRecord.MinorChanged)
                        bChange = true;
                    else if (dvRecord.Older)
                        bOlder = true;

                    // The template is chosen by severity: major step first, then minor step, then
                    // the plain deviation report.
                    strRecords += String.Format(dvRecord.MajorChanged ? Properties.Resources.VersionCheckerDeviationReportIncompatible :
                                                dvRecord.MinorChanged ? Properties.Resources.VersionCheckerDeviationReportFeaturesNotAvailable :
                                                Properties.Resources.VersionCheckerDeviationReport,
                                                dvRecord.Name, dvRecord.VersionDetermined, dvRecord.VersionInstalled,
                                                dvRecord.Older ? Properties.Resources.VersionCheckerNewer : Properties.Resources.VersionCheckerOlder, ApplicationInfo.ApplicationName);

                    strRecords += "\n";
                    Version dvVer = new Version(dvRecord.VersionDetermined);
                    // Example: a project at 3.9.1 or 4.0.2 gets the extra hint line, while 4.1.0
                    // and 5.2.0 do not.
                    if (dvVer.Major < 4 || (dvVer.Major == 4 && dvVer.Minor == 0))
                    {
                        strRecords += Properties.Resources.VersionCheckerHintForOlderProjects + "\n";
                        bShowProjectOutdatedHint = false;
                    }

                }
                // A major change replaces the whole per-project list with one general report
                // message. The list is shown only for non-major changes, and records that are only
                // older add no text at all.
                if (bMajorChanged)
                    strText += String.Format(Resources.VersionCheckerReportMessage, ApplicationInfo.ApplicationName);
                else if (bChange)
                    strText += strRecords;
            }

            // The dialog appears only when there is text. Otherwise bConfirmed is set to true, and
            // bDifferent is true only if some project was older without a step.
            if (!String.IsNullOrEmpty(strText))
            {
                VersionCheckerDialog dlg = new VersionCheckerDialog(strText, bInvisible, bShowProjectOutdatedHint)
                {
                    Text = string.Format(Resources.VersionCheckerDialogText, ApplicationInfo.ApplicationName)
                };
                bConfirmed = DialogResult.OK == dlg.ShowDialog();
                bDifferent = true;
            }
            else
            {
                if (bOlder)
                {
                    bConfirmed = true;
                    bDifferent = true;
                }
                else
                {
                    bConfirmed = true;
                    bDifferent = false;
                }
            }

            // Always returns true; callers read the outcome from bConfirmed and bDifferent.
            return true;
        }

        private bool CheckProject(string strPathProject, out string str3DigitVersion, out CheckProjectResult result, out bool older)
        {
            str3DigitVersion = string.Empty;
            result = CheckProjectResult.same;
            older = false;

            // A missing project file returns true with an empty version, so CheckVersion records
            // no deviation for it.
            if (!File.Exists(strPathProject))
                return true;

            string strProjectVersion;

            //use productversion from the project file
            if (!GetFileProductVersion(strPathProject, out strProjectVersion))
            {
                string strPathHardware = Path.ChangeExtension(strPathProject, ".hardware");
                GetFileProductVersion(strPathHardware, out strProjectVersion);
            }

            strProjectVersion = Get3DigitVersion(strProjectVersion); //Projektversion kuerzen auf 3 stellen. 5er versionen wollen wir nicht in Filenamen übernehmen. 
            str3DigitVersion = strProjectVersion;

            Version.TryParse(Get3DigitVersion(currentProductVersion), out Version projectInstalled);
            Version.TryParse(strProjectVersion, out Version projectDetermined);
            // The cases are tested in order. With installed 6.1.1: 5.2.0 is an older major step,
            // 7.0.0 a newer major step and 6.2.0 a newer minor step. 6.0.3 or 6.1.0 is older
            // without a step, and 6.1.5 differs only in the third part, so it falls through to
            // true.
            int compareVersions = projectDetermined.CompareTo(projectInstalled);

            //project up to date?
            if (compareVersions == 0)
                return true;
            //it's a V6 project but current Version is newer
            else if (projectDetermined.Major < projectInstalled.Major && projectInstalled.Major == 6)
            {
                result = CheckProjectResult.majorStep;
                older = true;
                return false;
            }
            //projectversion newer with major version step
            else if (projectDetermined.Major > projectInstalled.Major)
            {
                result = CheckProjectResult.majorStep;
                return false;
            }
            //projectversion newer with minor version step
            else if (projectDetermined.Major == projectInstalled.Major && projectDetermined.Minor > projectInstalled.Minor)
            {
                result = CheckProjectResult.minorStep;
                return false;
            }
            //projectversion older
            else if (compareVersions < 0)
            {
                older = true;
                return false;
            }
            return true;
        }

        private string Get3DigitVersion(string strVersion)
        {
            // A three-part version is kept as it is; otherwise the text after the last dot is
            // dropped, so 6.1.1.11993 becomes 6.1.1. A string with no dot becomes 0.0.0.
            if (3 == strVersion.Split(new char[] { '.' }).Length)
                return strVersion;

            var indexLast = strVersion.LastIndexOf(".");
            if (-1 == indexLast)
                return "0.0.0";

            return strVersion.Substring(0, indexLast);
        }

        #region FileIOFunctions

        private static bool GetFileProductVersion(string strPath, out string strVersion)
        {
            strVersion = "0.0.0.0";
            try
            {
                XmlDocument xDoc = new XmlDocument();
                xDoc.Load(strPath);

                //hardware file?
                if (strPath.Contains(".hardware"))
                {
                    // Hardware files are read from HardwareTreeEx first and HardwareTree second.
                    // Project files are read from the ProductVersion attribute on the root
                    // element.
                    XmlNode exVersion = xDoc.SelectSingleNode("HardwareTreeEx/ProductVersion");
                    if (exVersion == null)
                    {
                        exVersion = xDoc.SelectSingleNode("HardwareTree/ProductVersion");
                        if (exVersion == null)
                            return false;
                    }
                    strVersion = exVersion.InnerText;
                }
                else
                {
                    XmlNode node = xDoc.SelectSingleNode("WinSym-ProjectFile");
                    if (node == null)
                        return false;

                    if (node.Attributes == null)
                        return false;

                    XmlNode version = node.Attributes.GetNamedItem("ProductVersion");
                    if (version == null)
                        return false;

                    strVersion = version.Value;
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        #endregion //FileIOFunctions
    }
}
