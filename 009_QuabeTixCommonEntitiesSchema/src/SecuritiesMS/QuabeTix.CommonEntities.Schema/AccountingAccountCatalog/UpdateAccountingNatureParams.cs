/*
 * Wraps a list of AccountingNature entries as the serialized request for an update.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuabeTix.CommonEntities.Schema
{
    #region UpdateAccountingNatureParams
    /// <summary>
    /// Parámetros de UpdateAccountingNatureParams
    /// </summary>
    [DataContract]
    public class UpdateAccountingNatureParams
    {
        /// <summary>
        /// The list has no initializer, so it is null until the caller assigns it.
        /// </summary>
        [DataMember]
        public List<AccountingNature> AccountingNature { get; set; }
    }
    #endregion
}
