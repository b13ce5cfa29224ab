/*
 * Request contract that lists the Guid identifiers of the FiscalAcountingAccount records to
 * delete.
 */
using System;

using System.Collections.Generic;




using System.Runtime.Serialization;



namespace QuabeTix.CommonEntities.Schema

{
    [DataContract()]

    public class DeleteFiscalAcountingAccountParams

    {

        [DataMember()]

        public List<Guid> FiscalAcountingAccountIds { get; set; }
    }
}
