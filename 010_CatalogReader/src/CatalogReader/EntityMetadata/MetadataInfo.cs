/*
 * Describes one embedded source file. FileName is appended to the assembly's Resources prefix to
 * find the file, and SheetName chooses its text encoding. MetadataFields, wrapped in a
 * MetadataFields element, list its columns.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace QuabeTix.CommonEntities.CatalogReader
{
    [Serializable]
    [XmlType(AnonymousType = true)]
    public class MetadataInfo
    {
        [XmlArray(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [XmlArrayItem("MetadataField", typeof(MetadataField), Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable = false)]
        public List<MetadataField> MetadataFields { get; set; }

        [XmlAttribute()]
        public string SheetName { get; set; }

        [XmlAttribute()]
        public string FileName { get; set; }
    }
}
