/*
 * Creates a new ValueTimePoint on each call, exposed through the IValueTimePointFactory interface.
 */
using System;

namespace Solnolia.Motion.Setup.View.Xpf.ViewModels.Techno.ValueTime;

class ValueTimePointFactory : IValueTimePointFactory
{
	public IValueTimePoint Create(DateTime timeStamp, double value)
	{
		return new ValueTimePoint(timeStamp, value);
	}
}
