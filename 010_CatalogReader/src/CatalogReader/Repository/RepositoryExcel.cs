/*
 * Serves catalog lookups for an entity type from data loaded once per instance. The Catalog
 * metadata, and then the full row list, are each built lazily on first use and kept. Find, Get and
 * GetAll all query that cached list. Get also consults the metadata to learn which property holds
 * the code.
 */
using QuabeTix.CommonEntities.Schema;
using System.Collections.Generic;
using System.Linq;

namespace QuabeTix.CommonEntities.CatalogReader
{
    public class RepositoryExcel<T> : IStaticRepository<T> where T : class
    { 
        private object metadataLockedObject = new object();
        private object dataSourceLockedObject = new object();

        private Catalog catalogInfo;
        /// <summary>
        /// The unlocked check skips locking once the value is loaded, and the locked recheck stops
        /// two threads from both building it. When no Catalog matches the type, the value stays
        /// null and loading is tried again on the next access.
        /// </summary>
        private Catalog CatalogInfo
        {
            get
            {
                if (catalogInfo == null)
                {
                    lock (metadataLockedObject)
                    {
                        if (catalogInfo == null)
                        {
                            catalogInfo = new Metadata<T>().GetInfo();
                        }
                    }
                }
                return catalogInfo;
            }
        }

        private List<T> source;
        /// <summary>
        /// Loaded under its own lock after CatalogInfo, then returned as is, so changes a caller
        /// makes to the list from GetAll show in later calls.
        /// </summary>
        private List<T> Source
        {
            get
            {
                if (source == null)
                {
                    lock (dataSourceLockedObject)
                    {
                        if (source == null)
                        {
                            source = new FlatFileDAC<T>(CatalogInfo).Read();
                        }
                    }
                }
                return source;
            }
        }

        public List<T> Find(System.Linq.Expressions.Expression<System.Func<T, bool>> predicate)
        {
            // The list is wrapped as an in-memory query, so the expression is compiled and run
            // over every row; matches come back in a new list.
            var domainEntities = Source.AsQueryable().Where(predicate).ToList();
            return domainEntities;
        }

        public T Get(string code)
        {
            var primaryKeyField = GetPrimaryKeyFieldName();
            // The key property's value is compared as text with code, exactly and
            // case-sensitively, and the first match or null is returned. An empty key name or a
            // null key value throws NullReferenceException.
            var domainEntitie = (from p in Source
                                 where p.GetType().GetProperty(primaryKeyField).GetValue(p, null).ToString() == code
                                 select p).FirstOrDefault();
            return domainEntitie;
        }

        public List<T> GetAll()
        {
            return Source;
        }

        /// <summary>
        /// Takes the first IsPrimaryKey field, searching the MetadataInfo entries in order; returns
        /// an empty string when no field is marked.
        /// </summary>
        private string GetPrimaryKeyFieldName()
        {
            MetadataField metadataField;
            string fieldName;

            foreach (var mi in CatalogInfo.MetadataInfo)
            {
                metadataField = (from p in mi.MetadataFields
                                 where p.IsPrimaryKey
                                 select p).FirstOrDefault();
                if (metadataField != null)
                {
                    fieldName = metadataField.EntityFieldName;
                    return fieldName;
                }
            }
            fieldName = string.Empty;
            return fieldName;
        }
    }
}
