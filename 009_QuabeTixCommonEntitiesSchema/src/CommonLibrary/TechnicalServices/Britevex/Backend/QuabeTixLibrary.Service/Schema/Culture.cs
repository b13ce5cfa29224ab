using LanvoDor.Common.Base.Schema;
using System;
using System.Runtime.Serialization;

namespace QuabeTix.CommonEntities.Schema
{
    /// <summary>
    /// Clase que representa una Cultura del catálogo de cultura-idioma
    /// </summary>
    [Serializable]
    [DataContract]
    public class Culture : CatalogEntity
    {

    }
}
