/*
 * Request that carries a list of Config entities to update, with the identity context inherited
 * from IdentityWorkParams.
 */
using LanvoDor.Common.Base.Schema.Attributes;
using LanvoDor.Common.Base.Schema.Parameters.Base;
using System.Collections.Generic;
using System.Runtime.Serialization;


namespace QuabeTix.CommonApp.Schema
{
    [DataContract]
    public class UpdateConfigParams : IdentityWorkParams
    {
        /// <summary>
        /// Lista de entidades a actualizar.
        /// </summary>
        [DataMember]
        public List<Config> Config { get; set; }


        /// <summary>
        /// Nullable flag, so null can mean it was not given, as distinct from an explicit true or
        /// false.
        /// </summary>
        [DataMember]
        public bool? Encrypted { get; set; }
    }
}
