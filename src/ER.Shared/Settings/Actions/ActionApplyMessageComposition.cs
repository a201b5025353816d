/*
 * Rule action that holds the layout container for inserting a signature or disclaimer, serialized
 * through its data contract together with a string identifier that starts as a fresh GUID.
 * Replacing the layout raises the shared dirty flag, and the description offers a link back to
 * this action.
 */
using System;
using System.Runtime.Serialization;
using ER.Shared.Settings.Common;
using ER.Shared.Settings.Disclaimers;

namespace ER.Shared.Settings.Actions
{
    [DataContract(Namespace = "http://www.rules-schema.example")]
    public class ActionApplyMessageComposition : IRuleActionDesc, IDirtyIndicatorHost
    {
        private CompositionLayoutsContainer m_compositionLayout;
        private string m_strID = Guid.NewGuid().ToString();

        //do not serialize this
        [NonSerialized] protected CDirtyIndicator m_dirtyIndicator = new CDirtyIndicator();

        /// <summary>
        /// Starts with an empty layout container, so a newly built action has a layout ready to
        /// edit.
        /// </summary>
        public ActionApplyMessageComposition()
        {
            m_compositionLayout = new CompositionLayoutsContainer();
        }

        [DataMember]
        public CompositionLayoutsContainer CompositionLayout
        {
            get { return m_compositionLayout; }
            set
            {
                // The indicator is not a data member and DataContractSerializer skips field
                // initializers, so after deserialization it stays null until DirtyIndicator is
                // set; the flag is raised even when the same layout is assigned again.
                if (m_dirtyIndicator != null)
                    m_dirtyIndicator.IsDirty = true;

                m_compositionLayout = value;
            }
        }

        #region IRuleActionDesc Members

        public virtual string DisplayName
        {
            get
            {
                return "Insert signature / disclaimer";
            }
        }

        public virtual CDirtyIndicator DirtyIndicator
        {
            get { return m_dirtyIndicator; }
            set { m_dirtyIndicator = value; }
        }

        public CDescription Description
        {
            get
            {
                return new CDescription { new CDescriptionPartText("Insert"), new CDescriptionPartText("signature / apply"), new CDescriptionPartLink("message composition", this) };
            }
        }

        [DataMember]
        public string ID
        {
            get
            {
                return m_strID;
            }
            set
            {
                m_strID = value;
            }
        }

        public void SetNewIDAfterClone(string newID)
        {
            m_strID = newID;
        }
        #endregion
    }
}
