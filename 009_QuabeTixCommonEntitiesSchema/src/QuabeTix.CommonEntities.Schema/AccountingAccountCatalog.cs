using System;
using LanvoDor.Common.Base.Schema;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace QuabeTix.CommonEntities.Schema
{
    /// <summary>
    /// Clase de configuración del catálogo de cuentas para la generación de cuentas de contabilidad
    /// </summary>
    [Serializable]
    [DataContract]
    public class AccountingAccountCatalog : CatalogEntity
    {
        /// <summary>
        /// Obtiene y establece el nombre del archivo del catálogo
        /// </summary>
        [DataMember]
        [DataType(DataType.Text)]
        public string FileName { get; set; }

        /// <summary>
        /// Obtiene y establece el nivel del catálogo
        /// </summary>
        [DataMember]
        public int Level { get; set; }

        /// <summary>
        /// Obtiene y establece la estructura de cuentas en el catálogo
        /// </summary>
        [DataMember]
        [DataType(DataType.Text)]
        public string Structure { get; set; }

        /// <summary>
        /// Obtiene el Tipo del catalogo de cuentas
        /// </summary>
        [DataMember]
        public int Type { get; set; }
    }
}
