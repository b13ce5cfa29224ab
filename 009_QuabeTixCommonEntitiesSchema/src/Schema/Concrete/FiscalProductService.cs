/*
 * Catalog entry for a fiscal product or service code, plus a container that groups such entries.
 * TreeFiscalProductService holds the product list next to four string-to-string maps named Group,
 * Segment, Family and Class. The maps start empty, while Products stays null until it is assigned.
 */
namespace QuabeTix.CommonEntities.Schema
{
    using System;
    using System.Collections.Generic;
    using LanvoDor.Common.Base.Schema;
    using LanvoDor.Common.Library.Public.Extension;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Runtime.Serialization;

    [DataContract]
    public class FiscalProductService : CatalogExtend
    {
        #region DataMembers

        [DataMember]
        [MaxLength(8)]
        public String Code { get; set; }
        [DataMember]
        public Int32 TransferIVA { get; set; }

        [DataMember]
        public Int32 TransferIEPS { get; set; }

        [DataMember]
        [MaxLength(20)]
        public String Complement { get; set; }

        /// <summary>
        /// Limited to 8 characters, the same limit as Code.
        /// </summary>
        [DataMember]
        [MaxLength(8)]
        public String Parent { get; set; }

        #endregion
        #region constructors

        public FiscalProductService()
        {

        }

        #endregion
    }
    public class TreeFiscalProductService
    {
        #region Properties
        public List<FiscalProductService> Products { get; set; }
        /// <summary>
        /// Public fields rather than properties, created at construction so callers can add entries
        /// right away.
        /// </summary>
        public Dictionary<string, string> Group = new Dictionary<string, string>();
        public Dictionary<string, string> Segment = new Dictionary<string, string>();
        public Dictionary<string, string> Family = new Dictionary<string, string>();
        public Dictionary<string, string> Class = new Dictionary<string, string>();
   
        #endregion
    }
}
