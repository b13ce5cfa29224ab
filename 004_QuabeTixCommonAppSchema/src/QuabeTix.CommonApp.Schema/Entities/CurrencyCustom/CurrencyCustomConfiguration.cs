/*
 * Custom currency settings per service and instance: the symbol and its position, display and
 * exchange-rate precision, singular and plural names, an amount description, and the Guid of the
 * underlying currency. The Currency object is carried alongside these but is not stored.
 */
using LanvoDor.Common.Base.Schema;
using QuabeTix.CommonEntities.Schema;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    /// <summary>
    /// Precision, ExchangePrecision and SymbolPosition are plain ints with no range check here, so
    /// this class accepts negative values.
    /// </summary>
    [Serializable()]
    [DataContract()]      
    public class CurrencyCustomConfiguration: DataEntityBase
    {
        /// <summary>
        /// identificador
        /// </summary>
        [DataMember()]        
        public Guid ServiceID { get; set; }
        /// <summary>
        /// Simbolo
        /// </summary>
        [DataMember()]        
        public string Symbol { get; set; }
        /// <summary>
        /// Precision
        /// </summary>
        [DataMember()]  
        public int Precision { get; set; }
        /// <summary>
        /// PrecisionTipoCambio
        /// </summary>
        [DataMember()]        
        public int ExchangePrecision { get; set; }
        /// <summary>
        /// PosicionSimbolo
        /// </summary>
        [DataMember()]        
        public int SymbolPosition { get; set; }
        /// <summary>
        /// NombreSingular
        /// </summary>
        [DataMember()]        
        public string SingularName { get; set; }
        /// <summary>
        /// NombrePlural
        /// </summary>
        [DataMember()]        
        public string PluralName { get; set; }
        /// <summary>
        /// DescripcionCantidad
        /// </summary>
        [DataMember()]        
        public string AmountDescription { get; set; }
        /// <summary>
        /// MonedaID
        /// </summary>
        [DataMember()]        
        public Guid CurrencyEntityID { get; set; }
        /// <summary>
        /// FechaCreacion
        /// </summary>
        [DataMember()]        
        public DateTime CreationDate { get; set; }
        /// <summary>
        /// IdInstancia
        /// </summary>
        [DataMember()]        
        public Guid InstanceID { get; set; }
        /// <summary>
        /// NotMapped keeps EF Core from storing Currency, so it comes back null from a query unless
        /// other code sets it. DataMember still lets it serialize. CurrencyEntityID is the stored
        /// link to the currency.
        /// </summary>
        [DataMember()]
        [NotMapped()]
        public virtual CurrencyEntity Currency {get;set;}
    }
}
