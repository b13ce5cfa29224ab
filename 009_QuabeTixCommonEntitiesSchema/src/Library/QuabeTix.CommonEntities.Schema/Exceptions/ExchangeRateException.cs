/*
 * Exception type for the ExchangeRate component, built on BaseException. The parameterized
 * constructors pass code, message and inner exception to the base unchanged. Each getDefault
 * override returns a new instance whose code is HashUtils.getHash of the given method.
 */
namespace QuabeTix.CommonEntities.Schema
{
    using LanvoDor.Common.ManageException;
    using System;
    using System.Runtime.Serialization;
    using System.Reflection;
    using LanvoDor.Common.Library.Public;

    public class ExchangeRateException : BaseException
    {
        public ExchangeRateException()
        {

        }
        public ExchangeRateException(string code, string message) : base(code, message)
        { }
        public ExchangeRateException(string code, string message, Exception innerException) : base(code, message, innerException)
        {
        }

        protected ExchangeRateException(string code,
            SerializationInfo info, StreamingContext context)
            : base(code, info, context)
        { }

        /// <summary>
        /// Fixed text naming the component. The getDefault overloads that take no message argument
        /// use it as the message.
        /// </summary>
        public override string baseMessage
        {
            get { return "Ourrió un error en el componente de ExchangeRate"; }
        }

        public override BaseException getDefault(MethodBase methodBase, Exception innerException)
        {
            return new ExchangeRateException(HashUtils.getHash(methodBase), baseMessage, innerException);
        }

        /// <summary>
        /// Uses the caller's message instead of baseMessage and attaches no inner exception.
        /// </summary>
        public override BaseException getDefault(MethodBase methodBase, string message)
        {
            return new ExchangeRateException(HashUtils.getHash(methodBase), message);
        }

        public override BaseException getDefault(MethodBase methodBase)
        {
            return new ExchangeRateException(HashUtils.getHash(methodBase), baseMessage);
        }
    }
}
