/*
 * A description part that carries display text and an arbitrary Source object. It also has a
 * settable Children list, which CDescription renders after this part's text.
 */
namespace ER.Shared.Settings
{
    public class CDescriptionPartLink : IDescriptionPart
    {
        private string m_strValue;
        private object m_source;
        private CDescription m_children;

        public CDescriptionPartLink(string strValue, object source)
        {
            m_strValue = strValue;
            m_source = source;
        }

        /// <summary>
        /// Source is returned untyped, exactly as it was passed to the constructor, including null.
        /// </summary>
        public object Source
        {
            get { return m_source; }
        }

        #region IDescriptionPart Members

        public string Value
        {
            get { return m_strValue; }
        }

        public CDescription Children
        {
            get
            {
                return m_children;
            }
            set
            {
                m_children = value;
            }
        }

        #endregion
    }
}
