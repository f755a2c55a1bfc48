/*
 * Declares commands to start or stop a bus node and to diff a download file externally.
 */
using Solnolia.Common.DataTypes;
using Solnolia.Common.Hardware;

namespace Solnolia.Controls
{
    public interface ICommandHandler
    {
        void StartBusNode(IBusNode busNode);
        void StopBusNode(IBusNode busNode);

        void ExternalDiff(string cmd, DownloadFileInfo fileInfo);
    }
}
