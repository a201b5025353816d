/*
 * HTML template text that also carries the inline images the content may refer to.
 */
using System.Runtime.Serialization;
using ER.Shared.Placeholders;

namespace ER.Shared.Settings.Disclaimers
{
	[DataContract( Namespace = "http://www.calnelia.com" )]
	public class TemplateTextHtml : TemplateText
	{
		public TemplateTextHtml()
		{
			Images = new CompositionImages();
		}

		public TemplateTextHtml( string strContent, PlaceholdersCollection placeholders, CompositionImages images )
			: base( strContent, placeholders )
		{
			Images = images;
		}

		[DataMember]
		public CompositionImages Images { get; set; }

		/// <summary>
		/// Covers only Images, because the base class's own hook handles Content and Placeholders,
		/// since each class in the hierarchy gets its own callback.
		/// </summary>
		[OnDeserialized]
		private void AfterDeserialization( StreamingContext context )
		{
			if ( Images == null )
			{
				Images = new CompositionImages();
			}
		}
	}
}
