/*
 * Group membership filter keyed by a distinguished name; it adds no members and hands the name and
 * person type to its base.
 */
using System.Runtime.Serialization;
using C2Common.AD;

namespace ER.Shared.Settings.Filters
{
	[DataContract(Namespace = "http://www.rules-schema.example")]
	public class FilterUserIsMemberOfGroup : FilterUserDistinguishedNameBased
	{
		public FilterUserIsMemberOfGroup()
		{
		}

		public FilterUserIsMemberOfGroup(CDistinguishedName dn, EnumPersonType personType)
			: base(dn, personType)
		{
		}
	}
}
