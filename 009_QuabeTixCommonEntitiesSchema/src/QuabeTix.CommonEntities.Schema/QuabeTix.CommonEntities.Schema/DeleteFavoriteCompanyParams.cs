/*
 * Request contract that lists the Guid identifiers of the favorite companies to delete.
 */
using System;

using System.Collections.Generic;




using System.Runtime.Serialization;



namespace QuabeTix.CommonEntities.Schema

{
    [DataContract()]

    public class DeleteFavoriteCompanyParams

    {

        [DataMember()]

        public List<Guid> FavoriteCompanyIds { get; set; }
    }
}
