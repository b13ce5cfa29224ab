using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.Serialization;
using System.Xml.Serialization;

using LanvoDor.Common.Base.Schema;
using LanvoDor.Common.Base.Schema.Entities.Cfdi33;

namespace QuabeTix.CommonApp.Schema
{
    /// <summary>
    /// Modelo de proveedor
    /// </summary>
    [Serializable]
    [DataContract]
    public class Supplier : DataEntityBase
    {
        /// <summary>
        /// Código
        /// </summary>
        [DataMember]
        public int Code { set; get; }

        /// <summary>
        /// R.F.C
        /// </summary>
        [DataMember]
        public string RFC { set; get; }

        /// <summary>
        /// Nombre
        /// </summary>
        [DataMember]
        public string Name { get; set; }

        /// <summary>
        /// Tipo de tercero
        /// </summary>
        [DataMember]
        public string ThirdPartyTypeID { get; set; }

        /// <summary>
        /// El tipo de operación operación con el tercero
        /// </summary>
        [DataMember]
        public string TransactionTypeID { get; set; }
        /// <summary>
        /// Número de ID fiscal
        /// </summary>
        [DataMember]
        public string IdFiscalNumber { get; set; }

        /// <summary>
        /// Nombre extranjero
        /// </summary>
        [DataMember]
        public string ForeignName { get; set; }

        /// <summary>
        /// País de residencia
        /// </summary>
        [DataMember]
        public string ResidentCountryCode { get; set; }

        /// <summary>
        /// Nacionalidad
        /// </summary>
        [DataMember]
        public string Nationality { get; set; }

        /// <summary>
        /// Banco
        /// </summary>
        [DataMember]
        public string BankID { get; set; }

        /// <summary>
        /// Sucursal
        /// </summary>
        [DataMember]
        public string BranchOffice { get; set; }

        /// <summary>
        /// CLABE
        /// </summary>
        [DataMember]
        public string CLABE { get; set; }

        /// <summary>
        /// Referencia
        /// </summary>
        [DataMember]
        public string Reference { get; set; }

        /// <summary>
        /// ID de la empresa
        /// </summary>
        [DataMember]
        public Guid InstanceID { get; set; }

        /// <summary>
        /// ID de estado 
        /// </summary>
        [DataMember]
        public int StatusID { get; set; }

        /// <summary>
        /// Propiedad oculta para la creacion de duplicados
        /// </summary>
        [DataMember]
        public bool BeforeDuplicated { get; private set; } = true;

        /// <summary>
        /// Constructor
        /// </summary>
        public Supplier() { }

        /// <summary>
        /// Fecha de registro
        /// </summary>
        [DataMember]
        public DateTime CreationDate { get; set; }

        /// <summary>
        /// Id Tipo de operaciones
        /// </summary>
        [DataMember]
        public Guid? OperationTypeID { get; set; }

        /// <summary>
        /// Id Tipo de documento
        /// </summary>
        [DataMember]
        public Guid? DocumentTypeID { get; set; }
    }
}
