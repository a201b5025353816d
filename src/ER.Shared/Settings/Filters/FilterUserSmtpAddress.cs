/*
 * User filter holding a list of SMTP addresses and a main-address-only flag that defaults to true;
 * the parameterless constructor leaves the list empty.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace ER.Shared.Settings.Filters
{
	[DataContract(Namespace = "http://www.rules-schema.example")]
	public class FilterUserSmtpAddress : FilterUser
	{
		private string[] m_addresses = new string[] { };
		protected bool m_bUseMainAddressOnly = true;

		public FilterUserSmtpAddress()
		{
		}

		public FilterUserSmtpAddress(string strAddress, bool bUseMainAddressOnly, EnumPersonType personType)
			: base(personType)
		{
			m_addresses = new[] { strAddress };
			m_bUseMainAddressOnly = bUseMainAddressOnly;
		}

		/// <summary>
		/// Copies the sequence with ToArray, so later changes to the source do not reach this
		/// filter; a null sequence throws ArgumentNullException.
		/// </summary>
		public FilterUserSmtpAddress(IEnumerable<string> addresses, bool bUseMainAddressOnly, EnumPersonType personType)
			: base(personType)
		{
			m_addresses = addresses.ToArray();
			m_bUseMainAddressOnly = bUseMainAddressOnly;
		}

		[DataMember]
		public string[] Addresses
		{
			get { return m_addresses; }
			set { m_addresses = value; }
		}

		[DataMember]
		public bool UseMainAddressOnly
		{
			get { return m_bUseMainAddressOnly; }
			set { m_bUseMainAddressOnly = value; }
		}
	}
}
