/*
 * Converts a MotionStop command for an MC axis, logs it in a started session and checks the log
 * file's text after Stop. Stop clears LogFile and ends the session, so any later Log call throws
 * InvalidOperationException.
 */
using System;
using System.IO;
using Solnolia.Motion.Programming.Conversion;
using Xunit;

namespace ZenriLix.Tests
{
    /// <summary>Command logger: a session writes each converted command with its source place.</summary>
    public class LoggerTests
    {
        [Fact]
        public void SessionLogsEachCommandWithItsCode()
        {
            var config = ConverterTests.Config(("Axis1", "MC-JM204"));
            var wizard = ConverterTests.Wizard("MotionStop", "Axis1", "MC-JM204", ("Function", "0"));
            var code = new MotionCommandConverter().Convert(config, wizard);
            var logger = new MotionCommandLogger();
            Assert.False(logger.IsEnabled);

            logger.Start("LogProject", config, "5.3");
            var file = logger.LogFile;
            // Deleted after Start so the file holds only this run's entry; the path is kept in a
            // local because LogFile is null after Stop.
            File.Delete(file);
            logger.Log("main.st", 42, config, wizard, code);
            logger.Stop();

            var text = File.ReadAllText(file);
            Assert.Contains("main.st(42): MotionStop Axis1 (MC-JM204)", text);
            Assert.Contains(code.TrimEnd('\n'), text);
            Assert.Contains("stop", text);
            Assert.Null(logger.LogFile);
            Assert.Throws<InvalidOperationException>(() => logger.Log("main.st", 1, config, wizard, code));
        }
    }
}
