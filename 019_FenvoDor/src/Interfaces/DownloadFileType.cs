namespace FenvoDor.Interfaces
{
    /// <summary>
    /// The file sets the host asks IHardwareManagerClient.DownloadFiles for (its fileType argument).
    /// </summary>
    public enum DownloadFileType
    {
        downloadFileTypeConfig = 0,
        downloadFileTypeResource = 1,
        downloadFileTypeOPCUASettings = 2
    }
}
