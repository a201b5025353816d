/*
 * Bottom disclaimer section: besides the shared visibility, content and options, it records
 * whether it stretches into the left and right columns and whether it goes after the reply
 * message. Its default constructor leaves Visible true, unlike the other section types.
 */
using System.Xml.Serialization;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace ER.Shared.Settings.Disclaimers
{
    [DataContract( Namespace = "http://www.calnelia.com" )]
    public class CompositionSectionBottom : CompositionSectionBase
    {
        #region private members
        private bool m_bExpandLeft = false;
        private bool m_bExpandRight = false;
        /// <summary>
        /// Defaults to true, while both expand flags default to false.
        /// </summary>
        private bool m_bAfterReplyMessage = true;
        #endregion

        #region Constructors
        public CompositionSectionBottom()
            : base()
        {
        }

        /// <summary>
        /// All three flags are set after the base constructor has stored visibility, content and
        /// options.
        /// </summary>
        public CompositionSectionBottom( bool bVisible, string strContent, CompositionSectionOptions options, bool bExpandLeft, bool bExpandRight, bool bAfterReplyMessage )
            : base( bVisible, strContent, options )
        {
            this.m_bExpandLeft = bExpandLeft;
            this.m_bExpandRight = bExpandRight;
            m_bAfterReplyMessage = bAfterReplyMessage;
        }
        #endregion
        #region public properties
        [DataMember]
        public bool ExpandRight
        {
            get { return m_bExpandRight; }
            set { m_bExpandRight = value; }
        }

        [DataMember]
        public bool ExpandLeft
        {
            get { return m_bExpandLeft; }
            set { m_bExpandLeft = value; }
        }

        [DataMember]
        public bool AfterReplyMessage
        {
            get { return m_bAfterReplyMessage; }
            set { m_bAfterReplyMessage = value; }
        }
        #endregion

        public override string DisplayName
        {
            // Fixed label, the same for every instance.
            get { return "Bottom"; }
        }
    }
}
