/*
 * Exception type for the currency configuration component, built on BaseException. Its
 * constructors forward to the base, and one of them also takes a numeric error code;
 * CurrencyConfigExceptionFactory uses that form. The getDefault overrides create new instances
 * coded by HashUtils.getHash of the given MethodBase.
 */
using System;
using LanvoDor.Common.ManageException;
using System.Reflection;
using LanvoDor.Common.Library.Public;
using System.Runtime.Serialization;

namespace QuabeTix.CommonEntities.Schema
{
    public class CurrencyConfigurationException : BaseException
    {
        public CurrencyConfigurationException() : base() { }

        public CurrencyConfigurationException(string code, string message)
            : base(code, message)
        {

        }

        public CurrencyConfigurationException(string code, string message, Exception innerException)
            : base(code, message, innerException)
        {

        }

        protected CurrencyConfigurationException(string code, SerializationInfo info, StreamingContext context)
            : base(code, info, context)
        {

        }
        /// <summary>
        /// innerException is optional. A call like new CurrencyConfigurationException(5, "", "m")
        /// binds here, because an int cannot convert to the string first parameter of the other
        /// three-argument constructor.
        /// </summary>
        public CurrencyConfigurationException(int errorCode, string code, string message, Exception innerException = null)
    : base(errorCode, code, message, innerException)
        {
        }
        public override string baseMessage
        {
            get => "Ourrió un error en el componente de CurrencyConfiguration";
        }

        public override BaseException getDefault(MethodBase methodBase, Exception innerException)
        {
            return new CurrencyConfigurationException(HashUtils.getHash(methodBase), this.baseMessage, innerException);
        }

        /// <summary>
        /// Uses the caller's message and no inner exception.
        /// </summary>
        public override BaseException getDefault(MethodBase methodBase, string message)
        {
            return new CurrencyConfigurationException(HashUtils.getHash(methodBase), message);
        }

        public override BaseException getDefault(MethodBase methodBase)
        {
            return new CurrencyConfigurationException(HashUtils.getHash(methodBase), this.baseMessage);
        }

    }
}
