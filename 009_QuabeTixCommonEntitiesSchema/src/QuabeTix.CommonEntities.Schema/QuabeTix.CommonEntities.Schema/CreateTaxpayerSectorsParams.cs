/*
 * Request contract for creating taxpayer sectors; the TaxpayerSectors list is serialized with the
 * inherited IdentityWorkParams members.
 */
using System.Collections.Generic;




using System.Runtime.Serialization;

using LanvoDor.Common.Base.Schema.Parameters.Base;



namespace QuabeTix.CommonEntities.Schema

{
    [DataContract()]

    public class CreateTaxpayerSectorsParams : IdentityWorkParams

    {

        [DataMember()]

        public List<TaxpayerSectors> TaxpayerSectors { get; set; }
    }
}
