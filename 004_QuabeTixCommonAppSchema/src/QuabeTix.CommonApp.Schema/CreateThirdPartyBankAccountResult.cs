using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    /// <summary>
    /// Resultado de la propiedad CreateThirdPartyBankAccountResult
    /// </summary>
    [DataContract]
    public class CreateThirdPartyBankAccountResult
    {
    }
}
