/*
 * Exception type for the account catalog component, built on BaseException. Its constructors pass
 * straight through to the base. The three getDefault overrides each build a new instance whose
 * code comes from HashUtils.getHash of the given MethodBase.
 */
using LanvoDor.Common.ManageException;
using System;
using System.Reflection;
using LanvoDor.Common.Library.Public;
using System.Runtime.Serialization;
namespace QuabeTix.CommonEntities.Schema
{
    public class AccountingAccountCatalogException : BaseException
    {
        public AccountingAccountCatalogException() : base() { }

        public AccountingAccountCatalogException(string code, string message)
            : base(code, message)
        {
        }

        public AccountingAccountCatalogException(string code, string message, Exception innerException)
            : base(code, message, innerException)
        {

        }

        protected AccountingAccountCatalogException(string code, SerializationInfo info, StreamingContext context)
            : base(code, info, context)
        {

        }
        /// <summary>
        /// AccountCatalogExceptionFactory uses this form to set a numeric error code alongside the
        /// code string.
        /// </summary>
        public AccountingAccountCatalogException(int errorCode, string code, string message, Exception innerException)
    : base(errorCode, code, message, innerException)
        {
        }
        /// <summary>
        /// Fixed Spanish text that becomes the message in the getDefault overloads that take no
        /// message.
        /// </summary>
        public override string baseMessage
        {
            get => "Ourrió un error en el componente de AccountingAccountCatalog";
        }

        public override BaseException getDefault(MethodBase methodBase, Exception innerException)
        {
            return new AccountingAccountCatalogException(HashUtils.getHash(methodBase), this.baseMessage, innerException);
        }

        /// <summary>
        /// Uses the caller's message instead of baseMessage and attaches no inner exception.
        /// </summary>
        public override BaseException getDefault(MethodBase methodBase, string message)
        {
            return new AccountingAccountCatalogException(HashUtils.getHash(methodBase), message);
        }

        public override BaseException getDefault(MethodBase methodBase)
        {
            return new AccountingAccountCatalogException(HashUtils.getHash(methodBase), this.baseMessage);
        }

    }
}
