/*
 * Settings for the original-message area of the HTML layout: whether it expands into the left and
 * right columns. It holds no content or visibility and does not derive from the section base
 * class.
 */
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace ER.Shared.Settings.Disclaimers
{
    [DataContract( Namespace = "http://www.calnelia.com" )]
    public class CompositionSectionOriginalMessage
    {
        #region private properties
        /// <summary>
        /// Both flags default to true, unlike the top and bottom sections, whose expand flags
        /// default to false.
        /// </summary>
        private bool m_bExpandLeft = true;
        private bool m_bExpandRight = true;
        #endregion

        #region Constructors
        public CompositionSectionOriginalMessage()
        {
        }

        public CompositionSectionOriginalMessage( bool bExpandLeft, bool bExpandRight )
        {
            this.m_bExpandLeft = bExpandLeft;
            this.m_bExpandRight = bExpandRight;
        }
        #endregion

        #region public properties
        [DataMember]
        public bool ExpandLeft
        {
            get { return m_bExpandLeft; }
            set { m_bExpandLeft = value; }
        }

        [DataMember]
        public bool ExpandRight
        {
            get { return m_bExpandRight; }
            set { m_bExpandRight = value; }
        }
        #endregion
    }
}
