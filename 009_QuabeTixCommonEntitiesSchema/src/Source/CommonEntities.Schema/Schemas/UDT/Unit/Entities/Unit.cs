using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace QuabeTix.CommonEntities.Schema
{    
    /// <summary>
    /// Definición de la clase que contiene la composición de la entidad de la clase unidad.
    /// </summary>
    [DataContract]
    public class Unit : CatalogExtend
    {        
        /// <summary>
        /// Gets or sets the code
        /// </summary>
        [DataMember]
        [MaxLength(3)]
        public string Code { get; set; }

        /// <summary>
        /// Gets or sets the symbol
        /// </summary>
        [DataMember]
        [MaxLength(30)]
        public string Symbol { get; set; }
    }    
}
