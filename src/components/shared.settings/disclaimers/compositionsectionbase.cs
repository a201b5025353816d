/*
 * Shared state for the top, bottom, left and right disclaimer sections: whether the section shows,
 * its content text and its insertion options, with each subclass supplying a fixed display label.
 */
using System.Runtime.Serialization;

namespace ER.Shared.Settings.Disclaimers
{
    [DataContract( Namespace = "http://www.calnelia.com" )]
    public abstract class CompositionSectionBase : ICompositionSection
    {
        #region private members
        /// <summary>
        /// Visible defaults to true, but the left, right and top default constructors reset it to
        /// false, and only the bottom section keeps it.
        /// </summary>
        private bool m_bVisible = true;
        private string m_strContent = string.Empty;
        private CompositionSectionOptions m_options = new CompositionSectionOptions();
        #endregion

        protected CompositionSectionBase()
        {
        }

        /// <summary>
        /// Stores the options reference as passed, so sections built from one options object share
        /// it.
        /// </summary>
        protected CompositionSectionBase(bool bVisible, string strContent, CompositionSectionOptions options)
        {
            this.m_strContent = strContent;
            this.m_bVisible = bVisible;
            this.m_options = options;
        }

        [DataMember]
        public bool Visible
        {
            get { return m_bVisible; }
            set { m_bVisible = value; }
        }

        [DataMember]
        public string Content
        {
            get { return m_strContent; }
            set { m_strContent = value; }
        }

        [DataMember]
        public CompositionSectionOptions Options
        {
            get { return m_options; }
            set { m_options = value; }
        }

        #region ICompositionSection Members
        public abstract string DisplayName { get; }
        #endregion
    }
}
