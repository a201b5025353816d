/*
 * Filter naming an AD user by distinguished name; it adds no members and hands the name and person
 * type to its base.
 */
using System.Runtime.Serialization;
using C2Common.AD;

namespace ER.Shared.Settings.Filters
{
	[DataContract(Namespace = "http://www.rules-schema.example")]
	public partial class FilterUserIsAdUser : FilterUserDistinguishedNameBased
	{
		public FilterUserIsAdUser()
		{
		}

		public FilterUserIsAdUser(CDistinguishedName dn, EnumPersonType personType)
			: base(dn, personType)
		{
		}
	}
}
