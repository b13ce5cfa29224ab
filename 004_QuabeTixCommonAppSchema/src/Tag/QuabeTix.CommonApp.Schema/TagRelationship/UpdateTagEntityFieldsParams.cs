/*
 * Request that carries a list of TagEntityFields to update, scoped through IInstanceIDParams.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    [DataContract]
    public class UpdateTagEntityFieldsParams : IInstanceIDParams
    {
        /// <summary>
        /// Datos que se actualizarán
        /// </summary>
        [DataMember]
        public List<TagEntityFields> TagEntityFields { get; set; }
    }
}
