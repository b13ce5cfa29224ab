/*
 * Carries FiscalAcountingAccount entries for an update as a single serialized list, with no base
 * class.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuabeTix.CommonEntities.Schema
{
    #region UpdateFiscalAcountingAccountParams
    /// <summary>
    /// Parametros de FiscalAcountingAccount
    /// </summary>
    [DataContract]
    public class UpdateFiscalAcountingAccountParams
    {
        /// <summary>
        /// Marked DataMember so it is serialized; the list is null unless assigned.
        /// </summary>
        [DataMember]
        public List<FiscalAcountingAccount> FiscalAcountingAccount { get; set; }
    }
    #endregion
}
