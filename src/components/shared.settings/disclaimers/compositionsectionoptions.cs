/*
 * Two flags that control how a disclaimer section is inserted, whether to skip it when one already
 * exists and whether to remove an existing disclaimer, both false by default.
 */
using System.Xml.Serialization;
using System.Diagnostics.Contracts;
using System.Runtime.Serialization;

namespace ER.Shared.Settings.Disclaimers
{
    [DataContract( Namespace = "http://www.calnelia.com" )]
    public class CompositionSectionOptions
    {
        #region Constructors
        public CompositionSectionOptions()
        {
            // Setting false here only restates the bool default, so a new object and a
            // deserialized one without these members both read false.
            DoNotInsertIfAlreadyExists = false;
            RemoveExistingDisclaimer = false;
        }

        public CompositionSectionOptions( bool bDoNotInsertIfAlreadyExists, bool bRemoveExistingDisclaimer )
        {
            DoNotInsertIfAlreadyExists = bDoNotInsertIfAlreadyExists;
            RemoveExistingDisclaimer = bRemoveExistingDisclaimer;
        }
        #endregion

        #region public properties
        [DataMember]
        public bool DoNotInsertIfAlreadyExists { get; set; }

        [DataMember]
        public bool RemoveExistingDisclaimer { get; set; }
        #endregion
    }
}
