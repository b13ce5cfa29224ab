/*
 * Exception type for the account segment code, built on BaseException. It can be created directly
 * with a code and a message. The getDefault overloads instead hash the failing MethodBase into a
 * code through HashUtils.getHash and fall back to baseMessage when no message is given.
 */
using System;
using LanvoDor.Common.ManageException;
using LanvoDor.Common.Library.Public;
using System.Reflection;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    public class CommonAppAccountSegmentException : BaseException
    {
        public CommonAppAccountSegmentException()
        {

        }
        public CommonAppAccountSegmentException(string code, string message) : base(code, message)
        {

        }
        public CommonAppAccountSegmentException(string code, string message, Exception innerException) : base(code, message, innerException) { }
        protected CommonAppAccountSegmentException(string code, SerializationInfo info, StreamingContext context) : base(code, info, context) { }

        /// <summary>
        /// Unlike the other exceptions here, this default text names no component, so it does not
        /// say where the error arose.
        /// </summary>
        public override string baseMessage => "Ocurrió un error.";

        /// <summary>
        /// Keeps the caught exception as the cause, while the message is always the generic
        /// baseMessage.
        /// </summary>
        public override BaseException getDefault(MethodBase methodBase, Exception innerException)
        {
            return new CommonAppAccountSegmentException(
                 code: HashUtils.getHash(methodBase),
                 message: baseMessage,
                 innerException: innerException);
        }
        public override BaseException getDefault(MethodBase methodBase, string message)
        {
            return new CommonAppAccountSegmentException(
                code: HashUtils.getHash(methodBase),
                message: message);
        }
        public override BaseException getDefault(MethodBase methodBase)
        {
            return new CommonAppAccountSegmentException(
                code: HashUtils.getHash(methodBase),
                message: baseMessage);
        }

    }
}
