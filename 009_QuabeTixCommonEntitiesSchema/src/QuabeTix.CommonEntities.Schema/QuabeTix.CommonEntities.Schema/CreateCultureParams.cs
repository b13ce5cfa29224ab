/*
 * Request contract for creating cultures; the Culture list is serialized together with the
 * inherited IdentityWorkParams members.
 */
using System.Collections.Generic;




using System.Runtime.Serialization;

using LanvoDor.Common.Base.Schema.Parameters.Base;



namespace QuabeTix.CommonEntities.Schema

{
    [DataContract()]

    public class CreateCultureParams : IdentityWorkParams

    {

        [DataMember()]

        public List<Culture> Culture { get; set; }
    }
}
