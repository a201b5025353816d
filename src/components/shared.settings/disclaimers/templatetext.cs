/*
 * A piece of template content with its placeholders, with both members kept non-null after
 * construction and after data-contract deserialization.
 */
using System.Runtime.Serialization;
using ER.Shared.Placeholders;

namespace ER.Shared.Settings.Disclaimers
{
	[DataContract( Namespace = "http://www.calnelia.com" )]
	public class TemplateText
	{
		public TemplateText()
		{
            this.Content = string.Empty;
			this.Placeholders = new PlaceholdersCollection();
		}

		public TemplateText( string strContent, PlaceholdersCollection placeholders )
		{
			this.Content = strContent;
			this.Placeholders = placeholders;
		}

		[DataMember]
		public string Content { get; set; }

		[DataMember]
		public PlaceholdersCollection Placeholders { get; set; }

		/// <summary>
		/// A data-contract deserializer skips constructors, so members absent from the data would
		/// be null, and this hook fills in empty defaults.
		/// </summary>
		[OnDeserialized]
		private void AfterDeserialization( StreamingContext context )
		{
			if ( Placeholders == null )
			{
				Placeholders = new PlaceholdersCollection();
			}

			if ( Content == null )
			{
				Content = string.Empty;
			}
		}
	}
}
