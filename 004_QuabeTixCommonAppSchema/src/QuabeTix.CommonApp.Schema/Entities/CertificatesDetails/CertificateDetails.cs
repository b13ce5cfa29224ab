using System;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    /// <summary>
    /// Detalle de los datos del certificado obtenido del binario
    /// </summary>
    [DataContract()]
    [Serializable()]
    public class CertificateDetails
    {
        /// <summary>
        /// RFC del contribuyente
        /// </summary>
        [DataMember()]
        public String Rfc { get; set; }
        /// <summary>
        /// Numero del Certificado
        /// </summary>
        [DataMember()]
        public String CertNumber { get; set; }
        /// <summary>
        /// Modulo de la clave
        /// </summary>
        [DataMember()]
        public String Modulus { get; set; }
        /// <summary>
        /// Tipo del certificado
        /// </summary>
        [DataMember()]
        public int CertificateTypeId { get; set; }
        /// <summary>
        /// Atributo que identifica el tipo de contribuyente
        /// </summary>
        [DataMember()]
        public int LegalPersonalityId { get; set; }
        /// <summary>
        /// Fecha inicial del certificado
        /// </summary>
        [DataMember()]
        public DateTime InitialDate { get; set; }
        /// <summary>
        /// Fecha final del certificado
        /// </summary>
        [DataMember()]
        public DateTime? FinalDate { get; set; }
        /// <summary>
        /// Nombre del contribuyente
        /// </summary>
        [DataMember()]
        public String SocialReason { get; set; }

    }
}
