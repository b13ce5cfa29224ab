/*
 * Gives the Config component its own BaseException type, plus a constants class pairing a message
 * with a numeric code. Exceptions are built directly or through getDefault. getDefault derives the
 * code from the failing MethodBase via HashUtils.getHash and uses baseMessage when no message is
 * supplied.
 */
using System;
using LanvoDor.Common.ManageException;
using LanvoDor.Common.Library.Public;
using System.Reflection;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    public class ConfigException : BaseException
    {
        public ConfigException()
        {

        }
        public ConfigException(string code, string message) : base(code, message)
        {

        }
        public ConfigException(string code, string message, Exception innerException) : base(code, message, innerException) { }
        protected ConfigException(string code, SerializationInfo info, StreamingContext context) : base(code, info, context) { }

        public override string baseMessage
        {
            get { return "Ourrió un error en el componente de Config"; }
        }

        /// <summary>
        /// Keeps the caught exception as the cause, and the message is always baseMessage.
        /// </summary>
        public override BaseException getDefault(MethodBase methodBase, Exception innerException)
        {
            return new ConfigException(
                 code: HashUtils.getHash(methodBase),
                 message: baseMessage,
                 innerException: innerException);
        }
        public override BaseException getDefault(MethodBase methodBase, string message)
        {
            return new ConfigException(
                code: HashUtils.getHash(methodBase),
                message: message);
        }
        public override BaseException getDefault(MethodBase methodBase)
        {
            return new ConfigException(
                code: HashUtils.getHash(methodBase),
                message: baseMessage);
        }
    }

    /// <summary>
    /// Message and numeric code (5005) for an operation requested without an instance. Both are
    /// const, so their values are compiled into calling code, and changing them requires rebuilding
    /// those callers.
    /// </summary>
    public class ConfigExceptionConstant
    {
        public const string MSG_INSTANCE_EMPTY = "Es necesario especificar la instancia para la operación solicitada.";
        public const Int32 CODE_INSTANCE_EMPTY = 5005;
    }
}
