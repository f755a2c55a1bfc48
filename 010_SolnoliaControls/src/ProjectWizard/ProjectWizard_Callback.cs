/*
 * Declares the wizard's add mode and delegates that mirror IProjectWizardCallback, including the
 * six out strings of GetNewFileTypes.
 */
namespace Solnolia.Controls.ProjectWizard
{
	public enum AddModeEnum
	{
		CreateNewWorkspace = 0,
		AddToCurrentWorkspace = 1
	}

	public delegate void OnOkDelegate();
	public delegate void OnCancelDelegate();

	public delegate void GetNewFileTypesDelegate(string strPrjName, bool bOtherFiles, out string strDocName, out string strDocTypes, out string strDocExt, out string strDocHasExt, out string strDocClsIds, out string strDocIsStx);
}
