/*
 * An ordered list of rule actions, serialized as "ActionCollection" with the two shown action
 * classes declared as known types. Add gives each action this container's dirty indicator, and
 * replacing DirtyIndicator pushes the new one to every non-null action. RemoveAt, Add and Swap
 * mark the container dirty. Clear, RemoveItemsOfType, the Data setter and the constructors do not.
 * The type queries compare exact runtime types, so subclasses of T and interface types never
 * match.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

using ER.Shared.Settings.Actions;
using ER.Shared.Settings.Common;

namespace ER.Shared.Settings
{
    [KnownType(typeof(ActionForceEmailFormat))]
    [KnownType(typeof(ActionApplyMessageComposition))]
    [CollectionDataContract(Namespace = "http://www.calnelia.com", Name = "ActionCollection")]
    public class CRuleActionsContainer : IDirtyIndicatorHost, IEnumerable<IRuleActionDesc>
    {
        public CRuleActionsContainer()
        {
        }
        
        /// <summary>
        /// Actions are copied in without receiving this container's dirty indicator.
        /// </summary>
        public CRuleActionsContainer(IEnumerable<IRuleActionDesc> actions)
        {
            m_data.AddRange(actions);
        }

        /// <summary>
        /// A shallow copy: both containers share the same action objects, which keep whatever
        /// indicator they already had.
        /// </summary>
        public CRuleActionsContainer Clone()
        {
            CRuleActionsContainer result = new CRuleActionsContainer();
            result.m_data.AddRange(m_data);
            return result;
        }
        [DataMember]
        public List<IRuleActionDesc> Data
        {
            get { return m_data; }
            // Replacing the list neither marks the container dirty nor hands the indicator to the
            // new actions.
            set { m_data = value; }
        }


        public int Count { get { return m_data.Count; } }
        public IRuleActionDesc this[int iIndex]
        {
            get { return m_data[iIndex]; }
        }
        public void RemoveAt(int iIndex)
        {
            m_data.RemoveAt(iIndex);
            if (m_dirtyIndicator != null)
                m_dirtyIndicator.IsDirty = true;
        }

        public void Add(IRuleActionDesc action)
        {
            // A null action throws here, before anything is added.
            action.DirtyIndicator = m_dirtyIndicator;
            m_data.Add(action);
            if (m_dirtyIndicator != null)
                m_dirtyIndicator.IsDirty = true;
        }
        public IRuleActionDesc Find(string strActionID)
        {
            foreach (var elem in this)
            {
                // Uses ordinal string equality and returns the first match, or null if none
                // matches.
                if (elem.ID == strActionID)
                    return elem;
            }
            return null;
        }
        public void Swap(IRuleActionDesc lhs, IRuleActionDesc rhs)
        {
            // If either action is absent, IndexOf returns -1 and the indexing below throws
            // ArgumentOutOfRangeException. Passing the same action twice leaves the order
            // unchanged but still marks the container dirty.
            int iLhs = m_data.IndexOf(lhs);
            int iRhs = m_data.IndexOf(rhs);

            IRuleActionDesc swapObj = m_data[iLhs];
            m_data[iLhs] = m_data[iRhs];
            m_data[iRhs] = swapObj;
            
            if (m_dirtyIndicator != null)
                m_dirtyIndicator.IsDirty = true;
        }
        public T[] GetItemsOfType<T>() where T : class
        {
            List<T> items = new List<T>();
            foreach (IRuleActionDesc elem in this)
            {
                // Requires an exact type match. For example, with T as a base class of the stored
                // actions, nothing is returned.
                if (elem.GetType() == typeof(T))
                    items.Add(elem as T);
            }
            // Returns null, not an empty array, when no action matches, so callers must check for
            // null.
            if (items.Count < 1)
                return null;

            T[] result = new T[items.Count];
            items.CopyTo(result);
            return result;
        }

        public bool HasItemsOfType<T>()
        {
            foreach (IRuleActionDesc elem in this)
            {
                if (elem.GetType() == typeof(T))
                    return true;
            }
            return false;
        }

        public void RemoveItemsOfType<T>()
        {
            // Removes every exact-type match without marking the container dirty.
            m_data.RemoveAll(action => action.GetType() == typeof(T));
        }

        #region IDirtyIndicatorHost Members

        public Common.CDirtyIndicator DirtyIndicator
        {
            get
            {
                return m_dirtyIndicator;
            }
            set
            {
                m_dirtyIndicator = value;
                foreach (IRuleActionDesc elem in m_data)
                {
                    // Null entries, which the Data setter or the constructors can introduce, are
                    // skipped.
                    if (elem != null)
                        elem.DirtyIndicator = value;
                }
            }
        }

        #endregion

        #region IEnumerable<IRuleActionDesc> Members

        public IEnumerator<IRuleActionDesc> GetEnumerator()
        {
            return m_data.GetEnumerator();
        }

        #endregion

        #region IEnumerable Members

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return m_data.GetEnumerator();
        }

        #endregion

        public void Clear()
        {
            m_data.Clear();
        }

        [NonSerialized]
        private CDirtyIndicator m_dirtyIndicator = new CDirtyIndicator();
        private List<IRuleActionDesc> m_data = new List<IRuleActionDesc>();

    }
}
