using System;
using System.Net;
using System.Runtime.InteropServices;
using Solnolia.Common.Jet32;
using Solnolia.Common.Hardware;

using Solnolia.Common.Services;
using Solnolia.Common.Services.Interfaces;
using Solnolia.Common.Signature.CodeFile;
using Solnolia.Common.Workspace;

namespace Solnolia.Interop.Hardware
{
    [ComVisible(true)]
    [Guid("E77F050B-7B6D-436A-BC46-951F35C0CB81")]
    [ClassInterface(ClassInterfaceType.None)]
    public class HardwareAdapter : IHardwareAdapter
    {
        /// <summary>
        /// Whether the name is allowed for a file on the controller's file system.
        /// </summary>
        public bool IsValidFileSystemFileName(int nPcomId, string strFileName)
        {
            return Jet32Adapter.Get(new JetConnectionParam.Ethernet(nPcomId, IPAddress.Loopback)).FileSystem.IsValidFileName(strFileName);
        }

        /// <summary>
        /// The controller's business sector from the hardware catalogue (Sector); unknown types leave sector unchanged.
        /// </summary>
        public void GetBusinessSectorByControllerType(int nPcomId, ref int sector)
        {
            ServiceInitializer.CreateServices();
            var controller = ServiceProvider.Get<IHardwareService>().HardwareData.GetControllerByPcomID(nPcomId, false);
            if (controller == null)
                return;
            sector = (int)(controller.IsMobileController ? Sector.Mobile : controller.IsIndustrialController ? Sector.Industrial : Sector.Unknown);
        }

        public void ResetActiveConfigController(IntPtr hwmClient)
        {
            // TODO: no member of FenvoDor's HardwareManagerClient (019) resets the active configuration's
            // controller under this or another name, and whether a controller reset or the client forgetting
            // that controller is meant is not settled by any file.
        }

        /// <summary>
        /// The active project's hardware configuration changed: the project service tells its listeners.
        /// </summary>
        public void OnHwConfigChanged(string project, string configuration)
        {
            ProjectService.ActiveProjectConfig = new ProjectConfig(project, configuration);
        }

        public bool GenerateSignatureInCodeFile(string strEpromFile, string strSignature, out string errorMessage)
        {
            return new SignCodeFile().GenerateSignatureInCodeFile(strEpromFile, strSignature, out errorMessage);
        }
    }
}
