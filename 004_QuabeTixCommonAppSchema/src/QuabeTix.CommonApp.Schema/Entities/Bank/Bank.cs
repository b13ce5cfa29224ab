/*
 * Bank catalog entity with a fiscal code, a code and an RFC.
 */
using System;
using LanvoDor.Common.Base.Schema;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    /// <summary>
    /// The EF Core unique index rejects a second bank with the same Code under the same company
    /// value.
    /// </summary>
    [Serializable()]
    [DataContract()]
    [Microsoft.EntityFrameworkCore.Index(nameof(company), nameof(Code), IsUnique = true, Name = "IX_BankUniqueCode")]
    public class Bank : IdentityCatalogEntity
    {
        [DataMember()]
        public string FiscalCode { get; set; }
        [DataMember()]
        public string Code { get; set; }

        [DataMember()]
        public string RFC { get; set; }
    }
}
