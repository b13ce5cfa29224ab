/*
 * Response contract returning the FavoriteCompany records as a list in one data member.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuabeTix.CommonEntities.Schema
{
    [DataContract]
    public class GetFavoriteCompanyResult
    {
        [DataMember]
        public List<FavoriteCompany> FavoriteCompany { get; set; }
    }
}
