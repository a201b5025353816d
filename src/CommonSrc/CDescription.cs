/*
 * Flattens a tree of description parts into one string. ToString visits the top-level parts in
 * order, and ComposeDescription appends each part's Value followed by a space, then recurses
 * depth-first into its Children. CDescriptionPartOperator is a leaf part: its Children getter
 * always returns null and its setter ignores the value.
 */
using System.Collections.Generic;
using System.Text;

namespace ER.Shared.Settings
{
    public class CDescription : List<IDescriptionPart>
    {
        public override string ToString()
        {
            StringBuilder result = new StringBuilder();
            foreach (var elem in this)
                ComposeDescription(elem, result);

            return result.ToString();
        }
        private void ComposeDescription(IDescriptionPart descPart, StringBuilder result)
        {
            result.Append(descPart.Value);
            // Every part, the last included, gets a trailing space. For example, part "A" with
            // child "B" followed by part "C" yields "A B C ".
            result.Append(" ");
            
            // A null Children means a leaf; an empty list adds nothing.
            if (descPart.Children != null)
            {
                foreach (var elem in descPart.Children)
                    ComposeDescription(elem, result);
            }
        }
    }

    public class CDescriptionPartOperator : IDescriptionPart
    {
        private string m_strValue;

        public CDescriptionPartOperator(string strValue)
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
                return null;
            }
            set
            {
            }
        }

        #endregion
    }
}
