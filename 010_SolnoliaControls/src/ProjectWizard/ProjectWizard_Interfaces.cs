/*
 * Declares COM-visible dual interfaces for a project wizard. The client interface is initialized
 * with a raw pointer and shown with a parent window handle, a mode and a position. It accepts
 * string and int parameters keyed by name, which can be read back or cleared, and is then ended.
 * The callback interface receives OK and Cancel and supplies file-type data for a project.
 */
using System;
using System.Runtime.InteropServices;

namespace Solnolia.Controls.ProjectWizard
{
	// ==================================================================
	// only GUIDs - MIDL generates different GUIDs on different machines!

	// ------------------------------------------------------------------
	[ComVisible(true),
	Guid("B90453B3-E2C9-4C03-BD6B-9FA7A4FACDFC"),
	InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IProjectWizardCallback
	{
		void OnOk();
		void OnCancel();

		/// <summary>
		/// All six results come back as out strings, which COM callers receive as pointers to
		/// BSTRs.
		/// </summary>
		void GetNewFileTypes(string strPrjName, bool bOtherFiles, out string strDocName, out string strDocTypes, out string strDocExt, out string strDocHasExt, out string strDocClsIds, out string strDocIsStx);
	};

	// ------------------------------------------------------------------
	[ComVisible(true),
	Guid("BFEFE0C1-ACF1-4870-BFB2-92FCA65B3D27"),
	InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IProjectWizardClient
	{
		void InitProjectWizard(IntPtr unknown);
		void EndProjectWizard();
		void ShowProjectWizardDialog(IntPtr parentHWND, int nMode, int xPos, int yPos);
		/// <summary>
		/// Values are set and read by string key, with separate calls for strings and ints;
		/// ClearParameters empties both kinds at once.
		/// </summary>
		void AddStringParameter(string strKey, string strValue);
		void AddIntParameter(string strKey, int nValue);
		string GetStringParameter(string strKey);
		int GetIntParameter(string strKey);
		void ClearParameters();
		void CreateDummyWPFWindow();
	};

} // namespace Solnolia.Controls.ProjectWizard
