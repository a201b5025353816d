/*
 * Left disclaimer section, adding only a fixed 'Left' display label to the shared section state.
 */
using System.Xml.Serialization;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace ER.Shared.Settings.Disclaimers
{
    [DataContract( Namespace = "http://www.calnelia.com" )]
    public class CompositionSectionLeft : CompositionSectionBase
    {
        #region Constructors
        public CompositionSectionLeft()
        {
            // Hidden by default, while the parameterized constructor takes visibility as given.
            Visible = false;
        }

        /// <summary>
        /// Passes straight to the base constructor, with no extra fields to set.
        /// </summary>
        public CompositionSectionLeft( bool bVisible, string strContent, CompositionSectionOptions options )
            : base( bVisible, strContent, options )
        {
        }
        #endregion

        #region CompositionSectionBase overrides

        public override string DisplayName
        {
            get
            {

                return "Left";
            }
        }
        #endregion
    }
}
