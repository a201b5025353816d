// Stand-in for C2Common.AD.CDistinguishedName of the maker's common library, which no registry serves.
using System.Runtime.Serialization;

namespace C2Common.AD
{
	/// <summary>
	/// Distinguished name of an Active Directory object, e.g. "CN=John,OU=Sales,DC=corp,DC=com"
	/// </summary>
	[DataContract]
	public class CDistinguishedName
	{
		[DataMember]
		private string m_strDN = string.Empty;

		public CDistinguishedName()
		{
		}

		public CDistinguishedName(string strDN)
		{
			m_strDN = strDN;
		}

		public override string ToString()
		{
			return m_strDN;
		}
	}
}
