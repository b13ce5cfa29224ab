using LanvoDor.Common.Base.Schema;
using System;
using System.Runtime.Serialization;

namespace QuabeTix.CommonEntities.Schema
{
    /// <summary>
    /// Clase que representa un catalogo de Naturaleza de Contabilidad
    /// </summary>
    [Serializable]
    [DataContract]
    public class AccountingNature : CatalogEntity
    {
    }
}
