/*
 * Holds one entity's metadata for XmlSerializer: an EntityName attribute matched against a type
 * name, and MetadataInfo elements repeated directly inside Catalog.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace QuabeTix.CommonEntities.CatalogReader
{
    [Serializable]
    [XmlType(AnonymousType = true)]
    public class Catalog
    {
        [XmlElement("MetadataInfo", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public List<MetadataInfo> MetadataInfo { get; set; }

        [XmlAttribute()]
        public string EntityName { get; set; }
    }
}
