using LanvoDor.Common.Base.Schema;
using System.Runtime.Serialization;

namespace QuabeTix.CommonEntities.Schema
{
    /// <summary>
    /// Clase que representa un catalogo de Tipos de Cuentas de Contabilidad
    /// </summary>
    [DataContract]
    public class AccountingAccountType : CatalogEntity
    {
    }
}
