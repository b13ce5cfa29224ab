/*
 * Query result carrying a list of Bank entities.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
namespace QuabeTix.CommonApp.Schema
{    
    [DataContract()]
    public class GetBankResult
    {
        [DataMember()]
        public List<Bank> Bank { get; set; }
    }
}
