/*
 * Gives the BranchOffice component its own BaseException type. It can be built directly with a
 * code and a message. The getDefault overloads instead derive the code from the failing MethodBase
 * through HashUtils.getHash and fall back to baseMessage when no message is supplied.
 */
using System;
using LanvoDor.Common.ManageException;
using LanvoDor.Common.Library.Public;
using System.Reflection;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    public class BranchOfficeException : BaseException
    {
        public BranchOfficeException()
        {

        }
        public BranchOfficeException(string code, string message) : base(code, message)
        {

        }
        public BranchOfficeException(string code, string message, Exception innerException) : base(code, message, innerException) { }
        /// <summary>
        /// Protected, so it is reachable only from subclasses or by reflection, for example during
        /// deserialization.
        /// </summary>
        protected BranchOfficeException(string code, SerializationInfo info, StreamingContext context) : base(code, info, context) { }

        public override string baseMessage
        {
            get { return "Ourrió un error en el componente de BranchOffice"; }
        }

        /// <summary>
        /// The inner exception is kept as the cause, and the message is always baseMessage, not the
        /// inner exception's own text.
        /// </summary>
        public override BaseException getDefault(MethodBase methodBase, Exception innerException)
        {
            return new BranchOfficeException(
                 code: HashUtils.getHash(methodBase),
                 message: baseMessage,
                 innerException: innerException);
        }
        public override BaseException getDefault(MethodBase methodBase, string message)
        {
            return new BranchOfficeException(
                code: HashUtils.getHash(methodBase),
                message: message);
        }
        public override BaseException getDefault(MethodBase methodBase)
        {
            return new BranchOfficeException(
                code: HashUtils.getHash(methodBase),
                message: baseMessage);
        }

    }
}
