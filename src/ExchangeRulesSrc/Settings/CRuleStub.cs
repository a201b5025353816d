/*
 * Captures a rule's ID and Name once, at construction; later changes to the rule are not
 * reflected.
 */
namespace ER.Shared.Settings
{
    public class CRuleStub
    {
        protected string m_strID;
        protected string m_strName;

        public CRuleStub(IRule rule)
        {
            m_strID = rule.ID;
            m_strName = rule.Name;
        }

        public string ID{get{ return m_strID; }}

	    public string Name{get{ return m_strName; }}  
    }
}
