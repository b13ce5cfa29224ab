/*
 * Stores one text value per culture for a named field of an external record, within an instance.
 */
using System;
using System.Runtime.Serialization;
using LanvoDor.Common.Base.Schema;

namespace QuabeTix.CommonApp.Schema
{
    /// <summary>
    /// The unique index over company, CultureID, ExternalID and Field allows one Value for each
    /// such combination. InstanceID is not part of the index.
    /// </summary>
    [Serializable()]
    [DataContract()]
    [Microsoft.EntityFrameworkCore.Index(nameof(company), nameof(CultureID), nameof(ExternalID), nameof(Field), IsUnique = true, Name = "CultureFieldRelationship_IX_CultureExtField")]
    public class CultureFieldRelationship : DataEntityBase
    {
        [DataMember()]
        public Guid CultureID { get; set; }

        [DataMember()]
        public Guid ExternalID { get; set; }

        [DataMember()]
        public string Field { get; set; }

        [DataMember()]
        public string Value { get; set; }

        [DataMember()]
        public Guid InstanceID { get; set; }

    }
}
