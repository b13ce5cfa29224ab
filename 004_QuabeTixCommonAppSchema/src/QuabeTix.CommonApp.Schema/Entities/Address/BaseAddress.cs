/*
 * Describes a postal address with street, exterior and interior numbers, locality, township,
 * state, country and zip code, plus the Guid of the instance it belongs to. Every property is
 * virtual, so derived types can override it.
 */
using LanvoDor.Common.Base.Schema;
using QuabeTix.CommonApp.Schema;
using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    /// <summary>
    /// The class is marked both Serializable and DataContract. Under the data contract only
    /// DataMember members are serialized, which covers all ten properties declared here. MaxLength
    /// caps ZipCode, Number and InternalNumber at 10 characters and the other text fields at 150;
    /// validation or an EF Core column size can enforce these limits. InstanceId has no cap.
    /// </summary>
    [Serializable]
    [DataContract()]
    public class BaseAddress : DataEntityBase
    {
        #region PROPERTIES
        /// <summary>
        /// codigopostal
        /// </summary>
        [MaxLength(10)]
        [DataMember()]
        public virtual string ZipCode { get; set; }
        /// <summary>
        /// pais
        /// </summary>
        [MaxLength(150)]
        [DataMember()]
        public virtual string Country { get; set; }
        /// <summary>
        /// municipio
        /// </summary>
        [MaxLength(150)]
        [DataMember()]
        public virtual string Township { get; set; }
        /// <summary>
        /// localidad
        /// </summary>
        [MaxLength(150)]
        [DataMember()]
        public virtual string Locality { get; set; }
        /// <summary>
        /// colonia
        /// </summary>
        [MaxLength(150)]
        [DataMember()]
        public virtual string Delegation { get; set; }
        /// <summary>
        /// estado
        /// </summary>
        [MaxLength(150)]
        [DataMember()]
        public virtual string State { get; set; }
        /// <summary>
        /// calle
        /// </summary>
        [MaxLength(150)]
        [DataMember()]
        public virtual string Street { get; set; }
        /// <summary>
        /// numeroexterior
        /// </summary>
        [MaxLength(10)]
        [DataMember()]
        public virtual string Number { get; set; }
        /// <summary>
        /// numerointerior
        /// </summary>
        [MaxLength(10)]
        [DataMember()]
        public virtual string InternalNumber { get; set; }
        /// <summary>
        /// IdInstance
        /// </summary>
        [DataMember()]
        public virtual Guid InstanceId { get; set; }
        #endregion
    }
}
