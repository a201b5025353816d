/*
 * Holds the HTML form of a disclaimer layout: four sections placed around the original message,
 * settings for the original message itself, the inline images the HTML can refer to, and its
 * placeholders. Each part starts as a default object, so a layout built with the constructor is
 * complete, and the properties expose and replace these objects as data members.
 */
using System.Xml.Serialization;
using System.Runtime.Serialization;
using ER.Shared.Placeholders;

namespace ER.Shared.Settings.Disclaimers
{
    [DataContract( Namespace = "http://www.calnelia.com" )]
    public class CompositionLayoutHtml
    {
        #region private properties
        /// <summary>
        /// Left, Right and Top start hidden because their default constructors set Visible to
        /// false, while Bottom stays visible.
        /// </summary>
        private CompositionSectionLeft m_sectionLeft = new CompositionSectionLeft();
        private CompositionSectionTop m_sectionTop = new CompositionSectionTop();
        private CompositionSectionRight m_sectionRight = new CompositionSectionRight();
        private CompositionSectionBottom m_sectionBottom = new CompositionSectionBottom();
        private CompositionSectionOriginalMessage m_sectionOriginalMessage = new CompositionSectionOriginalMessage();
        private CompositionImages m_images = new CompositionImages();
        private PlaceholdersCollection m_placeholders = new PlaceholdersCollection();
        #endregion

        #region Constructors
        public CompositionLayoutHtml()
        {
        }
        #endregion

        #region public properties
        /// <summary>
        /// Setters store the value as given, null included. A data-contract deserializer skips
        /// constructors and field initializers, so members absent from the data stay null, and
        /// unlike TemplateText this class has no OnDeserialized hook to refill them.
        /// </summary>
        [DataMember]
        public CompositionSectionLeft Left
        {
            get { return m_sectionLeft; }
            set { m_sectionLeft = value; }
        }

        [DataMember]
        public CompositionSectionTop Top
        {
            get { return m_sectionTop; }
            set { m_sectionTop = value; }
        }

        [DataMember]
        public CompositionSectionRight Right
        {
            get { return m_sectionRight; }
            set { m_sectionRight = value; }
        }

        [DataMember]
        public CompositionSectionBottom Bottom
        {
            get { return m_sectionBottom; }
            set { m_sectionBottom = value; }
        }

        [DataMember]
        public CompositionSectionOriginalMessage OriginalMessage
        {
            get { return m_sectionOriginalMessage; }
            set { m_sectionOriginalMessage = value; }
        }

        [DataMember]
        public CompositionImages Images
        {
            get { return m_images; }
            set { m_images = value; }
        }

        [DataMember]
        public PlaceholdersCollection Placeholders
        {
            get { return m_placeholders; }
            set { m_placeholders = value; }
        }
        #endregion
    }
}
