/*
 * Request that carries a list of TagRelationships to update, scoped through IInstanceIDParams.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    [DataContract]
    public class UpdateTagRelationshipsParams : IInstanceIDParams
    {
        /// <summary>
        /// Datos que se actualizarán
        /// </summary>
        [DataMember]
        public List<TagRelationships> TagRelationships { get; set; }
    }
}
