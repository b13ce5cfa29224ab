using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace QuabeTix.CommonEntities.Schema
{
    /// <summary>
    /// Clase que representa un Tipo de Empresa
    /// </summary>
    [Serializable]
    [DataContract]
    public class CompanyType
    {
        /// <summary>
        /// Constructor base de la clase
        /// </summary>
        public CompanyType()
        {
            // Starting with an empty list lets callers add regimes without a null check.
            // Deserialization that skips constructors, such as DataContractSerializer, can still
            // leave this list null.
            this.TaxRegime = new List<TaxRegime>();
        }

        /// <summary>
        /// Obtiene y establece el identificador único del Tipo de Empresa
        /// </summary>
        [Key]
        [DataMember]
        public int Id { get; set; }

        /// <summary>
        /// Obtiene y establece el Nombre del tipo de empresa
        /// </summary>
        [DataMember]
        [DataType(DataType.Text)]
        public string Name { get; set; }

        /// <summary>
        /// Obtiene y establece la lista de régimenes fiscales asociados al tipo de empresa
        /// </summary>
        [DataMember]
        public virtual List<TaxRegime> TaxRegime { get; set; }
    }
}
