using System.Collections.Generic;
using System.Runtime.Serialization;
using LanvoDor.Common.Base.Schema;

namespace QuabeTix.CommonApp.Schema
{
    /// <summary>
    /// Campo de entrada con su valor para realizar la validación de una existen en la base.
    /// </summary>
    public class TagEntityFieldValue
    {
        /// <summary>
        /// Campo
        /// </summary>
        public string Field { get; set; }

        /// <summary>
        /// Valor del campo
        /// </summary>
        public string Value { get; set; }

        /// <summary>
        /// Obtiene una lista de texto con los campos de los elementos para realizar la comparación
        /// </summary>
        /// <param name="items"></param>
        /// <returns></returns>
        public static List<string> GetFields(List<TagEntityFieldValue> items)
        {
            // Field names are returned in the same order as the items, with duplicates and null
            // Field values kept as they are. An empty list gives an empty result. A null items
            // list throws in foreach, and so does a null element when its Field is read.
            List<string> orderFields = new List<string>();
            foreach (TagEntityFieldValue item in items)
                orderFields.Add(item.Field);

            return orderFields;
        }
    }

    /// <summary>
    /// Representa una entidad relacionada con un tag
    /// </summary>
    [DataContract]
    public class TagRelatedEntity
    {
        /// <summary>
        /// Tag
        /// </summary>
        [DataMember]
        public Tag Tag { get; set; }

        /// <summary>
        /// Entidad
        /// </summary>
        [DataMember]
        public BaseEntity Entity { get; set; }

        /// <summary>
        /// Campos incluidos en la relación entre tag y entidad
        /// </summary>
        [DataMember]
        public List<string> IncludeFields { get; set; }
    }
}
