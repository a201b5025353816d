using System.Collections.Generic;
using System.Runtime.Serialization;
using ER.Shared.Settings.Common;

namespace ER.Shared.Placeholders
{
	/// <summary>
	/// Placeholders used by a composition layout or a template text
	/// </summary>
	[CollectionDataContract(Namespace = "http://www.calnelia.com")]
	public class PlaceholdersCollection : List<IPlaceholderDesc>
	{
	}
}
