using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace QuabeTix.CommonEntities.Schema
{
    /// <summary>
    /// Entidad de la clase de regimen fiscal.
    /// </summary>
    [DataContract]    
    [Serializable]
    public class TaxRegime : CatalogExtend
    {
        #region Properties
        /// <summary>
        /// Código del regimen fiscal 299,600, etc.
        /// </summary>
        [DataMember]
        [DataType(DataType.MultilineText)]
        public string Code { get; set; }

        /// <summary>
        /// Tipo de compañía a la que pertenece el regimen fiscal.
        /// </summary>
        [DataMember]
        public virtual CompanyType CompanyType { get; set; }

        /// <summary>
        /// En caso de que el tipo de la compañía a la que pertenece el regimen fiscal sea fisica, este campo
        /// indica si es una persona asalariada o no.
        /// </summary>
        [DataMember]
        public bool IsIndividualType { get; set; }

        /// <summary>
        /// En caso de que el tipo de la compañía a la que pertenece el regimen fiscal sea moral, este campo
        /// indica si es una compañía empleadora o no.
        /// </summary>
        [DataMember]
        public bool IsEmployerType { get; set; }


#endregion
    }
}
