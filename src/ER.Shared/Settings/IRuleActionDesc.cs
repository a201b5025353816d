using ER.Shared.Settings.Common;

namespace ER.Shared.Settings
{
	/// <summary>
	/// Represents contract for every action executed when rule is applied
	/// </summary>
	public interface IRuleActionDesc : IDirtyIndicatorHost
	{
		string DisplayName { get; }
		string ID { get; }
		CDescription Description { get; }

		/// <summary>
		/// Called on a copied action so that it gets a new ID.
		/// </summary>
		void SetNewIDAfterClone(string newID);
	}
}
