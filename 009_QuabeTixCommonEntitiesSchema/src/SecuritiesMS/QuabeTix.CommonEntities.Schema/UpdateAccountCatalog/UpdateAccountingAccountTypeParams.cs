/*
 * Carries AccountingAccountType entries for an update as a single serialized list, with no base
 * class.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuabeTix.CommonEntities.Schema
{
    #region UpdateAccountingTypeCatalogParams
    /// <summary>
    /// Parámetros de AccountingTypeCatalog
    /// </summary>
    [DataContract]
    public class UpdateAccountingAccountTypeParams
    {
        /// <summary>
        /// Marked DataMember so it is serialized; it is null until assigned.
        /// </summary>
        [DataMember]
        public List<AccountingAccountType> AccountingAccountType { get; set; }
    }
    #endregion
}
