/*
 * Request contract for creating townships; the Township list is serialized with the inherited
 * IdentityWorkParams members.
 */
using System.Collections.Generic;




using System.Runtime.Serialization;

using LanvoDor.Common.Base.Schema.Parameters.Base;



namespace QuabeTix.CommonEntities.Schema

{
    [DataContract()]

    public class CreateTownshipParams : IdentityWorkParams

    {

        [DataMember()]

        public List<Township> Township { get; set; }
    }
}
