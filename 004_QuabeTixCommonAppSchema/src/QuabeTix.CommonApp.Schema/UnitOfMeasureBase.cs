/*
 * Base catalog entity for units of measure. It adds an instance Guid, a short unit code and a
 * fiscal unit code to IdentityCatalogEntity.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using LanvoDor.Common.Base.Schema;

namespace QuabeTix.CommonApp.Schema
{
    [DataContract]
    public class UnitOfMeasureBase : IdentityCatalogEntity
    {
        [DataMember]
        public virtual Guid InstanceID { set; get; }

        [DataMember]
        [MaxLength(3)]
        public String UnitCode { set; get; }

        [DataMember]
        public String FiscalUnitCode { set; get; }

        public UnitOfMeasureBase()
        {
        }

    }
}
