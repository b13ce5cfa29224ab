/*
 * Holds one relationship type, PaymentMethod, with value 1; zero is unnamed.
 */
namespace QuabeTix.CommonApp.Schema
{
    public enum ThirdPartyRelationshipsTypeEnum
    {
        PaymentMethod = 1
    }
}
