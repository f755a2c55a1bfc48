/*
 * Drives the project settings view model against the static per-project settings store. Each test
 * clears the store, fills configurations of the project Conveyor directly, builds a view model on
 * one configuration, and checks what it shows and what it writes back. Switching
 * SelectedConfiguration is the step that saves the edits of the old configuration and loads the
 * new one.
 */
using System.Linq;
using Solnolia.Common.ProjectSettings;
using Solnolia.Common.Workspace;
using Solnolia.Controls.ProjectSettings.ViewModel;
using Xunit;

namespace JetControls.Tests
{
    /// <summary>The project settings dialog's view model over the project-settings store.</summary>
    public class ProjectSettingsTests
    {
        /// <summary>
        /// Reads a configuration's settings straight from the store, which is how the tests check
        /// what the view model saved.
        /// </summary>
        static ConfigSettings Config(string config) => ProjectsSettings.GetConfigSettings(new ProjectConfig("Conveyor", config));

        /// <summary>A configuration as the host fills it: the dialog checks file names and the library version.</summary>
        static ConfigSettings NewConfig(string config, string outputDir)
        {
            var settings = Config(config);
            settings.GeneralSettings.OutputDirectory = outputDir;
            settings.GeneralSettings.TargetFileName = "conveyor.es3";
            settings.GeneralSettings.DataDumpFileName = "dump.da";
            settings.LibrarySettings.LibraryName = "Conveyor";
            settings.LibrarySettings.LibraryVersion = "1.0.0.0";
            return settings;
        }

        [Fact]
        public void EditsAreWrittenBackToTheSelectedConfigurationAndMarkTheProjectModified()
        {
            // The store is static, so it is cleared first; otherwise configurations from another
            // test would leak in.
            ProjectsSettings.ClearProjectSettings();
            NewConfig("Release", "out");
            NewConfig("Debug", "dbg").GeneralSettings.OsVersionCheck = true;

            var viewModel = new ProjectSettingsViewModel("Conveyor", "Debug");
            Assert.Equal("dbg", viewModel.OutputDir);
            // NoOsVersionCheck is the inverse of the stored OsVersionCheck: Debug stores true, so
            // the view model shows false.
            Assert.False(viewModel.NoOsVersionCheck);
            Assert.False(ProjectsSettings.GetProjectSettings("Conveyor").Modified);

            viewModel.OutputDir = "dbg2";
            // Setting it to true must be stored as OsVersionCheck false once the configuration is
            // saved.
            viewModel.NoOsVersionCheck = true;
            viewModel.SelectedConfiguration = "Release"; // switching saves the edits of the old configuration

            Assert.Equal("dbg2", Config("Debug").GeneralSettings.OutputDirectory);
            Assert.False(Config("Debug").GeneralSettings.OsVersionCheck);
            Assert.Equal("out", viewModel.OutputDir);
            Assert.True(ProjectsSettings.GetProjectSettings("Conveyor").Modified);
            // Only the edited project is in the store; an unknown project name gives null.
            Assert.Null(ProjectsSettings.GetProjectSettings("Other"));
        }

        [Fact]
        public void AStoredFileNameWithAnInvalidPathCharacterIsMarkedAsAnError()
        {
            ProjectsSettings.ClearProjectSettings();
            // The null character is invalid in a path, so the view model must flag this stored
            // name instead of throwing when it loads it.
            NewConfig("Debug", "dbg").GeneralSettings.DataDumpFileName = "du\0mp.da";

            var viewModel = new ProjectSettingsViewModel("Conveyor", "Debug"); // loads a stored name without throwing

            Assert.False(viewModel.AreNoErrors);
            Assert.Equal("du\0mp.da", viewModel.DataDumpFileName);
        }

        [Fact]
        public void TheAutoIncludedFilesOfAConfigurationKeepTheirFlagsAcrossSwitches()
        {
            ProjectsSettings.ClearProjectSettings();
            NewConfig("Release", "out").IncludeSettings.AutoIncludedFiles.Add(new IncludeEntry("motion.stxp", false));
            NewConfig("Debug", "dbg").IncludeSettings.AutoIncludedFiles.Add(new IncludeEntry("motion.stxp", true));

            var viewModel = new ProjectSettingsViewModel("Conveyor", "Debug");
            // Each configuration has its own entry for the same file; the check box reflects the
            // flag of whichever configuration is selected.
            Assert.True(viewModel.IncludedFilesEntries.Single().IsChecked); // as the dialog's list shows it
            viewModel.SelectedConfiguration = "Release";
            Assert.False(viewModel.IncludedFilesEntries.Single().IsChecked);
            // Switching back and forth saves each configuration in turn, and neither flag may be
            // overwritten by the other.
            viewModel.SelectedConfiguration = "Debug";

            Assert.False(Config("Release").IncludeSettings.AutoIncludedFiles.Single().Included);
            Assert.True(Config("Debug").IncludeSettings.AutoIncludedFiles.Single().Included);
        }
    }
}
