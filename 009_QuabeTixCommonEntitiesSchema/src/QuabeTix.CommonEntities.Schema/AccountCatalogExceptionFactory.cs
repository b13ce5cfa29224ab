/*
 * Maps account catalog validation policy identifiers to ready-made
 * AccountingAccountCatalogException instances. The static constructor fills one shared dictionary
 * once, before the first use of the class, and GetExceptionByPolicyId only reads it afterwards.
 * Each entry pairs a Guid from AccountingAccountCatalogPolicyConstants with a numeric error code
 * and a message from ExceptionConstants.
 */
using LanvoDor.Common.ManageException;
using System;
using System.Collections.Generic;

namespace QuabeTix.CommonEntities.Schema
{
    public class AccountCatalogExceptionFactory
    {
        /// <summary>
        /// Keyed by policy Guid and written only in the static constructor.
        /// </summary>
        private static Dictionary<Guid, BaseException> dictionary;

        static AccountCatalogExceptionFactory()
        {
            // Add throws on a repeated key. If two policy constants share a Guid, the type
            // initializer fails and every later use of the class throws
            // TypeInitializationException.
            dictionary = new Dictionary<Guid, BaseException>();
            // The code argument is an empty string and the inner exception is null. The entry is
            // told apart by its numeric error code and message.
            dictionary.Add(AccountingAccountCatalogPolicyConstants.AccountCatalogName.Format, new AccountingAccountCatalogException(ExceptionConstants.ERROR_CODE_ACCOUNT_CATALOG_NAME_FORMAT, "", ExceptionConstants.MSG_ERROR_ACCOUNT_CATALOG_NAME_FORMAT, null));
            dictionary.Add(AccountingAccountCatalogPolicyConstants.AccountCatalogDescription.Format, new AccountingAccountCatalogException(ExceptionConstants.ERROR_CODE_ACCOUNT_CATALOG_DESCRIPTION_FORMAT, "", ExceptionConstants.MSG_ERROR_ACCOUNT_CATALOG_DESCRIPTION_FORMAT, null));
            dictionary.Add(AccountingAccountCatalogPolicyConstants.AccountCatalogCreationDate.Empty, new AccountingAccountCatalogException(ExceptionConstants.ERROR_CODE_ACCOUNT_CATALOG_CREATIONDATE_EMPTY, "", ExceptionConstants.MSG_ERROR_ACCOUNT_CATALOG_CREATIONDATE_EMPTY, null));
            dictionary.Add(AccountingAccountCatalogPolicyConstants.AccountCatalogFileName.Format, new AccountingAccountCatalogException(ExceptionConstants.ERROR_CODE_ACCOUNT_CATALOG_FILENAME_FORMAT, "", ExceptionConstants.MSG_ERROR_ACCOUNT_CATALOG_FILENAME_FORMAT, null));
            dictionary.Add(AccountingAccountCatalogPolicyConstants.AccountCatalogLevel.Values, new AccountingAccountCatalogException(ExceptionConstants.ERROR_CODE_ACCOUNT_CATALOG_LEVEL_VALUES, "", ExceptionConstants.MSG_ERROR_ACCOUNT_CATALOG_LEVEL_VALUES, null));
            dictionary.Add(AccountingAccountCatalogPolicyConstants.AccountCatalogStructure.Format, new AccountingAccountCatalogException(ExceptionConstants.ERROR_CODE_ACCOUNT_CATALOG_STRUCTURE_FORMAT, "", ExceptionConstants.MSG_ERROR_ACCOUNT_CATALOG_STRUCTURE_FORMAT, null));
            dictionary.Add(AccountingAccountCatalogPolicyConstants.AccountCatalogType.Values, new AccountingAccountCatalogException(ExceptionConstants.ERROR_CODE_ACCOUNT_CATALOG_TYPE_VALUES, "", ExceptionConstants.MSG_ERROR_ACCOUNT_CATALOG_TYPE_VALUES, null));
        }

        /// <summary>
        /// Returns the stored instance itself, so repeated calls with the same id give the same
        /// shared object. An id with no entry returns null, because TryGetValue leaves the out
        /// value at its default.
        /// </summary>
        public static BaseException GetExceptionByPolicyId(Guid PolicyId)
        {
            BaseException exception;
            dictionary.TryGetValue(PolicyId, out exception);
            return exception;
        }
    }
}
