/*
 * Request contract that lists the Guid identifiers of the account catalog entries to delete.
 */
using System;

using System.Collections.Generic;




using System.Runtime.Serialization;



namespace QuabeTix.CommonEntities.Schema

{
    [DataContract()]

    public class DeleteAccountCatalogParams

    {

        [DataMember()]

        public List<Guid> AccountCatalogIDs { get; set; }
    }
}
