/*
 * Holds the plain-text form of a disclaimer layout: only a top and a bottom section plus
 * placeholders, with no side sections, original-message settings or images as in the HTML layout.
 * Each part starts as a default object, so the top is hidden and the bottom visible until changed.
 */
using System.Xml.Serialization;
using System.Runtime.Serialization;
using ER.Shared.Placeholders;

namespace ER.Shared.Settings.Disclaimers
{
    [DataContract( Namespace = "http://www.calnelia.com" )]
    public class CompositionLayoutPureText
    {
        #region private properties
        private CompositionSectionTop m_sectionTop = new CompositionSectionTop();
        private CompositionSectionBottom m_sectionBottom = new CompositionSectionBottom();
        private PlaceholdersCollection m_placeholders = new PlaceholdersCollection();
        #endregion

        #region Constructors
        public CompositionLayoutPureText()
        {
        }
        #endregion

        #region public properties
        /// <summary>
        /// Setters accept any value, null included.
        /// </summary>
        [DataMember]
        public CompositionSectionTop Top
        {
            get { return m_sectionTop; }
            set { m_sectionTop = value; }
        }

        [DataMember]
        public CompositionSectionBottom Bottom
        {
            get { return m_sectionBottom; }
            set { m_sectionBottom = value; }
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
