using LanvoDor.Common.Base.Schema;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.Serialization;

namespace QuabeTix.CommonEntities.Schema
{
    /// <summary>
    /// Clase que representa la asociación entre herramientas y tipos de documentos
    /// en el catalogo de modelos de documentos
    /// </summary>
    [Serializable]
    [DataContract]
    public class DocumentModelCatalogConfiguration : BaseEntity
    {
    }
}
