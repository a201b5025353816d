/*
 * Top disclaimer section: on top of the shared visibility, content and options it records whether
 * it stretches into the left and right columns, and it labels itself 'Top'.
 */
using System.Xml.Serialization;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace ER.Shared.Settings.Disclaimers
{
    [DataContract( Namespace = "http://www.calnelia.com" )]
    public class CompositionSectionTop : CompositionSectionBase
    {
        #region private members
        /// <summary>
        /// Both expand flags default to false.
        /// </summary>
        private bool m_bExpandLeft = false;
        private bool m_bExpandRight = false;
        #endregion

        #region Constructors
        public CompositionSectionTop()
        {
            // Hidden by default even though the base starts visible, so only the bottom section
            // stays visible by default.
            Visible = false;
        }

        /// <summary>
        /// The expand flags are set after the base constructor has stored visibility, content and
        /// options.
        /// </summary>
        public CompositionSectionTop( bool bVisible, string strContent, CompositionSectionOptions options, bool bExpandLeft, bool bExpandRight )
            : base( bVisible, strContent, options )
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

        #region CompositionSectionBase overrides

        public override string DisplayName
        {
            get
            {

                return "Top";
            }
        }
        #endregion
    }
}
