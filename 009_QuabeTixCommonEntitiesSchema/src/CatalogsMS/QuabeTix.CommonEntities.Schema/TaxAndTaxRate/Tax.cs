using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using LanvoDor.Common.Base.Schema;

namespace QuabeTix.CommonEntities.Schema
{
    #region Tax

    /// <summary>
    /// Clase que representa la entidad Tax
    /// </summary> 
    [DataContract]
    public class Tax : BaseEntity
    {
        /// <summary>
        /// Code
        /// </summary>
        [DataMember]
        [MaxLength(3)]
        public string Code { get; set; }

        /// <summary>
        /// Description
        /// </summary>
        [DataMember]
        [MaxLength(20)]
        public string Description { get; set; }

        /// <summary>
        /// TaxLevelType
        /// </summary>
        [DataMember]
        public int TaxLevelType { get; set; }

        /// <summary>
        /// CodeState
        /// </summary>
        [DataMember]
        [MaxLength(5)]
        public string CodeState { get; set; } 
    }
    #endregion
}
