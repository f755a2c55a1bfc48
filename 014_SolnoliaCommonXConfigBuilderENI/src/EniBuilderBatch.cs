/*
 * Runs an external builder executable, found through a registry value read once in the
 * constructor, against an input file and passes each line of its console output to a
 * caller-supplied handler. GenerateEni checks its inputs and deletes the builder's cache file next
 * to the executable. It then starts the process with both output streams redirected and waits for
 * it to exit. Finally it polls the expected output file until it can be opened exclusively or 50
 * attempts have passed. Lines are sorted into trace levels by their prefix.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Solnolia.Common;

namespace Solnolia.CommonX.ConfigBuilderENI
{
    public class EniBuilderBatch
    {
        private readonly string eniBuilderExe;
        private readonly string eniBuilderRoot;

        public EniBuilderBatch()
        {
            // If the helper yields null, both fields stay null and GenerateEni reports an error
            // instead of starting a process.
            eniBuilderExe = (string) RegistryHelper.GetValue("Eval", "EniBuilderExe", null);
            if (eniBuilderExe != null)
            {
                eniBuilderRoot = Path.GetDirectoryName(eniBuilderExe);
            }
            else
            {
                eniBuilderRoot = null;
            }
        }

        /// <summary>
        /// Unlike the null check in GenerateEni, this also requires the executable to exist on
        /// disk.
        /// </summary>
        public bool IsAvailable => eniBuilderExe != null && File.Exists(eniBuilderExe);

        /// <summary>
        /// A line starting "WRN |" becomes Warning, one starting "ERR |" becomes Error, and any
        /// other line becomes Info. A null Data value marks the end of a redirected stream and is
        /// dropped.
        /// </summary>
        private void processEniBuilderMsg(string msg, Action<TraceLevel, string> msgHandler)
        {
            if (msg == null) return;

            if (msg.StartsWith("WRN |"))
            {
                msgHandler(TraceLevel.Warning, msg);
            }
            else if (msg.StartsWith("ERR |"))
            {
                msgHandler(TraceLevel.Error, msg);
            }
            else
            {
                msgHandler(TraceLevel.Info, msg);
            }
        }

        public void GenerateEni(FileInfo fiEBI, FileInfo configENI, Action<TraceLevel, string> msgHandler)
        {
            if (eniBuilderExe == null)
            {
                msgHandler(TraceLevel.Error, "EniBuilder.exe not found");
                return;
            }

            if (fiEBI == null || !File.Exists(fiEBI.FullName))
            {
                msgHandler(TraceLevel.Error, (fiEBI == null ? "EBI file" : fiEBI.FullName) + " not found");
                return;
            }

            // force rebuilding the slave data base
            var fiCache = new FileInfo(Path.Combine(eniBuilderRoot, "ESICache.xml"));
            // Deleting a file that does not exist raises no exception, so a missing cache is fine.
            fiCache.Delete();

            msgHandler(TraceLevel.Info, $"Invoking external EniBuilder.exe: {eniBuilderExe} {fiEBI.FullName}");

            var startInfo = new ProcessStartInfo();
            var procBuilder = new Process();

            startInfo.CreateNoWindow = true;
            startInfo.RedirectStandardOutput = true;
            startInfo.RedirectStandardError = true;
            startInfo.UseShellExecute = false;
            // The path is quoted so that a path containing spaces reaches the builder as a single
            // argument.
            startInfo.Arguments = "\"" + fiEBI.FullName + "\"";
            startInfo.FileName = eniBuilderExe;

            procBuilder.StartInfo = startInfo;
            // The handlers must be attached before Start and the Begin*ReadLine calls. They can
            // run on background threads, possibly at the same time for both streams.
            procBuilder.OutputDataReceived += (sender, args) => processEniBuilderMsg(args.Data, msgHandler);
            procBuilder.ErrorDataReceived += (sender, args) => processEniBuilderMsg(args.Data, msgHandler);

            procBuilder.Start();
            // Both streams are read asynchronously, so neither pipe can fill up and stall the
            // child process.
            procBuilder.BeginOutputReadLine();
            procBuilder.BeginErrorReadLine();

            // This waits with no timeout, and the exit code is not checked. Failures show up only
            // through the output lines and the existence check below.
            procBuilder.WaitForExit();

            // it seems we need some more time to gain access to the ENI file
            // Note: this might help to avoid exceptions when loading generated ENI files
            for (var i = 0; i < 50; i++)
            {
                configENI.Refresh();

                if (!IsFileLocked(configENI)) break;

                Thread.Sleep(200);
            }

            // A missing output file is only reported through the handler. No exception is thrown.
            if (!configENI.Exists)
            {
                msgHandler(TraceLevel.Error, configENI.FullName + ": file not found error.");
            }
        }

        /// <summary>
        /// Reports a lock only when opening for exclusive read-write throws IOException. A missing
        /// file counts as unlocked, so the polling loop ends at once if the builder created
        /// nothing. Other exceptions propagate.
        /// </summary>
        private static bool IsFileLocked(FileInfo file)
        {
            if (!file.Exists) return false;

            FileStream stream = null;
            try
            {
                stream = file.Open(FileMode.Open, FileAccess.ReadWrite, FileShare.None);
            }
            catch (IOException)
            {
                return true;
            }
            finally
            {
                stream?.Close();
            }

            return false;
        }
    }
}
