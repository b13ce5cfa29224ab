/*
 * Returns the first Catalog whose EntityName equals T's simple type name, deserializing all
 * metadata on each call; null if none matches.
 */
using System.Linq;

namespace QuabeTix.CommonEntities.CatalogReader
{
    public class Metadata<T>
         where T : class
    {

        public Catalog GetInfo()
        {
            return (from p in new XmlFileReader().Deserialize().Items
                    where p.EntityName == typeof(T).Name
                    select p).FirstOrDefault();
        }
    }
}
