/*
 * Exercises the SecureCode main form by calling its private handlers through reflection, the way
 * the menu and the Sign button do. Each test gets its own form and a temporary EPROM file, and
 * Dispose removes both. A test opens a file, enters a serial and a password, signs, and then reads
 * the result back from the text boxes or from the file. The command-line test resets the Mono
 * program arguments so that the form's load handler opens the file, then restores them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using SecureCode;
using Solnolia.Common.Signature.CodeFile;
using Xunit;

namespace SecureCode.Tests
{
    /// <summary>The main form's open/sign handlers as the menu and the Sign button call them.</summary>
    public class SignTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test works on its own form.
        /// </summary>
        readonly MainForm _form = new MainForm();
        readonly string _file = Path.Combine(Path.GetTempPath(), "securecode-" + Guid.NewGuid().ToString("N") + ".es9");

        /// <summary>
        /// Runs after every test, so a test that never writes the file still reaches File.Delete on
        /// a path that does not exist.
        /// </summary>
        public void Dispose() { _form.Dispose(); File.Delete(_file); }

        /// <summary>
        /// Searches all nested controls; Single throws when the name matches none or several.
        /// </summary>
        T Ctl<T>(string name) where T : Control => (T)_form.Controls.Find(name, true).Single();
        /// <summary>
        /// Targets only private instance methods, and args must match their parameters, with null
        /// as the event sender.
        /// </summary>
        void Call(string method, params object[] args) => typeof(MainForm).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(_form, args);

        // EPROM file: "Vx.y", padding to byte 20, "[...]" info tag, code, 4 bytes CRC.
        void WriteEprom(string version) => File.WriteAllBytes(_file, Encoding.ASCII.GetBytes(version + new string(' ', 16) + "[project=demo]" + "CODE0123" + "\0\0\0\0"));

        void Enter(string serial, string password)
        {
            Ctl<TextBox>("SerNumTextBox").Text = serial;
            Ctl<TextBox>("PasswordTextBox").Text = password;
        }

        [Fact]
        public void SignsAndSavesTheOpenedFile()
        {
            WriteEprom("V2.3");
            // The open step must come first, because signing then works on the loaded file instead
            // of on the serial alone.
            Call("OpenFile", _file);
            Enter("12345678901234", "secret");
            Assert.True(Ctl<Button>("SignButton").Enabled);
            Call("SignCodeFileButtonClick", null, EventArgs.Empty);

            string signature = Ctl<TextBox>("SecureCodeTextBox").Text;
            Assert.NotEqual("", signature);
            var saved = new CodeFile(_file);
            // After signing, the saved file reads back as version 24 and carries the signature
            // shown in the text box.
            Assert.Equal(24, saved.Version);
            Assert.Equal(signature, saved.Signature);
        }

        [Fact]
        public void TraceShowsEachLineBreakOnce()
        {
            WriteEprom("V2.3");
            Call("OpenFile", _file);
            // Walks the control tree depth-first, since the trace box can sit at any depth.
            IEnumerable<Control> All(Control c) => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));
            var trace = All(_form).OfType<TextBox>().Single(t => t.GetType().Name == "TraceTextBox");
            // The trace text appears later, so this loop pumps messages for up to 100 rounds of 20
            // ms, about two seconds.
            for (int i = 0; i < 100 && trace.Text == ""; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(20); }
            // The text ends with exactly one CR LF after the loaded message.
            Assert.EndsWith("' loaded.\r\n", trace.Text);
        }

        [Fact]
        public void WithoutFileSignsTheSerialAlone()
        {
            Enter("12345678901234", "secret");
            Call("SignCodeFileButtonClick", null, EventArgs.Empty);
            // With no file open, the result equals a Signature built with zeros around the serial
            // and encrypted with the password.
            Assert.Equal(new Signature(0, "12345678901234", 0).Encrypt("secret"), Ctl<TextBox>("SecureCodeTextBox").Text);
        }

        [Fact]
        public void FileBelowVersion23IsLeftUnsigned()
        {
            WriteEprom("V2.2");
            // The bytes are compared before and after, so any write to the V2.2 file fails the
            // test.
            var before = File.ReadAllBytes(_file);
            Call("OpenFile", _file);
            Enter("12345678901234", "secret");
            Call("SignCodeFileButtonClick", null, EventArgs.Empty);
            Assert.Equal(before, File.ReadAllBytes(_file));
        }

        // Mono keeps the program's arguments that Environment.GetCommandLineArgs returns; this sets them as a start would.
        [System.Runtime.InteropServices.DllImport("__Internal")] static extern int mono_runtime_set_main_args(int argc, string[] argv);

        [Fact]
        public void FileGivenAsFirstArgumentIsOpenedLikeFromTheMenu()
        {
            WriteEprom("V2.3");
            Call("OpenFile", _file);
            Enter("12345678901234", "secret");
            Call("SignCodeFileButtonClick", null, EventArgs.Empty);
            string signature = Ctl<TextBox>("SecureCodeTextBox").Text;
            // Closing first means the load handler must open the file again by itself.
            Call("FileCloseMenuClick", null, EventArgs.Empty);

            var args = Environment.GetCommandLineArgs();
            // argv gets the program path and the file, the same two arguments a start with a file
            // would pass.
            mono_runtime_set_main_args(2, new[] { args[0], _file });
            try { Call("OnFormLoading", null, EventArgs.Empty); }
            finally { mono_runtime_set_main_args(args.Length, args); }

            // A ToolStripStatusLabel is not a Control and is not found by Controls.Find, so it is
            // read from the form's field.
            var status = (ToolStripStatusLabel)typeof(MainForm).GetField("ActionStatusLabel", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(_form);
            Assert.Equal(new CodeFile(_file).FileName, status.Text);
            Assert.True(Ctl<CheckBox>("ProjectCheckBox").Enabled);
            // Reopening shows the signature stored in the file during the earlier signing.
            Assert.Equal(signature, Ctl<TextBox>("SecureCodeTextBox").Text);
        }

        [Fact]
        public void DecryptReturnsTheWholeContent()
        {
            var aes = new Aes256("secret");
            // 128 bytes with values 0 to 127 make a round trip where any lost or changed byte
            // shows.
            var plain = Enumerable.Range(0, 128).Select(i => (byte)i).ToArray();
            Assert.Equal(plain, aes.Decrypt(aes.Encrypt(plain, "secret"), "secret"));
        }

        [Fact]
        public void SignButtonNeedsFourteenDigitsAndAPassword()
        {
            // Sign stays disabled with an empty password or 13 digits, and is enabled only with 14
            // digits and a password.
            Enter("12345678901234", "");
            Assert.False(Ctl<Button>("SignButton").Enabled);
            Enter("1234567890123", "secret");
            Assert.False(Ctl<Button>("SignButton").Enabled);
            Enter("12345678901234", "secret");
            Assert.True(Ctl<Button>("SignButton").Enabled);
        }
    }
}
