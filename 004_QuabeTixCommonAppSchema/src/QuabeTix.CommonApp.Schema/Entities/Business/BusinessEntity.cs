/*
 * Catalog entity that adds a Nip and a Code to the fields of IdentityCatalogEntity.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using LanvoDor.Common.Base.Schema;

namespace QuabeTix.CommonApp.Schema
{
    /// <summary>
    /// Both added properties are virtual, capped at 50 characters by MaxLength, and serialized as
    /// data members.
    /// </summary>
    [Serializable()]
    [DataContract()]
    /// <summary>
    /// Entidad base para cualquier catalogo
    /// </summary>
    public class BusinessEntity : IdentityCatalogEntity
    {
        #region PROPERTIES
        /// <summary>
        /// nip
        /// </summary>
        [MaxLength(50)]
        [DataMember()]        
        public virtual string Nip { get; set; }
        /// <summary>
        /// codigobaseentidad
        /// </summary>
        [MaxLength(50)]
        [DataMember()]
        public virtual string Code { get; set; }
        #endregion
    }
}
