using LanvoDor.Common.Base.Schema;
using System.Runtime.Serialization;

namespace QuabeTix.CommonEntities.Schema
{
    /// <summary>
    /// Clase que representa una Lista Efos Totals
    /// </summary>
    [DataContract]
    public class EfosTotals : BaseEntity
    {
        /// <summary>
        /// Obtiene y establece la situación de la empresa
        /// </summary>
        [DataMember]
        public string Situation { get; set; }

        /// <summary>
        /// Obtiene y establece el total de las situaciones  de la empresa
        /// </summary>
        [DataMember]
        public int  Total { get; set; }
    }
}
