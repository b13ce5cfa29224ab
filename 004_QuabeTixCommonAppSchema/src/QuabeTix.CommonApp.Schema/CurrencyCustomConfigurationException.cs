/*
 * Gives the CurrencyCustomConfiguration component its own BaseException type. Callers can
 * construct it with a string code and a message, optionally adding a numeric errorCode and an
 * inner exception. The getDefault overloads instead hash the failing MethodBase into a code via
 * HashUtils.getHash and fall back to baseMessage.
 */
using System;
using LanvoDor.Common.ManageException;
using LanvoDor.Common.Library.Public;
using System.Reflection;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    public class CurrencyCustomConfigurationException : BaseException
    {
        public CurrencyCustomConfigurationException()
        {

        }
        public CurrencyCustomConfigurationException(string code, string message) : base(code, message)
        {

        }
        public CurrencyCustomConfigurationException(string code, string message, Exception innerException) : base(code, message, innerException) { }
        protected CurrencyCustomConfigurationException(string code, SerializationInfo info, StreamingContext context) : base(code, info, context) { }
        /// <summary>
        /// Adds a numeric errorCode next to the string code. The inner exception is optional and
        /// defaults to null.
        /// </summary>
        public CurrencyCustomConfigurationException(Int32 errorCode,string code, string message, Exception innerException = null) : base(errorCode,code, message, innerException) { }
        public override string baseMessage
        {
            get { return "Ourrió un error en el componente de CurrencyCustomConfiguration"; }
        }

        /// <summary>
        /// Keeps the caught exception as the cause with baseMessage as the text; no numeric
        /// errorCode is set here.
        /// </summary>
        public override BaseException getDefault(MethodBase methodBase, Exception innerException)
        {
            return new CurrencyCustomConfigurationException(
                 code: HashUtils.getHash(methodBase),
                 message: baseMessage,
                 innerException: innerException);
        }
        public override BaseException getDefault(MethodBase methodBase, string message)
        {
            return new CurrencyCustomConfigurationException(
                code: HashUtils.getHash(methodBase),
                message: message);
        }
        /// <summary>
        /// Produces an exception carrying only the method-derived code and baseMessage.
        /// </summary>
        public override BaseException getDefault(MethodBase methodBase)
        {
            return new CurrencyCustomConfigurationException(
                code: HashUtils.getHash(methodBase),
                message: baseMessage);
        }

    }
}
