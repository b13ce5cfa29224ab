/*
 * Always returns Suppress, so any TransactionScope built with it runs outside the ambient
 * transaction.
 */
using System.Transactions;

namespace QuabeTix.CommonEntities.Client
{
	public static class TransactionHelper
	{
		public static TransactionScopeOption TransactionOptions
		{
			get
			{
				return TransactionScopeOption.Suppress;
			}
		}
	}
}
