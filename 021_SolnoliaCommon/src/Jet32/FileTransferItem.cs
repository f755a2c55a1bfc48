/*
 * Pairs a local file with a remote path and bases equality, hashing and ordering on the ToString
 * text, so two items with the same full local path and remote string act as the same key.
 */
using System;
using System.IO;

namespace Solnolia.Common.Jet32
{
	public class FileTransferItem : IComparable<FileTransferItem>
	{
		public delegate bool CancellationPending();
		public delegate void StatusChanged(FileTransferItem item, FileTransferStatus status, long bytesTransferred, Exception ex);

		private readonly FileInfo _localFile;
		private readonly string _remoteFile;

		public FileTransferItem(FileInfo localFile, string remoteFile)
		{
			_localFile = localFile;
			_remoteFile = remoteFile;
		}

		public FileInfo LocalFile
		{
			get { return _localFile; }
		}

		public string RemoteFile
		{
			get { return _remoteFile; }
		}

		public override string ToString()
		{
			return string.Format("Local: '{0}' - Remote: '{1}'", _localFile == null ? "<null>" : _localFile.FullName, _remoteFile ?? "<null>");
		}

		public override int GetHashCode()
		{
			return ToString().GetHashCode();
		}

		public override bool Equals(object obj)
		{
			// Any object whose ToString yields the same text counts as equal, not only another
			// FileTransferItem.
			return obj != null && ToString().Equals(obj.ToString());
		}

		public int CompareTo(FileTransferItem other)
		{
			var text = ToString();
			// A null other compares as the empty string, so every item sorts after null.
			var otherText = other == null ? "" : other.ToString();

			return string.Compare(text, otherText, StringComparison.Ordinal);
		}
	}
}
