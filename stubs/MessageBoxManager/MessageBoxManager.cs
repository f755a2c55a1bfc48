// Stand-in for MessageBoxManager (outside code, not served): the members 010 (OS update, licence
// manager) and 019 (hardware manager) call. The real helper hooks the Windows message box to put
// these labels on its buttons; here the labels are only kept, and MessageBox.Show
// shows its standard buttons.
namespace System.Windows.Forms
{
    public static class MessageBoxManager
    {
        public static string OK = "&OK";
        public static string Cancel = "Cancel";
        public static int ButtonWidth = 75;

        /// <summary>Does nothing here: the labels are kept, and the message boxes keep their standard buttons.</summary>
        public static void Register()
        {
        }

        /// <summary>Does nothing here: the message boxes always show their standard buttons.</summary>
        public static void Unregister()
        {
        }
    }
}
