/*
 * Request contract that holds the currency entities to create as one serialized list.
 */
using System.Collections.Generic;



using System.Runtime.Serialization;



namespace QuabeTix.CommonEntities.Schema

{
    [DataContract()]

    public class CreateCurrencyEntityParams

    {

        [DataMember()]

        public List<CurrencyEntity> CurrencyEntity { get; set; }
    }
}
