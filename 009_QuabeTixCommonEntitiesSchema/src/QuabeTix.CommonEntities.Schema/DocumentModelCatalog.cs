using LanvoDor.Common.Base.Schema;
using System;
using System.Runtime.Serialization;

namespace QuabeTix.CommonEntities.Schema
{
    /// <summary>
    /// Clase que representa un catalogo de modelos de documentos
    /// </summary>
    [Serializable]
    [DataContract]
    public class DocumentModelCatalog : CatalogEntity
    {
        /// <summary>
        /// Obtiene y establece la aplicación origen del modelo en el catálogo
        /// </summary>
        [DataMember]
        public string Origin { get; set; }
        
        /// <summary>
        /// Obtiene y establece el Id del tipo de documento al que pertenece el modelo de impresión
        /// </summary>
        [DataMember]
        public Nullable<Guid> ProofTypeID { get; set; }
    }
}
