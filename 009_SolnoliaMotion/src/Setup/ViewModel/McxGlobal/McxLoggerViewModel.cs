/*
 * Extends the base logger view model with an observable list of filter rules that callers add one
 * at a time or clear entirely; the limit, defaulting to 500, goes to the base constructor.
 */
using Solnolia.Controls.Logger;
using System.Collections.ObjectModel;

namespace Solnolia.Motion.Setup.ViewModel.McxGlobal
{
	class McxLoggerViewModel : LoggerViewModel
	{
		private readonly ObservableCollection<LoggerFilterRule> filterRules = new ObservableCollection<LoggerFilterRule>();

		public McxLoggerViewModel(int limit = 500) : base(limit)
		{
		}

		public ObservableCollection<LoggerFilterRule> FilterRules => filterRules;

		public void AddFilterRule(LoggerFilterRule filterRule)
		{
			filterRules.Add(filterRule);
		}

		public void ClearFilterRules()
		{
			filterRules.Clear();
		}

	}
}
