// Stand-in for C2Common.AD.ADPropertyCompareCriterion of the maker's common library, which no registry serves.
using System.Runtime.Serialization;

namespace C2Common.AD
{
	/// <summary>
	/// Criterion comparing an Active Directory property; ER.Shared.Settings only creates and saves it
	/// </summary>
	[DataContract]
	public class ADPropertyCompareCriterion
	{
	}
}
