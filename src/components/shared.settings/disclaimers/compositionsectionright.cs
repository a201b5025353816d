/*
 * Right disclaimer section, adding only a fixed 'Right' display label to the shared section state.
 */
using System.Xml.Serialization;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace ER.Shared.Settings.Disclaimers
{
    [DataContract( Namespace = "http://www.calnelia.com" )]
    public class CompositionSectionRight : CompositionSectionBase
    {
        #region Constructors
        public CompositionSectionRight()
        {
            // Hidden by default, matching the left section, while the other constructor sets
            // visibility from its argument.
            Visible = false;
        }

        public CompositionSectionRight( bool bVisible, string strContent, CompositionSectionOptions options )
            : base( bVisible, strContent, options )
        {
        }
        #endregion

        #region CompositionSectionBase overrides

        public override string DisplayName
        {
            get
            {

                return "Right";
            }
        }
        #endregion
    }
}
