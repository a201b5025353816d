/*
 * Rule contract grouping activation, naming, condition and exception filters, actions, processing
 * options, a schedule and a content hash; ID is the only property without a setter.
 */
using ER.Shared.Settings.Filters;
using ER.Shared.Settings.Scheduler;

namespace ER.Shared.Settings
{
	/// <summary>
	/// Represents base contract for rule container
	/// </summary>
	public interface IRule
	{
		bool Active { get; set; }
		string Name { get; set; }
		string ID { get; }
		string Description { get; set; }
		
		FilterCollection Conditions { get; set; }
		FilterCollection Exceptions { get; set; }
		CRuleActionsContainer Actions { get; set; }
		RuleProcessingOptions ProcessingOptions { get; set; }
		CScheduleDesc Schedule { get; set; }

		string ContentHash { get; set; }
	}
}
