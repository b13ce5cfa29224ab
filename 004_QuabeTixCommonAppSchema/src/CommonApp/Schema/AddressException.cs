/*
 * Gives the Address component its own BaseException type. A caller can build one directly with a
 * code and a message. A caller can also use a getDefault overload, which turns the failing
 * MethodBase into a code through HashUtils.getHash and uses baseMessage unless a message is
 * passed.
 */
using LanvoDor.Common.Library.Public;
using LanvoDor.Common.ManageException;
using System;
using System.Reflection;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    public class AddressException : BaseException
    {
        public AddressException()
        {

        }
        public AddressException(string code, string message) : base(code, message)
        {

        }
        public AddressException(string code, string message, Exception innerException) : base(code, message, innerException) { }
        /// <summary>
        /// Protected, so only this class, its subclasses or reflection (as during deserialization)
        /// can reach it; the code travels with the serialized data.
        /// </summary>
        protected AddressException(string code, SerializationInfo info, StreamingContext context) : base(code, info, context) { }

        public override string baseMessage
        {
            get { return "Ourrió un error en el componente de Address"; }
        }

        /// <summary>
        /// Keeps the caught exception as the inner cause but always uses baseMessage, so the text
        /// stays fixed while the code identifies the method.
        /// </summary>
        public override BaseException getDefault(MethodBase methodBase, Exception innerException)
        {
            return new AddressException(
                 code: HashUtils.getHash(methodBase),
                 message: baseMessage,
                 innerException: innerException);
        }
        public override BaseException getDefault(MethodBase methodBase, string message)
        {
            return new AddressException(
                code: HashUtils.getHash(methodBase),
                message: message);
        }
        public override BaseException getDefault(MethodBase methodBase)
        {
            return new AddressException(
                code: HashUtils.getHash(methodBase),
                message: baseMessage);
        }

    }
}
