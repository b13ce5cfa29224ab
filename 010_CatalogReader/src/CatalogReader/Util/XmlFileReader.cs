/*
 * Deserializes the Metadata string resource, looked up through the generated Resources class with
 * its current culture, into a CatalogCollection; malformed XML makes Deserialize throw
 * InvalidOperationException.
 */
using QuabeTix.CommonEntities.CatalogReader.Properties;
using System.IO;
using System.Xml.Serialization;

namespace QuabeTix.CommonEntities.CatalogReader
{
    public class XmlFileReader
    {
        public CatalogCollection Deserialize()
        {
            string strXML = Resources.Metadata;
            using (StringReader stringReader = new StringReader(strXML))
            {
                XmlSerializer serializer = new XmlSerializer(typeof(CatalogCollection));
                return (CatalogCollection)serializer.Deserialize(stringReader);
            }
        }
    }
}
