using System;
using System.Runtime.Serialization;
using LanvoDor.Common.Base.Schema;
using LanvoDor.CommonApp.Schema;
using LanvoDor.CommonEntities.Schema;
using LanvoDor.Common.Base.Schema.Parameters.Base;
using System.Linq.Expressions;
using System.ComponentModel.DataAnnotations.Schema;

namespace QuabeTix.CommonApp.Schema
{
    /// <summary>
    /// Información de los clientes
    /// </summary>
    [Serializable()]
    [DataContract()]
    [Microsoft.EntityFrameworkCore.Index(nameof(company), nameof(InstanceID), nameof(Code), IsUnique = true, Name = "IX_Customer_UniqueCode")]
    public class Customer : DataEntityBase
    {
        /// <summary>
        /// Código del cliente
        /// </summary>
        [DataMember()]
        public int Code { get; set; }

        /// <summary>
        /// RFC del cliente
        /// </summary>
        [DataMember()]
        public string RFC { get; set; }

        /// <summary>
        /// Nombre del cliente
        /// </summary>
        [DataMember()]
        public string Name { get; set; }

        /// <summary>
        /// ID de la empresa emisora
        /// </summary>
        [DataMember()]
        public Guid? BankID { get; set; }

        /// <summary>
        /// CLABE del cliente
        /// </summary>
        [DataMember()]
        public string CLABE { get; set; }

        /// <summary>
        /// The IX_Customer_UniqueCode index on this class makes Code unique for each combination of
        /// company and InstanceID. InstanceID is nullable here.
        /// </summary>
        [DataMember()]
        public Guid? InstanceID { get; set; }

        /// <summary>
        /// This is not stored by Entity Framework and is not nullable, so its default is
        /// Guid.Empty. On CustomerEntity the same ID is a Guid?.
        /// </summary>
        [NotMapped()]
        [DataMember()]
        public Guid ThirdPartyBankAccountID { get; set; }
    }
}
