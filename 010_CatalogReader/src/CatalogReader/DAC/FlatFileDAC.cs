/*
 * Loads every row of an entity's catalog from tab-separated text files embedded in the assembly,
 * guided by a Catalog of metadata. For each MetadataInfo, GetData opens the named resource and
 * decodes it with GetProperEncoding. It splits the text into a grid of cells and collects header
 * values through GetSingleValues. It then hands each data row, with those values, to
 * DomainEntityMapper. Rows from all files of the catalog end up in one list.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;

namespace QuabeTix.CommonEntities.CatalogReader
{
    public class FlatFileDAC<T> where T : class
    {
        /// <summary>
        /// Set only by the constructor; a null Catalog makes GetData throw NullReferenceException
        /// when it reaches MetadataInfo.
        /// </summary>
        private Catalog Metadata = null;

        private const string latinEncoding = "iso-8859-1";

        private const string unitEntityName = "c_ClaveUnidad";

        private List<string> createdFiles = new List<string>();

        public FlatFileDAC(Catalog metadata)
        {
            this.Metadata = metadata;
        }


        public List<T> Read()
        {
            return GetData();
        }

        private List<T> GetData()
        {
            DomainEntityMapper<T> domainEntityMapper = new DomainEntityMapper<T>();
            List<T> list = Activator.CreateInstance(typeof(List<T>)) as List<T>;
            Dictionary<string, string> dictionary = null;
            foreach (var mi in Metadata.MetadataInfo)
            {
                string[][] arrayString = null;
                Assembly executingAssembly = Assembly.GetExecutingAssembly();
                // The resource name is the assembly name, then Resources, then the file name. An
                // unknown name yields a null stream, and the StreamReader constructor then throws
                // ArgumentNullException.
                string name = string.Format("{0}.Resources.{1}", executingAssembly.GetName().Name, mi.FileName);
                using (Stream stream = executingAssembly.GetManifestResourceStream(name))
                {
                    using (TextReader textReader = new StreamReader(stream, GetProperEncoding(mi.SheetName)))
                    {
                        // Lines split on carriage return, each loses its leading line feed, and
                        // cells split on tab, so text a\tb\r\nc\td becomes rows [a,b] and [c,d].
                        arrayString = textReader.ReadToEnd().Split('\r').Select(x => x.TrimStart('\n')
                                                                                      .Split('\t'))
                                                                                      .ToArray();
                    }
                }
                // Header values come from the current file only; the dictionary is replaced for
                // each MetadataInfo.
                dictionary = GetSingleValues(mi, arrayString);
                var items = mi.MetadataFields.Select(p => p)
                                             .Where(x => !x.IsSingle)
                                             .ToList();
                // Row locations are 1-based and inclusive and come from the first non-single
                // field, so FirstRowLocation 3 and LastRowLocation 5 read indexes 2, 3 and 4. With
                // no non-single field, First throws InvalidOperationException; non-numeric text
                // makes int.Parse throw FormatException.
                var firstIndex = int.Parse(items.First().FirstRowLocation) - 1;
                var lastIndex = int.Parse(items.First().LastRowLocation);
                for (int i = firstIndex; i < lastIndex; i++)
                {
                    list.Add(@domainEntityMapper.Map(arrayString[i], dictionary));
                }
            }
            return list;
        }



        /// <summary>
        /// Fields flagged IsSingle, sorted by ColumnLocation compared as strings, are read from the
        /// row at the first field's FirstRowLocation. Cells are taken from column 0 upwards in that
        /// order, not from their ColumnLocation. Three single fields with FirstRowLocation 1 read
        /// content[0][0], [0][1] and [0][2]. No single fields gives an empty dictionary; a repeated
        /// EntityFieldName makes Add throw ArgumentException.
        /// </summary>
        private Dictionary<string, string> GetSingleValues(MetadataInfo mi, string[][] content)
        {
            Dictionary<string, string> dictionary = new Dictionary<string, string>();
            List<MetadataField> list = (from p in mi.MetadataFields
                                        where p.IsSingle
                                        orderby p.ColumnLocation
                                        select p).ToList();
            int num;
            int num2;
            if (list != null && list.Count > 0)
            {
                num = int.Parse(list.First().FirstRowLocation) - 1;
                num2 = 0;
                using (List<MetadataField>.Enumerator enumerator = list.GetEnumerator())
                {
                    while (enumerator.MoveNext())
                    {
                        MetadataField metadataField = enumerator.Current;
                        dictionary.Add(metadataField.EntityFieldName, Convert.ToString(content[num][num2++]));
                    }
                }
            }
            return dictionary;
        }

        /// <summary>
        /// A sheet named exactly as unitEntityName is decoded as UTF-16 little-endian, and every
        /// other sheet as ISO-8859-1. A null sheetName throws NullReferenceException.
        /// </summary>
        private Encoding GetProperEncoding(string sheetName)
        {
            if (sheetName.Equals(unitEntityName))
                return System.Text.Encoding.Unicode;
            return System.Text.Encoding.GetEncoding(latinEncoding);
        }
    }
}
