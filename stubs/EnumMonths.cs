// Stand-in for C2Common.EnumMonths of the maker's common library, which no registry serves.
namespace C2Common
{
	/// <summary>
	/// The months of a year
	/// </summary>
	public enum EnumMonths
	{
		January = 1
		, February
		, March
		, April
		, May
		, June
		, July
		, August
		, September
		, October
		, November
		, December
	}
}
