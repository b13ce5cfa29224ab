/*
 * Gives the user-configuration component its own BaseException type. It can be created directly
 * from a code and a message. The getDefault overloads instead derive the code from the failing
 * MethodBase through HashUtils.getHash and use baseMessage unless a message is passed in.
 */
using LanvoDor.Common.Library.Public;
using LanvoDor.Common.ManageException;
using System;
using System.Reflection;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    public class CustomUserSettingException : BaseException
    {
        public CustomUserSettingException()
        {

        }

        public CustomUserSettingException(string code, string message) : base(code, message)
        {

        }

        public CustomUserSettingException(string code, string message, Exception innerException) : base(code, message, innerException) { }
        /// <summary>
        /// Protected, so it is reachable only from subclasses or by reflection during
        /// deserialization; the code is passed along with the serialized data.
        /// </summary>
        protected CustomUserSettingException(String code, SerializationInfo info, StreamingContext context) : base(code, info, context) { }

        public override string baseMessage
        {
            get { return "Ocurrió un error en el componente de configuración de usuario"; }
        }

        /// <summary>
        /// Keeps the caught exception as the cause while replacing its text with baseMessage.
        /// </summary>
        public override BaseException getDefault(MethodBase methodBase, Exception innerException)
        {
            return new CustomUserSettingException(
                 code: HashUtils.getHash(methodBase),
                 message: baseMessage,
                 innerException: innerException);
        }

        /// <summary>
        /// The caller's message is used in place of baseMessage, with no inner exception.
        /// </summary>
        public override BaseException getDefault(MethodBase methodBase, string message)
        {
            return new CustomUserSettingException(
                code: HashUtils.getHash(methodBase),
                message: message);
        }
        public override BaseException getDefault(MethodBase methodBase)
        {
            return new CustomUserSettingException(
                code: HashUtils.getHash(methodBase),
                message: baseMessage);
        }
    }
}
