/*
 * Declares a copy-result enum and a provider interface that yields download file descriptions and
 * reports progress and messages through two events.
 */
using System.Windows;
using System.ComponentModel;
using System.Windows.Markup;
using System.Windows.Controls;

namespace Solnolia.Controls
{
    public enum CopyState
    {
        /// <summary>
        /// Unknown is 0, so it is the value of any CopyState field that was never assigned.
        /// </summary>
        Unknown = 0,
        Success = 1,
        Failure = 2,
        Skipped = 3
    }

    public interface IDownloadFileProvider
    {
        event ProgressChangedEventHandler ProgressChanged;
        event MessageEventHandler MessagePublished;

        System.Collections.Generic.IEnumerable<Solnolia.Common.DataTypes.DownloadFileInfo> GetConfigFileInfos();
    }
}
