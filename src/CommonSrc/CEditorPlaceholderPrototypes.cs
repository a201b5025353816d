/*
 * Holds a named, nestable group of placeholder descriptors. Its own items live in the base list
 * and child groups live in m_subcontainers. Add ignores an item that Contains already finds.
 * SortItemsAlphabetically orders only this level, by DisplayName under the current culture.
 * FindPlaceholderByName searches this level case-insensitively, then descends depth-first into the
 * subcontainers and returns the first hit or null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ER.Shared.Settings.Common;
using ER.Shared.Settings;

namespace Settings
{
    public class CEditorPlaceholderPrototypes : List<IPlaceholderDesc>, IPlaceholdersPrototypes, IEnumerable<IPlaceholderDesc>, System.Collections.IEnumerable
    {
        private string m_strName;
        private List<IPlaceholdersPrototypes> m_subcontainers = new List<IPlaceholdersPrototypes>();
        #region IPlaceholdersPrototypes Members

        /// <summary>
        /// Because this hides List.Add with 'new', calls made through a
        /// List&lt;IPlaceholderDesc&gt; or ICollection reference reach base.Add and skip the
        /// duplicate check.
        /// </summary>
        public new void Add(IPlaceholderDesc item)
        {
            if (this.Contains(item) == false)
                base.Add(item);
        }
        public void AddSubcontainer(CEditorPlaceholderPrototypes container)
        {
            m_subcontainers.Add(container);
        }

        public void SortItemsAlphabetically()
        {
            // Subcontainers are not sorted; each one must be sorted through its own call.
            this.Sort(this.Comparer);
        }

        private int Comparer(IPlaceholderDesc x, IPlaceholderDesc y)
        {
            return StringComparer.CurrentCulture.Compare(x.DisplayName, y.DisplayName);

        }
        public string Name
        {
            get
            {
                return m_strName;
            }
        }

        public IEnumerable<IPlaceholdersPrototypes> SubContainers
        {
            get { return m_subcontainers; }
        }

        /// <summary>
        /// Items at this level win over same-named items in subcontainers. Among subcontainers, the
        /// earlier-added one wins.
        /// </summary>
        public IPlaceholderDesc FindPlaceholderByName(string strName)
        {
            foreach (var elem in this)
            {
                // The comparison ignores case, so "Name" finds an item displayed as "NAME".
                if (String.Compare(elem.DisplayName, strName, true) == 0)
                    return elem;
            }
            
            foreach (var subContainer in m_subcontainers)
            {
                var elem = subContainer.FindPlaceholderByName(strName);
                if (elem != null)
                    return elem;
            }
            return null;
        }

        public new IEnumerator<IPlaceholderDesc> GetEnumerator()
        {
            return base.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return base.GetEnumerator();
        }

        #endregion
        public CEditorPlaceholderPrototypes(string strName)
        {
            m_strName = strName;
        }
    }
}
