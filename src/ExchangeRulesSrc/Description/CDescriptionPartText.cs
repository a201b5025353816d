/*
 * Two description part types with identical behaviour. Each stores fixed text and a settable
 * Children list, and CDescription renders that list depth-first after the text. The two classes
 * differ only by type, so code can tell leading text from ordinary text only by checking the
 * class.
 */
namespace ER.Shared.Settings
{
    public class CDescriptionPartLeadingText : IDescriptionPart
    {
        private string m_strValue;
        private CDescription m_children;

        public CDescriptionPartLeadingText(string strValue)
        {
            m_strValue = strValue;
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

    public class CDescriptionPartText : IDescriptionPart
    {
        private string m_strValue;
        private CDescription m_children;

        public CDescriptionPartText(string strValue)
        {
            m_strValue = strValue;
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
