/*
 * Two exchange rate types, Accounting 1 and Banking 2; zero is unnamed.
 */
namespace QuabeTix.CommonApp.Schema
{
    public enum ExchangeRateTypes
    {
        Accounting = 1,
        Banking = 2,
    }
}
