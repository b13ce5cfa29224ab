/*
 * Carries FavoriteCompany entries for an update as a single serialized list.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuabeTix.CommonEntities.Schema
{
    #region UpdateFavoriteCompanyParams
    /// <summary>
    /// Parametros de FavoriteCompany
    /// </summary>
    [DataContract]
    public class UpdateFavoriteCompanyParams
    {
        /// <summary>
        /// With no base class, this list is the whole contract, and it is null until set.
        /// </summary>
        [DataMember]
        public List<FavoriteCompany> FavoriteCompany { get; set; }
    }
    #endregion
}
