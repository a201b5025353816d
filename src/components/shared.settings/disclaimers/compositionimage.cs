/*
 * Pairs an image's file name with its raw bytes so an inline disclaimer image can be stored and
 * serialized as one data-contract object.
 */
using System.Runtime.Serialization;

namespace ER.Shared.Settings.Disclaimers
{
	[DataContract( Namespace = "http://www.calnelia.com" )]
	public class CompositionImage
	{
		#region private members
		byte[] m_payload;
		string m_strFileName = string.Empty;
		#endregion

		public CompositionImage()
		{
		}

		public CompositionImage( string strFileName, byte[] payload )
		{
			this.m_strFileName = strFileName;
			this.m_payload = payload;
		}

		[DataMember]
		public string FileName
		{
			get { return m_strFileName; }
			set { m_strFileName = value; }
		}

		[DataMember]
		public byte[] Payload
		{
			get { return m_payload; }
			set { m_payload = value; }
		}

		/// <summary>
		/// Shows the image by its file name alone.
		/// </summary>
		public override string ToString()
		{
			return m_strFileName;
		}
	}
}
