/*
 * Connects the parameter-file commands to the desktop UI. File choices come from WinForms open and
 * save dialogs, and messages are shown in WPF message boxes. Callers use the shared Instance and
 * get back a chosen path, null on cancel, or a yes/no answer as a bool.
 */
using System.IO;
using System.Windows.Forms;
using Solnolia.Motion.Properties;
using Solnolia.Motion.Setup.ViewModel;
using MessageBox = System.Windows.MessageBox;
using MessageBoxResult = System.Windows.MessageBoxResult;
using MessageBoxButton = System.Windows.MessageBoxButton;
using MessageBoxImage = System.Windows.MessageBoxImage;

namespace Solnolia.Motion.Setup.View.Wpf
{
    class McxLoadSaveHandler : McxParameterFileCommands.ILoadSaveInteraction
    {
        static private string DEFAULT_TITLE = "Motion Setup";
        /// <summary>
        /// Dialog filter in the pipe-separated description|pattern form, with two entries:
        /// localized INI files (*.ini) and all files (*.*). It is built once when the type is
        /// initialized, so the resource strings are read only at that point.
        /// </summary>
        private static readonly string IniFileFilter = MotionResources.Strings.GetString(72001) + " (.ini)|*.ini|" + Properties.Resources.FileFilter_AllFiles + "|*.*";
        public static readonly McxLoadSaveHandler Instance = new McxLoadSaveHandler();

        /// <summary>
        /// Shows an open dialog that starts in the directory of fileName. Returns null when the
        /// user cancels, otherwise the full path the dialog reports.
        /// </summary>
        public string GetSourceFile(string fileName)
        {
            var openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = IniFileFilter;
            openFileDialog.Title = MotionResources.Strings.GetString(72000);

            openFileDialog.InitialDirectory = Path.GetDirectoryName(fileName);
            // The name is preselected only when that file exists. For a missing file the dialog
            // opens in its folder with an empty name box.
            if (File.Exists(fileName))
            {
                openFileDialog.FileName = Path.GetFileName(fileName);
            }

            return openFileDialog.ShowDialog() == DialogResult.Cancel ? null : openFileDialog.FileName;
        }

        public string GetTargetFile(string fileName)
        {
            var saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = IniFileFilter;
            saveFileDialog.Title = MotionResources.Strings.GetString(72007);

            saveFileDialog.InitialDirectory = Path.GetDirectoryName(fileName);
            // Unlike GetSourceFile, the name is preselected whether or not the file exists, so a
            // new file can be saved under the suggested name.
            saveFileDialog.FileName = Path.GetFileName(fileName);

            return saveFileDialog.ShowDialog() == DialogResult.Cancel ? null : saveFileDialog.FileName;
        }

        /// <summary>
        /// Shows the message with only an OK button, and the type picks the icon: Exclamation maps
        /// to Warning and Critical maps to Error. A type outside the four cases shows nothing.
        /// </summary>
        public void Confirm(McxParameterFileCommands.MessageType type, string message)
        {
            switch (type)
            {
                case McxParameterFileCommands.MessageType.Information:
                    MessageBox.Show(message, DEFAULT_TITLE, MessageBoxButton.OK, MessageBoxImage.Information);
                    break;

                case McxParameterFileCommands.MessageType.Question:
                    MessageBox.Show(message, DEFAULT_TITLE, MessageBoxButton.OK, MessageBoxImage.Question);
                    break;

                case McxParameterFileCommands.MessageType.Exclamation:
                    MessageBox.Show(message, DEFAULT_TITLE, MessageBoxButton.OK, MessageBoxImage.Warning);
                    break;

                case McxParameterFileCommands.MessageType.Critical:
                    MessageBox.Show(message, DEFAULT_TITLE, MessageBoxButton.OK, MessageBoxImage.Error);
                    break;

                default:
                    break;
            }
        }

        public bool Proceed(McxParameterFileCommands.MessageType type, string message)
        {
            // Starts as No, so a type outside the four cases returns false without showing any
            // box.
            var result = MessageBoxResult.No;

            switch (type)
            {
                case McxParameterFileCommands.MessageType.Information:
                    result = MessageBox.Show(message, DEFAULT_TITLE, MessageBoxButton.YesNo, MessageBoxImage.Information);
                    break;

                case McxParameterFileCommands.MessageType.Question:
                    result = MessageBox.Show(message, DEFAULT_TITLE, MessageBoxButton.YesNo, MessageBoxImage.Question);
                    break;

                case McxParameterFileCommands.MessageType.Exclamation:
                    result = MessageBox.Show(message, DEFAULT_TITLE, MessageBoxButton.YesNo, MessageBoxImage.Warning);
                    break;

                case McxParameterFileCommands.MessageType.Critical:
                    result = MessageBox.Show(message, DEFAULT_TITLE, MessageBoxButton.YesNo, MessageBoxImage.Error);
                    break;

                default:
                    break;
            }

            // Only a Yes answer yields true.
            return result == MessageBoxResult.Yes;
        }
    }
}
