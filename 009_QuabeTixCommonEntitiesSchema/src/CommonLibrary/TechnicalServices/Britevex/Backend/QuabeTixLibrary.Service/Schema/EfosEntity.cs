using LanvoDor.Common.Base.Schema;
using System.Runtime.Serialization;

namespace QuabeTix.CommonEntities.Schema
{
    /// <summary>
    /// Clase que representa una Lista Efos (Endpoint -> EfosList)
    /// </summary>
    [DataContract]
    public class EfosEntity : BaseEntity
    {
        /// <summary>
        /// Obtiene y establece el RFC de la empresa
        /// </summary>
        [DataMember]
        public string RFC { get; set; }

        /// <summary>
        /// Obtiene y establece el Nombre de la empresa
        /// </summary>
        [DataMember]
        public string Name { get; set; }

        /// <summary>
        /// Obtiene y establece la situación de la empresa
        /// </summary>
        [DataMember]
        public string Situation { get; set; }

    }
}
