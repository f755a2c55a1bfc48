using System.Runtime.InteropServices;

namespace Solnolia.Interop.Options
{
	/// <summary>
	/// Dual COM interface; keep member order stable.
	/// </summary>
	[Guid("8B247EBC-19AF-4F65-BDD0-2BD673CA0693")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[ComVisible(true)]
	public interface IOptionsAdapter
	{
		/// <summary>
		/// Shows an exemplary options dialog which reads and modifies the singeton campfile entries
		/// </summary>
		void ShowOptionsDialog();
	}
}
