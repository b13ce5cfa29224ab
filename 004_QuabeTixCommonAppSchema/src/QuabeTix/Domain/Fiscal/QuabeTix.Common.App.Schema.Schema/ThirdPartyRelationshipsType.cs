/*
 * Two third-party relationship kinds, numbered 1 and 2; zero is unnamed.
 */
namespace QuabeTix.CommonApp.Schema.Schema.ThirdParty
{
    public enum ThirdPartyRelationshipsType
    {
        PaymentsMediaType = 1,
        Suppliers = 2
    }
}
