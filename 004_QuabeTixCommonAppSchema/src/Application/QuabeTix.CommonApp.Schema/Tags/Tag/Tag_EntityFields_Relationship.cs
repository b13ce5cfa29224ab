using LanvoDor.Common.Base.Schema;
using System;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    /// <summary>
    /// Clase para contener el identificador de otras entidades
    /// </summary>
    [Serializable]
    [DataContract]
    public class TagEntityFields : DataEntityBase
    {
        /// <summary>
        /// Nombre de la columna del catalogo que se va añadir al tag
        /// </summary>
        [DataMember]
        public string EntryFieldName { get; set; }

        /// <summary>
        /// Valor de la columna del catalogo que se va añadir al tag
        /// </summary>
        [DataMember]
        public string EntryFieldValue { get; set; }

        /// <summary>
        /// Identificador de la llave que se esta relacionando
        /// </summary>
        [DataMember]
        public Guid TagID { get; set; }

        /// <summary>
        /// Identificador del la instancia
        /// </summary>
        [DataMember]
        public Guid IsntanceID { get; set; }
    }
}
