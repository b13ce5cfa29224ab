using LanvoDor.Common.Base.Schema;
using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace QuabeTix.CommonEntities.Schema
{
    /// <summary>
    /// Clase que representa una aplicación de britevex en general
    /// </summary>
    [Serializable]
    [DataContract]
    public class BritevexApplication: CatalogEntity
    {

        /// <summary>
        /// Obtiene y establece el codigo de la aplicacion
        /// </summary>
        [DataMember]
        [DataType(DataType.Text)]
        public string Code { get; set; }

        /// <summary>
        /// Obtiene y establece el nombre comercial de la aplicacion
        /// </summary>
        [DataMember]
        [DataType(DataType.Text)]
        public string TradeName { get; set; }

    }
}
