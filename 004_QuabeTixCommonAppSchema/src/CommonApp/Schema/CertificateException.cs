/*
 * Gives the Certificate component its own BaseException type. It can be constructed with a code
 * and a message. The getDefault overloads instead take the failing MethodBase, turn it into a code
 * with HashUtils.getHash, and use baseMessage unless a custom message is supplied.
 */
using System;
using LanvoDor.Common.ManageException;
using LanvoDor.Common.Library.Public;
using System.Reflection;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    public class CertificateException : BaseException
    {
        public CertificateException()
        {

        }
        public CertificateException(string code, string message) : base(code, message)
        {

        }
        public CertificateException(string code, string message, Exception innerException) : base(code, message, innerException) { }
        protected CertificateException(string code, SerializationInfo info, StreamingContext context) : base(code, info, context) { }

        public override string baseMessage
        {
            get { return "Ourrió un error en el componente de Certificate"; }
        }

        /// <summary>
        /// The caught exception becomes the inner cause, while the text is always baseMessage, so
        /// callers cannot pass their own message in this overload.
        /// </summary>
        public override BaseException getDefault(MethodBase methodBase, Exception innerException)
        {
            return new CertificateException(
                 code: HashUtils.getHash(methodBase),
                 message: baseMessage,
                 innerException: innerException);
        }
        /// <summary>
        /// The caller's message is used as is, with no inner exception attached.
        /// </summary>
        public override BaseException getDefault(MethodBase methodBase, string message)
        {
            return new CertificateException(
                code: HashUtils.getHash(methodBase),
                message: message);
        }
        public override BaseException getDefault(MethodBase methodBase)
        {
            return new CertificateException(
                code: HashUtils.getHash(methodBase),
                message: baseMessage);
        }

    }
}
