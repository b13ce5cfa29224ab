using System;
using System.Runtime.Serialization;

namespace QuabeTix.CommonEntities.Schema
{
    /// <summary>
    /// Entidad de la clase de Taxpayer Sectors.
    /// </summary>
    [DataContract]
    [Serializable]
    public class TaxpayerSectors : CatalogExtend
    {

    }
}
