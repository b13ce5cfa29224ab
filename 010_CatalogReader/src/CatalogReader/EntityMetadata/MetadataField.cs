/*
 * Describes one column mapping as XML attributes. Locations are text that FlatFileDAC parses with
 * int.Parse. IsSingle marks a one-off header value rather than a per-row value, and IsPrimaryKey
 * picks the property RepositoryExcel.Get compares codes with.
 */
using System;
using System.Xml.Serialization;

namespace QuabeTix.CommonEntities.CatalogReader
{
    [Serializable]
    [XmlType(AnonymousType = true)]
    public class MetadataField
    {
        [XmlAttribute()]
        public string EntityFieldName { get; set; }

        [XmlAttribute()]
        public string SheetFieldName { get; set; }

        [XmlAttribute()]
        public string ColumnLocation { get; set; }

        [XmlAttribute()]
        public string FirstRowLocation { get; set; }

        [XmlAttribute()]
        public string LastRowLocation { get; set; }

        [XmlAttribute()]
        public bool IsPrimaryKey { get; set; }

        [XmlAttribute()]
        public bool IsSingle { get; set; }
    }
}
