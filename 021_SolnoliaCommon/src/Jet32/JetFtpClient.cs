using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using Solnolia.Common.Properties;

namespace Solnolia.Common.Jet32
{
    using Resources = Solnolia.Common.Properties.Resources;
    internal class JetFtpClient
    {
        private readonly IPAddress _ip;
        private readonly ICredentials _credentials;
        private readonly bool _tracingEnabled = SpecialOptions.Eval.FtpDotNetLogging;

        public JetFtpClient(IPAddress ip, ICredentials credentials)
        {
            _ip = ip;
            _credentials = credentials;
        }

        public void CloseConnection()
        {
            try
            {
                var requestUri = $"ftp://{_ip}/";
                var ftp = CreateFtpWebRequest(requestUri);
                // The root listing goes out with keep-alive off, so the pooled connection of this
                // group closes after the reply; any failure is swallowed, so this can be called
                // when nothing is open.
                ftp.KeepAlive = false;
                ftp.Method = WebRequestMethods.Ftp.ListDirectory;
                using (var response = ftp.GetResponse())
                { }
            }
            catch (Exception) { }
        }

        private FtpWebRequest CreateFtpWebRequest(string requestUri)
        {
            FtpWebRequest ftp = (FtpWebRequest)WebRequest.Create(requestUri);
            ftp.Credentials = _credentials;
            ftp.KeepAlive = true;
            // Grouping by address keeps pooled connections of different devices apart and lets
            // later requests to the same device reuse the open one.
            ftp.ConnectionGroupName = "JetFtp_" + _ip;
            ftp.ServicePoint.ConnectionLimit = 2; // one for data connection one for command connection
            return ftp;
        }

        public bool RemoteDirectoryExists(string ftpDirectory)
        {
            var exists = false;

            var ftp = CreateFtpWebRequest(ftpDirectory);
            ftp.Method = WebRequestMethods.Ftp.ListDirectory;

            try
            {
                using (ftp.GetResponse())
                {
                    exists = true;
                }
            }
            catch (Exception) { }

            return exists;
        }

        public void MakeRemoteDirectories(string remoteFile)
        {
            var remoteDirectroy = Path.GetDirectoryName(remoteFile);
            // Null comes back for a root path or null input; a file directly under the root gives
            // "\" and so no parts, and nothing is created either way.
            if (remoteDirectroy == null)
            {
                return;
            }

            var node = remoteDirectroy.Replace("\\", "/");
            var parts = node.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries);

            var requestUri = $"ftp://{_ip}/";
            foreach (var part in parts)
            {
                requestUri += $"{part}/";
                if (!RemoteDirectoryExists(requestUri))
                {
                    var ftp = CreateFtpWebRequest(requestUri);
                    ftp.Method = WebRequestMethods.Ftp.MakeDirectory;
                    using (var response = (FtpWebResponse)ftp.GetResponse())
                    {
                        Trace.WriteLineIf(_tracingEnabled, $"*** FTP Create Dir '{requestUri}': {response.StatusCode}");
                    }
                }
            }
        }

        public void Download(FileInfo localFile, string remoteFile)
        {
            try
            {
                // remoteFile has to begin with "/" because it is appended straight after the
                // address.
                var requestUri = $"ftp://{_ip}{remoteFile}";
                Trace.WriteLineIf(_tracingEnabled, $"*** FTP put '{requestUri}' ...");

                MakeRemoteDirectories(remoteFile);

                var ftp = CreateFtpWebRequest(requestUri);
                ftp.Method = WebRequestMethods.Ftp.UploadFile;
                using (var reader = new StreamReader(localFile.FullName))
                {
                    // The file is read as text and re-encoded with the platform default encoding,
                    // so the bytes sent follow that encoding.
                    var bytes = System.Text.Encoding.Default.GetBytes(reader.ReadToEnd());
                    // ContentLength must be set before the request stream is opened; the transfer
                    // is completed and its status read by GetResponse after the stream is closed.
                    ftp.ContentLength = bytes.Length;
                    using (Stream s = ftp.GetRequestStream())
                    {
                        s.Write(bytes, 0, bytes.Length);
                    }
                }

                using (var response = (FtpWebResponse)ftp.GetResponse())
                {
                    Trace.WriteLineIf(_tracingEnabled, $"*** FTP put '{requestUri}'  - Status: {response.StatusDescription}");
                }
            }
            catch (Exception ex)
            {
                throw new IOException($"FTP: {Resources.ErrorMsg_ConnectionFailure}", ex);
            }
        }

        public void Upload(string remoteFile, FileInfo localFile)
        {
            try
            {
                var requestUri = $"ftp://{_ip}{remoteFile}";
                Trace.WriteLineIf(_tracingEnabled, $"*** FTP get '{requestUri}' ...");

                var ftp = CreateFtpWebRequest(requestUri);
                ftp.Method = WebRequestMethods.Ftp.DownloadFile;
                using (var response = (FtpWebResponse)ftp.GetResponse())
                {
                    using (var writer = File.Create(localFile.FullName))
                    {
                        // The response bytes are written as they came, overwriting any existing
                        // local file.
                        response.GetResponseStream().CopyTo(writer);
                    }
                    Trace.WriteLineIf(_tracingEnabled, $"*** FTP get '{requestUri}'  - Status: {response.StatusDescription}");
                }
            }
            catch (WebException wex)
            {
                // ReSharper disable once InconsistentNaming
                var ftpResponse = wex.Response as FtpWebResponse;
                // A 550 reply (file unavailable) becomes FileNotFoundException carrying the URI;
                // any other failure becomes IOException with the original exception as the inner
                // exception.
                if (ftpResponse != null && ftpResponse.StatusCode == FtpStatusCode.ActionNotTakenFileUnavailable)
                {
                    throw new FileNotFoundException(wex.Response.ResponseUri.ToString());
                }
                throw new IOException($"FTP: {Resources.ErrorMsg_ConnectionFailure}", wex);
            }
            catch (Exception ex)
            {
                throw new IOException($"FTP: {Resources.ErrorMsg_ConnectionFailure}", ex);
            }
        }

        public void Delete(string remoteFile)
        {
            try
            {
                var requestUri = $"ftp://{_ip}{remoteFile}";
                Trace.WriteLineIf(_tracingEnabled, $"*** FTP delete '{requestUri}' ...");

                // Built directly rather than through CreateFtpWebRequest, so the request is
                // outside the shared connection group and its connection closes after the reply.
                var request = (FtpWebRequest)WebRequest.Create(requestUri);
                request.Credentials = _credentials;
                request.Method = WebRequestMethods.Ftp.DeleteFile;
                request.KeepAlive = false;
                using (var response = (FtpWebResponse)request.GetResponse())
                {
                    Trace.WriteLineIf(_tracingEnabled, $"*** FTP get '{requestUri}'  - Status: {response.StatusDescription}");
                }
            }
            catch (WebException wex)
            {
                // ReSharper disable once InconsistentNaming
                var ftpResponse = wex.Response as FtpWebResponse;
                if (ftpResponse != null && ftpResponse.StatusCode == FtpStatusCode.ActionNotTakenFileUnavailable)
                {
                    throw new FileNotFoundException(wex.Response.ResponseUri.ToString());
                }
                throw new IOException($"FTP: {Resources.ErrorMsg_ConnectionFailure}", wex);
            }
            catch (Exception ex)
            {
                throw new IOException($"FTP: {Resources.ErrorMsg_ConnectionFailure}", ex);
            }
        }
    }
}
