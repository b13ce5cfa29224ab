/*
 * Gives the Contact component its own BaseException type. Callers construct it with a code and a
 * message, or call getDefault. getDefault converts the failing MethodBase into a code through
 * HashUtils.getHash and falls back to baseMessage when no message is given.
 */
using System;
using LanvoDor.Common.ManageException;
using LanvoDor.Common.Library.Public;
using System.Reflection;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    public class ContactException : BaseException
    {
        public ContactException()
        {

        }
        public ContactException(string code, string message) : base(code, message)
        {

        }
        public ContactException(string code, string message, Exception innerException) : base(code, message, innerException) { }
        protected ContactException(string code, SerializationInfo info, StreamingContext context) : base(code, info, context) { }

        public override string baseMessage
        {
            get { return "Ourrió un error en el componente de Contact"; }
        }

        /// <summary>
        /// The caught exception is kept as the inner cause, and the message is always baseMessage.
        /// </summary>
        public override BaseException getDefault(MethodBase methodBase, Exception innerException)
        {
            return new ContactException(
                 code: HashUtils.getHash(methodBase),
                 message: baseMessage,
                 innerException: innerException);
        }
        public override BaseException getDefault(MethodBase methodBase, string message)
        {
            return new ContactException(
                code: HashUtils.getHash(methodBase),
                message: message);
        }
        /// <summary>
        /// Only the method-derived code and baseMessage are set; there is no inner exception.
        /// </summary>
        public override BaseException getDefault(MethodBase methodBase)
        {
            return new ContactException(
                code: HashUtils.getHash(methodBase),
                message: baseMessage);
        }

    }
}
