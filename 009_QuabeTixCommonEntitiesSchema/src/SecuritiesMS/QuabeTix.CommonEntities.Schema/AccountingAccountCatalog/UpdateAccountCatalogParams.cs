/*
 * Wraps a list of AccountingAccountCatalog entries as the serialized request for an update.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuabeTix.CommonEntities.Schema
{
    #region UpdateAccountCatalogParams
    /// <summary>
    /// Parámetros de AccountCatalog
    /// </summary>
    [DataContract]
    public class UpdateAccountCatalogParams
    {
        /// <summary>
        /// This is the only member in the contract, and it has no initializer, so it stays null
        /// unless a caller assigns it.
        /// </summary>
        [DataMember]
        public List<AccountingAccountCatalog> AccountCatalog { get; set; }
    }
    #endregion
}
