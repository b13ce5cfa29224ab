/*
 * Query contract wrapping a single CurrencyCustomKeyParams key, which is null unless set.
 */
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    [DataContract]
    public class GetAllCurrencyCustomOrDefaultParams
    {
        [DataMember]
        public CurrencyCustomKeyParams Params { get; set; }
    }
}
