/*
 * Event data that carries a single flag saying whether something is alive.
 */
namespace Solnolia.StxVM
{
	using System;

	public class AliveStateEventArgs : EventArgs
	{
		public AliveStateEventArgs(bool isAlive)
		{
			IsAlive = isAlive;
		}

		public bool IsAlive { get; private set; }
	}
}
