/*
 * Exercises JetVMClient with the VM run in process, which is switched on through a per-user
 * registry value that each such test writes first and removes in finally. The in-process tests
 * init the VM in a temp folder, start and stop the interpreter, and watch the logger, IO, LED and
 * notify events. These events arrive while the test thread reads, hence the locks, and WaitFor
 * polls for conditions the VM meets only later. Other tests check that CommandLineArguments
 * round-trips through its string form and that a client takes over an abandoned single-instance
 * mutex.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Microsoft.Win32;
using Solnolia.Common;
using Solnolia.StxVM;
using Xunit;
using CommandLineArguments = Solnolia.StxVM.CommandLineArguments;

namespace StxVMProcess32.Tests
{
    public class JetVMClientTests
    {
        /// <summary>
        /// The subkey is the product root with its HKEY_CURRENT_USER\ prefix cut off, plus \STXVM.
        /// Null deletes OutOfProcess, and the false argument keeps that from throwing when the
        /// value is already absent.
        /// </summary>
        static void SetOutOfProcess(string value)
        {
            using (var key = Registry.CurrentUser.CreateSubKey(RegistryHelper.RegistryRootProduct.Substring(@"HKEY_CURRENT_USER\".Length) + @"\STXVM"))
                if (value == null) key.DeleteValue("OutOfProcess", false);
                else key.SetValue("OutOfProcess", value);
        }

        /// <summary>
        /// Polls up to 100 times at 50 ms, about five seconds, then checks once more so that a
        /// condition met during the last sleep still counts.
        /// </summary>
        static bool WaitFor(Func<bool> condition)
        {
            for (var i = 0; i < 100 && !condition(); i++) Thread.Sleep(50);
            return condition();
        }

        // false: JetStxVM (controller 38); true: the EXT VM (016 JetStxExtVM, controller 76).
        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void InProcessClientRunsTheVm(bool ext)
        {
            SetOutOfProcess("no");
            var logger = new List<string>();
            var io = new List<IOStateEventArgs>();
            var leds = new List<LedStatusEventArgs>();
            var notifies = new List<int>();
            // Both in-process tests share this folder; CreateDirectory does nothing when it
            // already exists.
            var dir = Path.Combine(Path.GetTempPath(), "stxvm-test");
            Directory.CreateDirectory(dir);

            try
            {
            using (var client = JetVMClient.Create(52000, ext, false))
            {
                // Handlers are attached before InitSolnoliaVM so that events raised during
                // start-up are recorded.
                client.LoggerEvent += (s, e) => { lock (logger) logger.Add(e.Message); };
                client.IOEvent += (s, e) => { lock (io) io.Add(e); };
                client.LedStatusEvent += (s, e) => { lock (leds) leds.Add(e); };
                client.NotifyEvent += (s, e) => { lock (notifies) notifies.Add(e.Code); };

                Assert.True(client.InitSolnoliaVM(dir, "Test"));
                Assert.False(client.InterpreterIsRunning());
                Assert.True(client.StartInterpreter());
                Assert.True(client.InterpreterIsRunning());

                // Setting input 3 should show up as output 3 set, which the IOMirror program does
                // once it runs.
                client.SetInput(3, true);
                Assert.True(WaitFor(() => { lock (io) return io.Any(e => e.IsOutput && e.No == 3 && e.Value); }));
                Assert.True(WaitFor(() => client.IsProgramRunning()));
                Assert.Equal("IOMirror", client.GetStxProgramName());
                lock (leds) Assert.Contains(leds, e => e.Led == 0 && e.Mode == 1);
                lock (notifies) Assert.Contains(-3333, notifies);
                // clock registers 2911-2917 are served to the VM
                lock (logger) Assert.Contains(logger, m => m.StartsWith("Clock: ") && !m.Contains("-1"));

                // Teardown mirrors start-up in reverse: terminate the interpreter, then deinit the
                // VM.
                Assert.True(client.TerminateInterpreter());
                Assert.False(client.InterpreterIsRunning());
                Assert.True(client.DeinitSolnoliaVM());
            }
            }
            finally
            {
                // Removing the value restores the default mode for later tests, even after a
                // failed assertion.
                SetOutOfProcess(null);
            }
        }

        /// <summary>Terminate, then start again: the VM polls again, so its notifications come again.</summary>
        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void InProcessClientPollsAgainAfterARestart(bool ext)
        {
            SetOutOfProcess("no");
            var notifies = new List<int>();
            var dir = Path.Combine(Path.GetTempPath(), "stxvm-test");
            Directory.CreateDirectory(dir);

            try
            {
            using (var client = JetVMClient.Create(52000, ext, false))
            {
                client.NotifyEvent += (s, e) => { lock (notifies) notifies.Add(e.Code); };
                Assert.True(client.InitSolnoliaVM(dir, "Test"));
                try
                {
                    Assert.True(client.StartInterpreter());
                    Assert.True(client.TerminateInterpreter());
                    // The pause lets late notifications from the first run arrive before the list
                    // is cleared, so a -3333 seen afterwards comes from the restarted VM.
                    Thread.Sleep(1000);
                    lock (notifies) notifies.Clear();

                    Assert.True(client.StartInterpreter());
                    Assert.True(WaitFor(() => { lock (notifies) return notifies.Contains(-3333); }));
                }
                finally
                {
                    // Deinit runs even when an assertion fails, so the VM is not left initialised
                    // for the next test.
                    client.DeinitSolnoliaVM();
                }
            }
            }
            finally
            {
                SetOutOfProcess(null);
            }
        }

        /// <summary>The client hands its settings to the process as a command line that the process parses back.</summary>
        [Fact]
        public void CommandLineOfTheClientParsesBackInTheProcess()
        {
            var cla = new CommandLineArguments();
            cla.Add("PipeName", "PipeJetStxVM_P1_Port52000_EXT");
            cla.Add("ParentProcess", 4711);
            cla.Add("ShowWindow", true);
            cla.Add("JetSTXEXTVM", false);

            // Splitting on spaces works here because no value contains a space.
            var parsed = CommandLineArguments.Parse(cla.ToString().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries));

            // Each default is returned only for an absent name, so every value asserted here is
            // the one that was added.
            Assert.Equal("PipeJetStxVM_P1_Port52000_EXT", parsed.GetFirstOrDefault("PipeName", "PipeJetStxVM"));
            Assert.Equal(4711, parsed.GetFirstOrDefault("ParentProcess", -1));
            Assert.True(parsed.GetFirstOrDefault("ShowWindow", false));
            Assert.False(parsed.GetFirstOrDefault("JetSTXEXTVM", true));
            Assert.False(parsed.Exists("Missing"));
            // Adding a name that already starts with a dash throws.
            Assert.Throws<ArgumentException>(() => { cla.Add("-PipeName", "X"); });
        }

        /// <summary>The owner of the single-instance mutex ended without releasing it: the next client takes it and gives it back.</summary>
        [Fact]
        public void ClientTakesAnAbandonedMutexAndReleasesIt()
        {
            SetOutOfProcess("no");
            Mutex held = null;
            // The owner thread takes the named mutex and ends without releasing it, which leaves
            // the mutex abandoned.
            var owner = new Thread(() => { held = new Mutex(false, "SolnoliaAG_STXVM"); held.WaitOne(); });
            owner.Start();
            owner.Join();
            try
            {
                JetVMClient.Create(52000, false).Dispose();

                bool free = false;
                var next = new Thread(() =>
                {
                    // A second thread gets the mutex with a zero timeout only if the client
                    // released it; an AbandonedMutexException here leaves free false.
                    using (var mutex = new Mutex(false, "SolnoliaAG_STXVM"))
                        try { if (free = mutex.WaitOne(0)) mutex.ReleaseMutex(); } catch (AbandonedMutexException) { }
                });
                next.Start();
                next.Join();
                Assert.True(free);
            }
            finally
            {
                SetOutOfProcess(null);
                // Keeps the abandoned Mutex object reachable until the test ends.
                GC.KeepAlive(held);
            }
        }
    }
}
