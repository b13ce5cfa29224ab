/*
 * Batches several UpdateByKeyParams key-value updates into one request scoped through
 * IInstanceIDParams. Each entry keeps its own key, value, instance and encryption flag.
 */
using LanvoDor.Common.Base.Schema.Parameters.Base;
using LanvoDor.Common.Base.Schema.Attributes;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    [Serializable]
    [DataContract]
    public class UpdateByInstanceParams : IInstanceIDParams
    {
        /// <summary>
        /// Lista de entidades a actualizar.
        /// </summary>
        [DataMember]
        public List<UpdateByKeyParams> ListUpdateByKeyParams { get; set; }
    }
}
