/*
 * Request contract for creating Britevex applications, which adds the BritevexApplication list to
 * the inherited IdentityWorkParams members.
 */
using System.Collections.Generic;



using System.Runtime.Serialization;

using LanvoDor.Common.Base.Schema.Parameters.Base;



namespace QuabeTix.CommonEntities.Schema

{
    [DataContract()]

    public class CreateBritevexApplicationParams : IdentityWorkParams

    {

        [DataMember()]

        public List<BritevexApplication> BritevexApplication { get; set; }
    }
}
