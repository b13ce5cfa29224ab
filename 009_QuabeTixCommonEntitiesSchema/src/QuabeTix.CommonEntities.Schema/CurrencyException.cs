/*
 * Exception type for the currency component, on BaseException, with constructors that forward to
 * the base. Each getDefault override returns a new CurrencyException coded by HashUtils.getHash of
 * the given MethodBase. CurrencyExceptionFactory builds CurrencyEntityException entries, not this
 * type.
 */
using System;
using LanvoDor.Common.ManageException;
using System.Reflection;
using LanvoDor.Common.Library.Public;
using System.Runtime.Serialization;

namespace QuabeTix.CommonEntities.Schema
{
    public class CurrencyException: BaseException
    {
        public CurrencyException() : base() { }

        public CurrencyException(string code, string message)
            : base(code, message)
        {

        }

        public CurrencyException(string code, string message, Exception innerException)
            : base(code, message, innerException)
        {

        }

        protected CurrencyException(string code, SerializationInfo info, StreamingContext context)
            : base(code, info, context)
        {

        }

        public override string baseMessage
        {
            get => "Ourrió un error en el componente de Currency";
        }

        /// <summary>
        /// Uses baseMessage as the text and keeps innerException as the cause.
        /// </summary>
        public override BaseException getDefault(MethodBase methodBase, Exception innerException)
        {
            return new CurrencyException(HashUtils.getHash(methodBase), this.baseMessage, innerException);
        }

        /// <summary>
        /// Uses the caller's message and attaches no cause.
        /// </summary>
        public override BaseException getDefault(MethodBase methodBase, string message)
        {
            return new CurrencyException(HashUtils.getHash(methodBase), message);
        }

        /// <summary>
        /// Uses baseMessage as the text and attaches no cause.
        /// </summary>
        public override BaseException getDefault(MethodBase methodBase)
        {
            return new CurrencyException(HashUtils.getHash(methodBase), this.baseMessage);
        }

    }
}
