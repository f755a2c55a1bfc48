using Solnolia.Common.Hardware;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Solnolia.Common.DataTypes
{
    /// <summary>
    /// Represents information for one file which has to be downloaded.
    /// </summary>
    public class DownloadFileInfo
    {
        #region Download Group Constants

        //Do not change!
 
        /// <summary>
        /// The root group ("\\"). All root files will be downloaded with the "root:" addressing.
        /// </summary>
        public const string GROUP_ROOT = @"\";

        /// <summary>
        /// The program group ("\Program"). All program files will be downloaded with the "programs:\" addressing.
        /// </summary>
        public const string GROUP_PROGRAM = @"\Program";

        /// <summary>
        /// The configuration group ("\Config"). All configuration files will be downloaded with the "programs:\" addressing.
        /// </summary>
        public const string GROUP_CONFIG = @"\Config";
                
        /// <summary>
        /// The backup group ("\Backup"). All backup files will be downloaded with CF addressing.
        /// </summary>
        public const string GROUP_BACKUP = @"\Backup";

        /// <summary>
        /// The Parameter group ("\Parameter"). All parameter files will be downloaded with CF addressing.
        /// </summary>
        public const string GROUP_PARAM = @"\Parameter";

        /// <summary>
        /// The Ressources group ("\Ressources"). All resource files will be downloaded with CF addressing.
        /// </summary>
        public const string GROUP_RESOURCES = @"\Resources";

        /// <summary>
        /// Array containing all download groups
        /// </summary>
        public static readonly string[] AllGroups = new [] { GROUP_ROOT, GROUP_PROGRAM, GROUP_CONFIG, GROUP_BACKUP, GROUP_PARAM, GROUP_RESOURCES };

        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="DownloadFileInfo"/> class.
        /// </summary>
        /// <param name="localFile">The source file on the engineering PC.</param>
        /// <param name="target">The target (control) to which the file should be sent to. Also specifies the target folder on the control.</param>
        /// <param name="remotePath">Relative path of the remote file on the control (may specify an another target directory on the control).</param>
        /// <param name="constraint">The constraint to return this download file proposal.</param>
        /// <param name="group">The group determines where the download file is linked ("\Program", "\Configuration" or "\").</param>
        /// <param name="fileComparer">Compares a local file with a remote file (e.g. used to find differences between configuration files).</param>
        public DownloadFileInfo(FileInfo localFile, IBusNode target, string remotePath, DownloadConstraint constraint, string group, FileComparer fileComparer)
        {
            // No argument is checked here. ToString needs LocalFile and Target, and HasChanged
            // needs FileComparer, to be non-null.
            LocalFile = localFile;
            Target = target;
            RemotePath = remotePath;
            DownloadConstraint = constraint;
            Group = group;
            FileComparer = fileComparer;
        }

        /// <summary>
        /// Gets the source file on the engineering PC.
        /// </summary>
        public FileInfo LocalFile { get; private set; }

        /// <summary>
        /// Gets the target (control) to which the file should be sent to.
        /// Also specifies the target folder on the control.
        /// </summary>
        public IBusNode Target { get; private set; }

        /// <summary>
        /// Gets the relative path of the remote file on the control.
        /// </summary>
        public string RemotePath { get; private set; }

        /// <summary>
        /// Gets the constraint to return this download file proposal.
        /// </summary>
        public DownloadConstraint DownloadConstraint { get; private set; }

        /// <summary>
        /// Gets the group determines where the download file is linked ("\Program", "\Configuration" or "\").
        /// </summary>
        public string Group { get; private set; }

        /// <summary>
        /// Gets the comparer object to compare local (source) and remote (target) files.
        /// </summary>
        public FileComparer FileComparer { get; private set; }

        /// <summary>
        /// Returns a <see cref="System.String" /> that represents this instance.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String" /> that represents this instance.
        /// </returns>
        public override string ToString()
        {
            // Reads LocalFile.Name, Target.Name, Target.ConnectionParam and RemotePath, so it
            // throws if LocalFile or Target is null.
            var fileInfo = this;
            return string.Format("{0} -> {1} ({2}): {3}", fileInfo.LocalFile.Name, fileInfo.Target.Name, fileInfo.Target.ConnectionParam, fileInfo.RemotePath);
        }

        /// <summary>
        /// Comparer function to sort download file infos by the file name of their <see cref="RemotePath"/>.
        /// </summary>
        public static System.Comparison<DownloadFileInfo> CompareByRemoteFileName = (f1, f2) => string.Compare(Path.GetFileName(f1.RemotePath), Path.GetFileName(f2.RemotePath), System.StringComparison.Ordinal);
    }

    /// <summary>
    /// Represents information for one config file which has to be downloaded.
    /// </summary>
    public class ConfigFileInfo : DownloadFileInfo
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ConfigFileInfo"/> class.
        /// </summary>
        /// <param name="fileInfo">Download information about the config file.</param>
        /// <param name="lastLocalFile">The configuration file on the engineering PC from a previous download (e.g in the project folder or Solnolia common folder).</param>
        public ConfigFileInfo(DownloadFileInfo fileInfo, FileInfo lastLocalFile)
            : this(fileInfo.LocalFile, fileInfo.Target, fileInfo.RemotePath, fileInfo.DownloadConstraint, fileInfo.Group, fileInfo.FileComparer, lastLocalFile)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ConfigFileInfo"/> class.
        /// </summary>
        /// <param name="localFile">The source configuration file on the engineering PC.</param>
        /// <param name="target">The target (control) to which the file should be sent to. Also specifies the target folder on the control.</param>
        /// <param name="remotePath">Relative path of the remote file on the control (may specify an another target directory on the control).</param>
        /// <param name="constraint">The constraint to return this download file proposal.</param>
        /// <param name="group">The group determines where the download file is linked ("\Program", "\Configuration" or "\").</param>
        /// <param name="fileComparer">Compares a local file with a remote file (e.g. used to find differences between configuration files).</param>
        /// <param name="lastLocalFile">The configuration file on the engineering PC from a previous download (e.g in the project folder or Solnolia common folder).</param>
        public ConfigFileInfo(FileInfo localFile, IBusNode target, string remotePath, DownloadConstraint constraint, string group, FileComparer fileComparer, FileInfo lastLocalFile)
            : base(localFile, target, remotePath, constraint, group, fileComparer)
        {
            // Kept next to the base data so HasChanged can compare the new local file with the one
            // from the previous download.
            LastLocalFile = lastLocalFile;
        }

        /// <summary>
        /// Gets the configuration file on the engineering PC from a previous download (e.g in the project folder or Solnolia common folder).
        /// </summary>
        /// <value>
        /// The last local file.
        /// </value>
        public FileInfo LastLocalFile { get; private set; }

        /// <summary>
        /// Indicates change between latest local file and last local file
        /// </summary>
        /// <value>
        ///     <c>true</c> if [local file has been changed]; otherwise, <c>false</c>.
        /// </value>
        public bool HasChanged
        {
            get
            {
                // Nothing is cached, so each read runs the comparison again. Only Identical and
                // Compatible count as unchanged; every other result reports a change.
                var result = FileComparer.Compare(LocalFile, LastLocalFile, null);
                return !(result == FileCompareResult.Identical || result == FileCompareResult.Compatible);
            }
        }
    }

    /// <summary>
    /// Represents information for one parameter file which has to be downloaded.
    /// </summary>
    public class ParameterFileInfo : DownloadFileInfo
    {
        #region MetaData class

        /// <summary>
        /// MetaData class for ParameterFileInfo
        /// contains just additional information from jMobile
        /// </summary>
        public class MetaData
        {
            /// <summary>
            /// Initializes a new instance of the <see cref="MetaData" /> class.
            /// </summary>
            /// <param name="objType">Type of the object.</param>
            /// <param name="objName">Name of the object.</param>
            /// <param name="originalFile">The original file.</param>
            /// <param name="isValidFormat">if set to <c>true</c> the format is valid; otherwise - <c >false</c>.</param>
            public MetaData(string objType, string objName, string originalFile, bool isValidFormat)
            {
                // The values are stored as given. IsValidFormat is supplied by the caller and is
                // not checked here.
                ObjectType = objType;
                ObjectName = objName;
                OriginalFile = originalFile;
                IsValidFormat = isValidFormat;
            }

            /// <summary>
            /// Gets the type of the object.
            /// </summary>
            /// <value>
            /// The type of the object.
            /// </value>
            public string ObjectType { get; private set; }

            /// <summary>
            /// Gets the name of the object.
            /// </summary>
            /// <value>
            /// The name of the object.
            /// </value>
            public string ObjectName { get; private set; }

            /// <summary>
            /// Gets the original file.
            /// </summary>
            /// <value>
            /// The original file.
            /// </value>
            public string OriginalFile { get; private set; }

            /// <summary>
            /// Gets a value indicating whether this instance is valid format.
            /// </summary>
            /// <value>
            ///   <c>true</c> if this instance is valid format; otherwise, <c>false</c>.
            /// </value>
            public bool IsValidFormat { get; private set; }
        }

        #endregion

        /// <summary>
        /// Fixed at construction; MetaInfo returns this same instance, or null if null was passed.
        /// </summary>
        private readonly MetaData _metaData;

        /// <summary>
        /// Initializes a new instance of the <see cref="ParameterFileInfo"/> class.
        /// </summary>
        /// <param name="localFile">The source parameter file on the engineering PC.</param>
        /// <param name="target">The target (control) to which the file should be sent to. Also specifies the target folder on the control.</param>
        /// <param name="remotePath">Relative path of the remote file on the control (may specify an another target directory on the control).</param>
        /// <param name="constraint">The constraint to return this download file proposal.</param>
        /// <param name="group">The group determines where the download file is linked ("\Program", "\Configuration" or "\").</param>
        /// <param name="fileComparer">Compares a local file with a remote file (e.g. used to find differences between configuration files).</param>
        /// <param name="metaData">The meta data from this parameter file e.g. the object name</param>
        public ParameterFileInfo(FileInfo localFile, IBusNode target, string remotePath, DownloadConstraint constraint, string group, FileComparer fileComparer, MetaData metaData)
            : base(localFile, target, remotePath, constraint, group, fileComparer)
        {
            _metaData = metaData;
        }

        /// <summary>
        /// Gets the meta information from this parameter file e.g. the object name
        /// </summary>
        /// <value>
        /// The meta info.
        /// </value>
        public MetaData MetaInfo
        {
            get { return _metaData; }
        }
    }
}
