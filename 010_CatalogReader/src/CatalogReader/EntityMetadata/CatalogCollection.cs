/*
 * Root of the metadata XML: a CatalogCollection element in no namespace whose repeated, unwrapped
 * Catalog children fill Items.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace QuabeTix.CommonEntities.CatalogReader
{
    [Serializable()]
    [XmlType(AnonymousType = true)]
    [XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class CatalogCollection
    {
        [XmlElement("Catalog", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public List<Catalog> Items { get; set; }
    }
}
