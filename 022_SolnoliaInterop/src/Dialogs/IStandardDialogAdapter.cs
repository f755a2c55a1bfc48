using System.Runtime.InteropServices;

namespace Solnolia.Interop.Dialogs
{
	/// <summary>
	/// Dual COM interface; keep member order stable.
	/// </summary>
	[Guid("F359E68D-7130-459A-861A-2B08D7530DC4")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[ComVisible(true)]
	public interface IStandardDialogAdapter
	{
		///<summary>
		/// Show the command 'Folder Browser'.
		/// </summary>
		/// <param name="hOwner">
		/// Handle of the parent window.
		/// </param>
		/// <param name="strDefaultFolder">
		/// The folder that should be selected initially.
		/// </param>
		/// <param name="strDescription">
		/// Some descriptive text.
		/// </param>
		/// <param name="bNewFolderButton">
		/// If true the 'make new folder' button will be visible.
		/// </param>
		/// <param name="strChoosenFolder">
		/// Out parameter giving the folder path that is choosen.
		/// </param>
		/// <param name="bInvisible">
		/// If true the jma will not be opened visible.
		/// </param> 

		bool ShowFolderBrowserDialog( long hOwner, 
									  string strDefaultFolder,
									  string strDescription,
									  bool bNewFolderButton,
									  out string strChoosenFolder,
									  bool bInvisible );
	}
}
