/*
 * Contact details entity with a name, phone, website and email address, plus the Guid of its
 * instance.
 */
using LanvoDor.Common.Base.Schema;
using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    /// <summary>
    /// Limits differ per field: Name allows up to 100 characters, Phone 150, and Website and
    /// EmailAddress 50 each. InstanceId has no limit. All properties are virtual and serialized as
    /// data members.
    /// </summary>
    [Serializable()]
    [DataContract()]
    public class BaseContact : DataEntityBase
    {  
        #region PROPERTIES
        /// <summary>
        /// nombre
        /// </summary>
        [MaxLength(100)]
        [DataMember()]
        public virtual string Name { get; set; }
        /// <summary>
        /// Telefono
        /// </summary>
        [MaxLength(150)]
        [DataMember()]
        public virtual string Phone { get; set; }
        /// <summary>
        /// SitioWeb
        /// </summary>
        [MaxLength(50)]
        [DataMember()]
        public virtual string Website { get; set; }
        /// <summary>
        /// CorreoElectronico
        /// </summary>
        [MaxLength(50)]
        [DataMember()]
        public virtual string EmailAddress { get; set; }
        /// <summary>
        /// IDANALITICO
        /// </summary>
        [DataMember()]
        public virtual Guid InstanceId { get; set; }
        #endregion
    }
}
