using LanvoDor.Common.Base.Schema;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;

namespace QuabeTix.CommonEntities.Schema
{
    /// <summary>
    /// Model Class used in coumpound taxes.
    /// </summary>
    [DataContract]
    public class TaxType:SchemaEntity
    {

        #region Properties

        /// <summary>
        /// Gets or sets the tax type identifier.
        /// </summary>
        [DataMember]
        public int ID { get; set; }

        /// <summary>
        /// Gets or sets the tax type name.
        /// </summary>
        [DataMember]
        [MaxLength(25)]
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the tax type description.
        /// </summary>
        [DataMember]
        [MaxLength(100)]
        public string Description { get; set; }
        #endregion Properties

    }
}
