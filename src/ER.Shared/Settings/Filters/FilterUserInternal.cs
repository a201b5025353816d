/*
 * User filter for internal users that adds no members and passes the person type straight to its
 * base.
 */
using System.Runtime.Serialization;

namespace ER.Shared.Settings.Filters
{
	[DataContract(Namespace = "http://www.rules-schema.example")]
	public partial class FilterUserInternal : FilterUser
	{
		public FilterUserInternal()
		{
		}

		public FilterUserInternal(EnumPersonType personType)
			: base(personType)
		{
		}
	}
}
