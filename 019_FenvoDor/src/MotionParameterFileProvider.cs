/*
 * Collects the motion parameter files for the given hardware configuration from a local root
 * directory and returns them as the files to download. If the global parameter-file format check
 * is on and a message handler is attached, each file whose meta info reports an invalid format
 * first triggers an error message.
 */
using Solnolia.Common.Hardware;
using Solnolia.Common.DataTypes;
using static Solnolia.Common.SpecialOptions;
using Solnolia.Motion.Setup.Model;
using Solnolia.Controls;
using System.IO;
using System.Linq;
using System.Collections.Generic;
using System.ComponentModel;
using IHardwareConfiguration = Solnolia.Common.Hardware.IHardwareConfiguration;

namespace FenvoDor
{
    public class MotionParameterFileProvider : IDownloadFileProvider
    {
        public event ProgressChangedEventHandler? ProgressChanged;
        public event MessageEventHandler? MessagePublished;

        private readonly DirectoryInfo _localRootDir;
        private readonly IHardwareConfiguration _hardwareConfig;

        // -----------------------------------------------
        // --- Public functions
        // -----------------------------------------------
        public MotionParameterFileProvider(DirectoryInfo localRootDir, IHardwareConfiguration hardwareConfig)
        {
            _localRootDir = localRootDir;
            _hardwareConfig = hardwareConfig;
        }

        public IEnumerable<DownloadFileInfo> GetConfigFileInfos()
        {
            // ToList enumerates the source once, so the check loop and the caller both work on the
            // same list.
            var paramFileInfos = MotionParameterFile.GetParameterFiles(_localRootDir, _hardwareConfig).ToList();

            // With no handler attached, the check is skipped. The files are returned either way,
            // so invalid files are reported but not removed.
            if (CompareAndDownload.CheckParameterFileFormat && MessagePublished is not null)
            {
                foreach (var fileInfo in paramFileInfos)
                {
                    // A file with no meta info is not reported.
                    if (fileInfo.MetaInfo is not null && !fileInfo.MetaInfo.IsValidFormat)
                    {
                        var msg = $"Parameter file '{fileInfo.LocalFile.Name}': invalid format.";
                        MessagePublished(new Message(MessageType.Error, msg));
                    }
                }
            }

            return paramFileInfos;
        }
    }
}
