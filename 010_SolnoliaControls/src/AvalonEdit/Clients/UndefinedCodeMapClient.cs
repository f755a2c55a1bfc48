/*
 * Forwards each COM call for adding, clearing and finding undefined code ranges to the single
 * UndefinedCodeMap it creates, so COM callers and UndefinedCodeMapInstance share one map.
 */
namespace Solnolia.Controls.AvalonEdit.Clients;


using global::System.Runtime.InteropServices;


using Interfaces;

using Views;


[Guid("1C647973-B73F-4844-9D1F-B8032D3491DC"), ClassInterface(ClassInterfaceType.None), ComVisible(true)]
public class UndefinedCodeMapClient : IUndefinedCodeMapClient
{


	/// <summary>
	/// Column defaults of -1 pass to the map unchanged.
	/// </summary>
	public void AddUndefinedCodeRange(string strFile, int nStartLine, int nEndLine, int nStartCol = -1, int nEndCol = -1) =>
		UndefinedCodeMapInstance.AddUndefinedCodeRange(strFile, nStartLine, nEndLine, nStartCol, nEndCol);

	public void Clear(string strFileName = null) => UndefinedCodeMapInstance.Clear(strFileName);

	public SourceRange FindUndefinedCode(string strFile, int nLine, int nCol = -1) =>
		UndefinedCodeMapInstance.FindUndefinedCode(strFile, nLine, nCol);

	public UndefinedCodeMap UndefinedCodeMapInstance { get; } = new();

}
