/*
 * Request contract that holds the favorite companies to create as one serialized list.
 */
using System.Collections.Generic;



using System.Runtime.Serialization;



namespace QuabeTix.CommonEntities.Schema

{
    [DataContract()]

    public class CreateFavoriteCompanyParams

    {

        [DataMember()]

        public List<FavoriteCompany> FavoriteCompany { get; set; }
    }
}
