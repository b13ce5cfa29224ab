using System.Collections.Generic;

namespace QuabeTix.CommonApp.Schema
{
    /// <summary>
    /// Resultado con un tag a relacionar con entidades
    /// </summary>
    public class TagRelationWithTag
    {
        /// <summary>
        /// Identificador de tag a usar
        /// </summary>
        public Tag Tag { get; set; }

        /// <summary>
        /// Entidades a las que se les relacionada el tag
        /// </summary>
        public System.Collections.Generic.List<TagRelationships> ToRelate { get; set; }
    }

    /// <summary>
    /// Resultado con un tag a relacionar con entidades
    /// </summary>
    public class TagRelationWithTagName
    {
        /// <summary>
        /// Nombre del tag a usar
        /// </summary>
        public string TagName { get; set; }

        /// <summary>
        /// Descripción del Tag
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// Entidades a las que se les relacionada el tag
        /// </summary>
        public System.Collections.Generic.List<TagRelationships> ToRelate { get; set; }
    }
}
