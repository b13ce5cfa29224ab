/*
 * Gives the Companies component its own BaseException type. It is created either directly with a
 * code and a message, or through getDefault. getDefault derives the code from the failing
 * MethodBase via HashUtils.getHash and uses baseMessage whenever the caller supplies no message.
 */
using System;
using LanvoDor.Common.ManageException;
using LanvoDor.Common.Library.Public;
using System.Reflection;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    public class CompaniesException : BaseException
    {
        public CompaniesException()
        {

        }
        public CompaniesException(string code, string message) : base(code, message)
        {

        }
        public CompaniesException(string code, string message, Exception innerException) : base(code, message, innerException) { }
        protected CompaniesException(string code, SerializationInfo info, StreamingContext context) : base(code, info, context) { }

        public override string baseMessage
        {
            get { return "Ourrió un error en el componente de Companies"; }
        }

        /// <summary>
        /// Wraps the caught exception as the inner cause and always uses baseMessage as the text.
        /// </summary>
        public override BaseException getDefault(MethodBase methodBase, Exception innerException)
        {
            return new CompaniesException(
                 code: HashUtils.getHash(methodBase),
                 message: baseMessage,
                 innerException: innerException);
        }
        /// <summary>
        /// The supplied message replaces baseMessage, and no inner exception is kept.
        /// </summary>
        public override BaseException getDefault(MethodBase methodBase, string message)
        {
            return new CompaniesException(
                code: HashUtils.getHash(methodBase),
                message: message);
        }
        public override BaseException getDefault(MethodBase methodBase)
        {
            return new CompaniesException(
                code: HashUtils.getHash(methodBase),
                message: baseMessage);
        }

    }
}
