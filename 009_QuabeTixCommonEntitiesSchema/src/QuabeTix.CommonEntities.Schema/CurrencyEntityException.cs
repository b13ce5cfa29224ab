/*
 * Exception type for the currency entity component, derived from BaseException. Its constructors
 * pass their arguments to the base, including one with a numeric error code that
 * CurrencyExceptionFactory uses. The getDefault overrides build new instances coded by
 * HashUtils.getHash of the given MethodBase.
 */
using LanvoDor.Common.ManageException;
using System;
using System.Reflection;
using LanvoDor.Common.Library.Public;
using System.Runtime.Serialization;

namespace QuabeTix.CommonEntities.Schema
{
    public class CurrencyEntityException : BaseException
    {
        public CurrencyEntityException() : base() { }

        public CurrencyEntityException(string code, string message)
            : base(code, message)
        {

        }

        public CurrencyEntityException(string code, string message, Exception innerException)
            : base(code, message, innerException)
        {

        }

        protected CurrencyEntityException(string code, SerializationInfo info, StreamingContext context)
            : base(code, info, context)
        {

        }
        /// <summary>
        /// innerException defaults to null, so a numeric code, a code string and a message are
        /// enough. An int first argument cannot match the three-argument constructor that starts
        /// with a string.
        /// </summary>
        public CurrencyEntityException(int errorCode, string code, string message, Exception innerException = null)
    : base(errorCode, code, message, innerException)
        {
        }

        public override string baseMessage
        {
            get => "Ourrió un error en el componente de CurrencyEntity";
        }

        public override BaseException getDefault(MethodBase methodBase, Exception innerException)
        {
            return new CurrencyEntityException(HashUtils.getHash(methodBase), this.baseMessage, innerException);
        }

        /// <summary>
        /// Uses the caller's message.
        /// </summary>
        public override BaseException getDefault(MethodBase methodBase, string message)
        {
            return new CurrencyEntityException(HashUtils.getHash(methodBase), message);
        }

        public override BaseException getDefault(MethodBase methodBase)
        {
            return new CurrencyEntityException(HashUtils.getHash(methodBase), this.baseMessage);
        }

    }
}
