/*
 * Exposes a constant TransactionScopeOption.Suppress, so scopes built with it run outside any
 * ambient transaction.
 */
using System.Transactions;

namespace QuabeTix.CommonApp.Client
{
    public static class TransactionHelper
    {
        public static TransactionScopeOption TransactionOptions
        {
            get { return TransactionScopeOption.Suppress; }
        }
    }
}
