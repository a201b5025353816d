/*
 * Groups the three forms of one disclaimer layout, plain text, RTF and HTML, so they are stored
 * and serialized together. The default constructor leaves each form at its own defaults, and the
 * other constructor takes all three ready-made.
 */
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace ER.Shared.Settings.Disclaimers
{
    [DataContract( Namespace = "http://www.calnelia.com" )]
    public class CompositionLayoutsContainer
    {
        #region private properties

        /// <summary>
        /// Field initializers run only on construction, not when a data-contract serializer
        /// rebuilds the object.
        /// </summary>
        private CompositionLayoutPureText m_layoutPureText = new CompositionLayoutPureText();
        private CompositionLayoutRtf m_layoutRtf = new CompositionLayoutRtf();
        private CompositionLayoutHtml m_layoutHtml = new CompositionLayoutHtml();
        #endregion

        #region Constructors
        public CompositionLayoutsContainer()
        {
        }

        /// <summary>
        /// Keeps the given references without copying, so later changes through the caller's
        /// objects show here too, and null arguments are stored as null.
        /// </summary>
        public CompositionLayoutsContainer( CompositionLayoutPureText layoutPureText, CompositionLayoutRtf layoutRtf, CompositionLayoutHtml layoutHtml )
        {
            this.m_layoutPureText = layoutPureText;
            this.m_layoutRtf = layoutRtf;
            this.m_layoutHtml = layoutHtml;
        }
        #endregion

        #region public properties
        [DataMember]
        public CompositionLayoutPureText PureText
        {
            get { return m_layoutPureText; }
            set { m_layoutPureText = value; }
        }

        [DataMember]
        public CompositionLayoutRtf Rtf
        {
            get { return m_layoutRtf; }
            set { m_layoutRtf = value; }
        }

        [DataMember]
        public CompositionLayoutHtml Html
        {
            get { return m_layoutHtml; }
            set { m_layoutHtml = value; }
        }

        #endregion
    }

}
