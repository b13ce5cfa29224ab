/*
 * Request contract that lists the Guid identifiers of the accounting account types to delete.
 */
using System;

using System.Collections.Generic;




using System.Runtime.Serialization;



namespace QuabeTix.CommonEntities.Schema

{
    [DataContract()]

    public class DeleteAccountingAccountTypeParams

    {

        [DataMember()]

        public List<Guid> AccountingAccountTypeIds { get; set; }
    }
}
