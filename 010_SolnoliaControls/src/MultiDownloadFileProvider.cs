/*
 * Combines several download file providers into one. Add subscribes to each provider's
 * MessagePublished and ProgressChanged events and re-raises them from this object, keeping the
 * original sender for progress. GetConfigFileInfos concatenates every provider's entries in the
 * order the providers were added. Adding the same provider twice subscribes it twice and lists its
 * entries twice.
 */
using Solnolia.Common.DataTypes;
using System.Collections.Generic;
using System.ComponentModel;

namespace Solnolia.Controls
{
    public class MultiDownloadFileProvider : IDownloadFileProvider
    {
        private readonly List<IDownloadFileProvider> _fileProviderList;

        public event ProgressChangedEventHandler ProgressChanged;

        public event MessageEventHandler MessagePublished;

        public MultiDownloadFileProvider()
        {
            _fileProviderList = new List<IDownloadFileProvider>();
        }

        public void Add(IDownloadFileProvider fileProvider)
        {
            fileProvider.MessagePublished += OnMessagePublished;
            fileProvider.ProgressChanged += OnProgressChanged;

            _fileProviderList.Add(fileProvider);
        }

        private void OnMessagePublished(Message message)
        {
            if (MessagePublished != null)
            {
                MessagePublished(message);
            }
        }

        private void OnProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (ProgressChanged != null)
            {
                ProgressChanged(sender, e);
            }
        }

        /// <summary>
        /// Calls each provider in turn; an exception from one stops the loop, and no partial list
        /// is returned.
        /// </summary>
        public IEnumerable<DownloadFileInfo> GetConfigFileInfos()
        {
            var list = new List<DownloadFileInfo>();

            foreach (var fileProvider in _fileProviderList)
            {
                var configFileInfos = fileProvider.GetConfigFileInfos();
                list.AddRange(configFileInfos);
            }

            return list;
        }
    }
}
