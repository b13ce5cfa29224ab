/*
 * Query contract wrapping only a CurrencyCustomKeyParams key, which is null unless set.
 */
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    [DataContract]
    public class GetAllCurrencyCustomParams
    {
        [DataMember]
        public CurrencyCustomKeyParams Params { get; set; }
    }
}
