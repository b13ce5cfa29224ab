/*
 * Gives the Certs component its own BaseException type. Callers can construct it with a code and a
 * message. They can also call getDefault, which computes the code from the failing MethodBase via
 * HashUtils.getHash and uses baseMessage whenever no message is passed in.
 */
using System;
using LanvoDor.Common.ManageException;
using LanvoDor.Common.Library.Public;
using System.Reflection;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    public class CertException : BaseException
    {
        public CertException()
        {

        }
        public CertException(string code, string message) : base(code, message)
        {

        }
        public CertException(string code, string message, Exception innerException) : base(code, message, innerException) { }
        protected CertException(string code, SerializationInfo info, StreamingContext context) : base(code, info, context) { }

        public override string baseMessage
        {
            get { return "Ourrió un error en el componente de Certs"; }
        }

        public override BaseException getDefault(MethodBase methodBase, Exception innerException)
        {
            return new CertException(
                 code: HashUtils.getHash(methodBase),
                 message: baseMessage,
                 innerException: innerException);
        }
        /// <summary>
        /// The given message replaces baseMessage entirely, and no inner exception is attached.
        /// </summary>
        public override BaseException getDefault(MethodBase methodBase, string message)
        {
            return new CertException(
                code: HashUtils.getHash(methodBase),
                message: message);
        }
        /// <summary>
        /// With neither a message nor an inner exception, the result carries only the
        /// method-derived code and baseMessage.
        /// </summary>
        public override BaseException getDefault(MethodBase methodBase)
        {
            return new CertException(
                code: HashUtils.getHash(methodBase),
                message: baseMessage);
        }

    }
}
