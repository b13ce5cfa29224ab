/*
 * Request contract that lists the Guid identifiers of the taxpayer sectors to delete, alongside
 * the inherited IdentityWorkParams members.
 */
using LanvoDor.Common.Base.Schema.Parameters.Base;

using System;

using System.Collections.Generic;




using System.Runtime.Serialization;



namespace QuabeTix.CommonEntities.Schema

{
    [DataContract()]

    public class DeleteTaxpayerSectorsParams : IdentityWorkParams

    {

        [DataMember()]

        public List<Guid> TaxpayerSectorsIds { get; set; }
    }
}
