/*
 * Pairs a name with a Filter value; both are set once in the constructor and exposed as read-only
 * properties.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Solnolia.Motion.Setup.ViewModel.McxGlobal
{
	class LoggerFilterRule : INotifyPropertyChanged
	{
		public event PropertyChangedEventHandler PropertyChanged;

		public LoggerFilterRule(string name, Filter filter)
		{
			Name = name;
			Filter = filter;
		}

		public string Name { get; }
		public Filter Filter { get; }
	}
}
