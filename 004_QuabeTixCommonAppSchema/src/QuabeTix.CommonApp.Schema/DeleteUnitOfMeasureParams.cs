/*
 * Serializable request carrying the Guids of the units of measure to delete, with identity-work
 * context from the base class.
 */
using LanvoDor.Common.Base.Schema.Parameters.Base;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    [DataContract]
    [Serializable]
    public class DeleteUnitOfMeasureParams : IdentityWorkParams
    {
        /// <summary>
        /// Virtual, so a subclass can override this list.
        /// </summary>
        [DataMember]
        public virtual List<Guid> UnitOfMeasureIds { set; get; }

        public DeleteUnitOfMeasureParams()
        {
        }
    }
}
