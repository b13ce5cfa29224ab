/*
 * Bank account relationship of a third party: Customer 1, Supplier 2.
 */
namespace QuabeTix.CommonApp.Schema
{
    public enum ThirdPartyBankAccountRelationshipEnum
    {
        Customer = 1,
        Supplier = 2
    }
}
