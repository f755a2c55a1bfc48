/*
 * Exposes a mutable list of motion messages through one getter.
 */
using System.Collections.Generic;

namespace Solnolia.Motion.Data
{
	public interface IMessageProvider
	{
		List<MotionMessage> Messages { get; }
	}
}
