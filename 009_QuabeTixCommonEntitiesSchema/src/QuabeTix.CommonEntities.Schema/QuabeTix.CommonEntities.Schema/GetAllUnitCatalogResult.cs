/*
 * Reply that returns Unit items as one list named Unit.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
namespace QuabeTix.CommonEntities.Schema
{
    public class GetAllUnitCatalogResult
    {
        [DataMember()]
        public List<Unit> Unit { get; set; }
    }
}
