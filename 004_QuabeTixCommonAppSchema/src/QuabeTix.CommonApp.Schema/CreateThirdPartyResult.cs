/*
 * Empty result type for third-party creation that carries no data.
 */
namespace QuabeTix.CommonApp.Schema
{
    public class CreateThirdPartyResult
    {
        public CreateThirdPartyResult()
        {

        }
    }
}
