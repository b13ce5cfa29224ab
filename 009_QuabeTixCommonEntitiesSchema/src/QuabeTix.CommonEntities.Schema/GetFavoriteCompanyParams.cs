/*
 * Request contract holding one filter expression that selects FavoriteCompany records, with no
 * base class.
 */
using System;
using System.Linq.Expressions;
using System.Runtime.Serialization;

namespace QuabeTix.CommonEntities.Schema
{
    [DataContract]
    public class GetFavoriteCompanyParams
    {
        [DataMember]
        public Expression<Func<FavoriteCompany, bool>> Expression { get; set; }
    }
}
