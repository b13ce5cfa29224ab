/*
 * Maps one row of the AccountSegment table. A row is tied to an instance and to an external item,
 * which is identified by a Guid and a Guid type. It carries up to eleven segment values, each
 * paired with a name.
 */
using System;
using LanvoDor.Common.Base.Schema;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations.Schema;

namespace QuabeTix.CommonApp.Schema
{ 
    /// <summary>
    /// The Table attribute fixes the table name, so the class name can change without renaming the
    /// table.
    /// </summary>
    [Table("AccountSegment")]
    public class CommonAppAccountSegment : DataEntityBase
    {
        public Guid InstanceID { get; set; }
        public Guid ExternalID { get; set; }
        public Guid ExternalType { get; set; }
        /// <summary>
        /// The pairs run from 01 to 11 as separate properties, so a twelfth segment needs a new
        /// pair here and a new column.
        /// </summary>
        public string Segment01 { get; set; }
        public string SegmentName01 { get; set; }
        public string Segment02 { get; set; }
        public string SegmentName02 { get; set; }
        public string Segment03 { get; set; }
        public string SegmentName03 { get; set; }
        public string Segment04 { get; set; }
        public string SegmentName04 { get; set; }
        public string Segment05 { get; set; }
        public string SegmentName05 { get; set; }
        public string Segment06 { get; set; }
        public string SegmentName06 { get; set; }
        public string Segment07 { get; set; }
        public string SegmentName07 { get; set; }
        public string Segment08 { get; set; }
        public string SegmentName08 { get; set; }
        public string Segment09 { get; set; }
        public string SegmentName09 { get; set; }
        public string Segment10 { get; set; }
        public string SegmentName10 { get; set; }
        public string Segment11 { get; set; }
        public string SegmentName11 { get; set; }
    }
}
