/*
 * Empty result type for bank-account updates.
 */
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    [DataContract]
    public class UpdateThirdPartyBankAccountResult
    {
        public UpdateThirdPartyBankAccountResult()
        {

        }
    }
}
