using System.Collections.Generic;

namespace Solnolia.Common.Hardware
{
	/// <summary>
	/// Downward reference to a bus master. Implemented by <see cref="Controller"/> and <see cref="ModuleExtension"/>.
	/// </summary>
	public interface IBusMasterHost
	{
		/// <summary>
		/// Masters hosted by a controller or an extension module.
		/// </summary>
		IEnumerable<IBusMaster> BusMasters { get; }
	}
}
