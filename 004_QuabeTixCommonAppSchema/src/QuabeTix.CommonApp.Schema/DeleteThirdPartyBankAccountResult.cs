using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    /// <summary>
    /// Resultado de la propiedad DeleteThirdPartyBankAccountResult
    /// </summary>
    [DataContract]
    public class DeleteThirdPartyBankAccountResult
    {
    }
}
