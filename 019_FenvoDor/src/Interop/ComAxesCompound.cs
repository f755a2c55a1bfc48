using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using JSlib;

namespace FenvoDor.Interop;

/// <summary>
/// Module collection class. Tailored to. the JSLib
/// </summary>
[ComVisible(true)]
public class ComAxesCompound : ComCollection<ComAxis>, IJSAxesCompound
{
	/// <summary>
	/// Takes a snapshot of members. The order of the axes follows the group's member order.
	/// </summary>
	public ComAxesCompound(IEnumerable<ComAxis> members)
		: base(members.ToList())
	{}
}
