using LanvoDor.Common.Base.Schema;
using System.Runtime.Serialization;

namespace QuabeTix.CommonEntities.Schema
{
    #region CompoundTaxBase

    /// <summary>
    /// Clase que representa la entidad CompoundTaxBase
    /// </summary>
    [DataContract]
    public class CompoundTaxBase : CatalogEntity
    {
        /// <summary>
        /// Constructor predeterminado
        /// </summary>
        public CompoundTaxBase() { }
    }
    #endregion   
}
