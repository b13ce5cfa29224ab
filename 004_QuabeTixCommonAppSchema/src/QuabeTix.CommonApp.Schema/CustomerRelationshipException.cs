/*
 * Gives the customers module its own BaseException type. It can be built from a code and a
 * message, optionally adding an inner exception or a numeric errorCode. The getDefault overloads
 * derive the code from the failing MethodBase through HashUtils.getHash and use baseMessage when
 * no message is supplied.
 */
using System;
using LanvoDor.Common.ManageException;
using LanvoDor.Common.Library.Public;
using System.Reflection;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    public class CustomerRelationshipException : BaseException
    {
        public CustomerRelationshipException()
        {

        }

        public CustomerRelationshipException(string code, string message) : base(code, message)
        {

        }

        public CustomerRelationshipException(string code, string message, Exception innerException) : base(code, message, innerException) { }

        /// <summary>
        /// Carries a numeric errorCode as well as the string code. Here innerException has no
        /// default, so callers must pass one, even if it is null.
        /// </summary>
        public CustomerRelationshipException(Int32 errorCode, string code, string message, Exception innerException) : base(errorCode, code, message, innerException) { }

        protected CustomerRelationshipException(String code, SerializationInfo info, StreamingContext context) : base(code, info, context) { }

        public override string baseMessage
        {
            get { return "Error presentado en el modulo de clientes"; }
        }

        /// <summary>
        /// Keeps the caught exception as the cause and always uses baseMessage; no numeric
        /// errorCode is set.
        /// </summary>
        public override BaseException getDefault(MethodBase methodBase, Exception innerException)
        {
            return new CustomerRelationshipException(
                 code: HashUtils.getHash(methodBase),
                 message: baseMessage,
                 innerException: innerException);
        }

        /// <summary>
        /// The supplied message replaces baseMessage, with no inner exception.
        /// </summary>
        public override BaseException getDefault(MethodBase methodBase, string message)
        {
            return new CustomerRelationshipException(
                code: HashUtils.getHash(methodBase),
                message: message);
        }
        public override BaseException getDefault(MethodBase methodBase)
        {
            return new CustomerRelationshipException(
                code: HashUtils.getHash(methodBase),
                message: baseMessage);
        }

    }
}
