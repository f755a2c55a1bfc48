using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using JSlib;

namespace FenvoDor.Interop;

/// <summary>
/// Module collection class. Tailored to. the JSLib
/// </summary>
[ComVisible(true)]
public class ComAxesAttributes : ComCollection<ComAxesGroupMember>, IJSAxesAttributes
{
	/// <summary>
	/// Takes a snapshot of members, so later changes to the source sequence are not seen.
	/// </summary>
	public ComAxesAttributes(IEnumerable<ComAxesGroupMember> members)
		: base(members.ToList())
	{}
}
