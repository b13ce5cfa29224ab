using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace QuabeTix.CommonEntities.Schema
{    
    /// <summary>
    /// Definición de la clase que contiene la composición de la entidad de la clase de mapeo típo percepción.
    /// </summary>
    [DataContract]
    public class TypePerception : CatalogExtend
    {        
        /// <summary>
        /// Gets or sets the code
        /// </summary>
        [DataMember]
        [MaxLength(8)]
        public string Code { get; set; }
    }    
}
