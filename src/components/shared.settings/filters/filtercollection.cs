/*
 * A filter made of a list of filters, which can itself be nested inside another collection. It is
 * valid only when every member is valid, and it offers list-style add, remove, index and
 * enumeration over its one inner list. As a collection data contract it serializes its items
 * directly, and the KnownType list names the concrete filter types that may appear among them.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace ER.Shared.Settings.Filters
{
    /// <summary>
    /// A Filter subclass not listed here, or not supplied to the serializer another way, cannot be
    /// read back from serialized data.
    /// </summary>
    [KnownType(typeof(FilterUserIsMemberOfGroup))]
    [KnownType(typeof(FilterUserIsAdGroup))]
    [KnownType(typeof(FilterUserIsAdUser))]
    [KnownType(typeof(FilterUserOrganizationalUnit))]
    [KnownType(typeof(FilterUserAdProperty))]
    [KnownType(typeof(FilterUserSmtpAddress))]
    [KnownType(typeof(FilterUserExternal))]
    [KnownType(typeof(FilterUserInternal))]
    [KnownType(typeof(FilterUserDisabled))]
    [KnownType(typeof(Filter))]
    [KnownType(typeof(FilterOr))]
    [KnownType(typeof(FilterNot))]
    [KnownType(typeof(FilterCollection))]
    [CollectionDataContract( Namespace = "http://www.calnelia.com" )]
    public class FilterCollection: Filter, IEnumerable<Filter>
    {
        private List<Filter> m_filters = new List<Filter>();

        public FilterCollection()
        {
        }

        /// <summary>
        /// The filter is added as given, so a null argument becomes a null item.
        /// </summary>
        public FilterCollection( Filter filter )
        {
            m_filters.Add( filter );
        }

        /// <summary>
        /// A null sequence yields an empty collection rather than an error.
        /// </summary>
        public FilterCollection( IEnumerable<Filter> filters ) 
        {
            if ( filters != null )
            {
                m_filters.AddRange( filters );
            }
        }

        /// <summary>
        /// AddRange throws on a null array, unlike the sequence constructor.
        /// </summary>
        public FilterCollection( params Filter[] filters )
        {
            m_filters.AddRange( filters );
        }
        
        /// <summary>
        /// Exposes the live inner list and is not a data member. Setting null makes IsValid return
        /// false and makes the other members throw.
        /// </summary>
        public List<Filter> Filters
        {
            get
            {
                return m_filters;
            }
            set
            {
                m_filters = value;
            }
        }

        public void Add( Filter filter )
        {
            m_filters.Add(filter);
        }

        public void AddRange( IEnumerable<Filter> filters )
        {
            m_filters.AddRange( filters );
        }

        public bool Remove( Filter filter )
        {
            return m_filters.Remove( filter );
        }

        public void Clear()
        {
            m_filters.Clear();
        }

        /// <summary>
        /// Matches with 'is', so subclasses are removed too, e.g.
        /// RemoveItemsOfType&lt;FilterUser&gt;() also removes FilterUserAdProperty and
        /// FilterUserDisabled items.
        /// </summary>
        public void RemoveItemsOfType<T>()
        {
            m_filters.RemoveAll( filter => filter is T );
        }

        public Filter this[ int iIndex ]
        {
            get
            {
                return m_filters[ iIndex ];
            }
        }

        public int Count
        {
            get
            {
                return m_filters.Count;
            }
        }

        #region IEnumerable<Filter> Members

        public IEnumerator<Filter> GetEnumerator()
        {
            return m_filters.GetEnumerator();
        }

        #endregion

        #region IEnumerable Members

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return m_filters.GetEnumerator();
        }

        #endregion

        #region Filter abstract members implementation
        /// <summary>
        /// An empty list is valid, checking stops at the first invalid member, and nested
        /// collections are checked recursively, e.g. a list holding FilterOr and FilterNot(null) is
        /// invalid.
        /// </summary>
        public override bool IsValid()
        {
            if (m_filters == null)
            {
                return false;
            }

            foreach (Filter filter in m_filters)
            {
                if (!filter.IsValid())
                {
                    return false;
                }
            }

            return true;
        }
        #endregion Filter abstract members implementation

    }
}
