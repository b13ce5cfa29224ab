/*
 * Generic serializable request holding the list of T units of measure to update, with
 * identity-work context from the base class.
 */
using LanvoDor.Common.Base.Schema.Parameters.Base;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    [DataContract]
    [Serializable]
    public class UpdateUnitOfMeasureParams<T> : IdentityWorkParams
    {
        [DataMember]
        public virtual List<T> UnitOfMeasure { set; get; }

        public UpdateUnitOfMeasureParams()
        {
        }
    }
}
