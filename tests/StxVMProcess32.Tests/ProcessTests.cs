/*
 * Launches StxVMProcess32.exe as a child process and reads its trace lines from stdout. The tests
 * check which pipe it serves, that it ends when its parent process ends, and that a bad command
 * line falls back to the default pipe.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Xunit;

namespace StxVMProcess32.Tests
{
    /// <summary>The VM process itself (needs a display: run under xvfb-run -a).</summary>
    public class ProcessTests
    {
        static readonly string Exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "StxVMProcess32.exe");

        /// <summary>Starts the exe with its trace on stdout and waits until the service is open.</summary>
        static Process StartVm(string args, List<string> lines)
        {
            var info = new ProcessStartInfo(Exe, args) { UseShellExecute = false, RedirectStandardOutput = true };
            // Sends the Mono trace to standard output, where the handler below collects it.
            info.EnvironmentVariables["MONO_TRACE_LISTENER"] = "Console.Out";
            var process = Process.Start(info);
            // The handler is attached before BeginOutputReadLine; a null Data marks the end of the
            // stream and is skipped.
            process.OutputDataReceived += (s, e) => { if (e.Data != null) lock (lines) lines.Add(e.Data); };
            process.BeginOutputReadLine();
            // Waits up to 200 × 50 ms, about ten seconds, and returns either way, so callers
            // assert the line themselves.
            for (var i = 0; i < 200 && !lines.Contains("Service JetStxVM: up and running"); i++) Thread.Sleep(50);
            return process;
        }

        [Fact]
        public void ServesThePipeAndEndsWithItsParent()
        {
            // A separate sleep process is the parent, so the test can kill it without ending
            // itself.
            var parent = Process.Start(new ProcessStartInfo("sleep", "60") { UseShellExecute = false });
            var lines = new List<string>();
            // The current process id makes the pipe name unique per test run.
            var pipe = "StxVMTest" + Process.GetCurrentProcess().Id;
            var vm = StartVm($"-PipeName {pipe} -ShowWindow False -ParentProcess {parent.Id}", lines);
            try
            {
                lock (lines) Assert.Contains("Service JetStxVM: up and running", lines);
                lock (lines) Assert.Contains($"Service JetStxVM: starting using pipe {pipe}", lines);
                Assert.False(vm.HasExited);

                parent.Kill();
                Assert.True(vm.WaitForExit(15000));
            }
            finally
            {
                if (!vm.HasExited) vm.Kill();
            }
        }

        [Fact]
        public void BadCommandLineFallsBackToTheDefaultPipe()
        {
            var lines = new List<string>();
            // PipeName lacks its leading dash, so the process is expected to ignore the arguments
            // and use PipeJetStxVM.
            var vm = StartVm("PipeName X -ShowWindow False", lines);
            try
            {
                lock (lines) Assert.Contains("Service JetStxVM: starting using pipe PipeJetStxVM", lines);
                lock (lines) Assert.Contains("Service JetStxVM: up and running", lines);
            }
            finally
            {
                vm.Kill();
                vm.WaitForExit(5000);
            }
        }
    }
}
