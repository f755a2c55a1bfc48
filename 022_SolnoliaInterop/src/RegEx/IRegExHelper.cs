/*
 * COM contract that checks a regular expression and matches or replaces with it. CheckExpression
 * returns error text through an out string, and the replaced line comes out as strNewLine, ahead
 * of the trailing case flag.
 */
using System.Runtime.InteropServices;

namespace Solnolia.Interop.RegEx
{
	[Guid("16782FAC-37D9-4EA2-A338-BBC7C73B2FF8")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[ComVisible(true)]
	public interface IRegExHelper
	{	
		bool CheckExpression(string strRegEx, out string strError);

		string MatchExpression(string strRegEx, string strText, bool bIgnoreCase);

		string MatchReplaceExpression(string strRegEx, string strReplace, string strText, out string strNewLine, bool bIgnoreCase);
	}
}
