/*
 * Certificate record with a number, an attachment URL, validity dates, a byte-sized state and
 * type, and an instance Guid.
 */
using LanvoDor.Common.Base.Schema;
using QuabeTix.CommonApp.Schema;
using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    /// <summary>
    /// State and Type are bytes, so they hold 0 to 255. InitialDate and FinalDate are not nullable,
    /// so an unset date reads as DateTime.MinValue rather than null, unlike the nullable FinalDate
    /// of CertificateDetails. No MaxLength limits the strings here.
    /// </summary>
    [Serializable()]
    [DataContract()]
    public class BaseCertificate : DataEntityBase
    {
        /// <summary>
        /// Numerocertificadosat
        /// </summary>
        [DataMember()]
        public virtual string CertificateNumber { get; set; }
        /// <summary>
        /// UrlaDjuntar
        /// </summary>
        [DataMember()]
        public virtual string Url { get; set; }
        /// <summary>
        /// Fechainicial
        /// </summary>
        [DataMember()]
        public virtual DateTime InitialDate { get; set; }
        /// <summary>
        /// Fechafinal
        /// </summary>
        [DataMember()]
        public virtual DateTime FinalDate { get; set; }
        /// <summary>
        /// Estado
        /// </summary>
        [DataMember()]
        public virtual byte State { get; set; }
        /// <summary>
        /// Tipo
        /// </summary>
        [DataMember()]
        public virtual byte Type { get; set; }
        /// <summary>
        /// IdNombreSistema
        /// </summary>
        [DataMember()]
        public virtual Guid InstanceId { get; set; }
    }
}
