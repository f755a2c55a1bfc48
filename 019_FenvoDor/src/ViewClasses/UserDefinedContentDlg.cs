namespace FenvoDor.ViewClasses
{
    /// <summary>
    /// Edits the value of one row of the user-defined setup page (UserDefinedSetupPage): the same dialog as
    /// SetupContentDlg for a register or variable of the given symbol type, without register values.
    /// </summary>
    public class UserDefinedContentDlg : SetupContentDlg
    {
        public void SetContent(string content, string symbolType, string register)
        {
            SetContent(content, symbolType, register, null);
        }
    }
}
