/*
 * Customer-module exception built on BaseException. Its constructors only forward to the base. The
 * getDefault overrides build a fallback exception whose code comes from HashUtils.getHash of the
 * given method, with baseMessage as the text unless a message is passed in.
 */
using LanvoDor.Common.Library.Public;
using System;
using System.Runtime.Serialization;
using LanvoDor.Common.ManageException;

namespace QuabeTix.CommonApp.Schema.Exceptions
{
    public class CustomerException : BaseException
    {
        public CustomerException() { }

        public CustomerException(string code, string message) : base(code, message) {}

        public CustomerException(string code, string message, Exception innerException) : base(code, message, innerException) { }

        public CustomerException(int errorCode, string code, string message, Exception innerException) : base(errorCode, code, message, innerException) { }

        /// <summary>
        /// Serialization constructor, used when the exception is rebuilt from SerializationInfo; it
        /// is protected so other code cannot call it directly.
        /// </summary>
        protected CustomerException(string code, SerializationInfo info, StreamingContext context) : base(code, info, context) { }

        /// <summary>
        /// Generic Spanish text that the getDefault overloads use when the caller supplies no
        /// message.
        /// </summary>
        public override string baseMessage => "Error presentado en el modulo de clientes";

        /// <summary>
        /// Keeps the inner exception so the original failure stays attached to the generic customer
        /// error.
        /// </summary>
        public override BaseException getDefault(System.Reflection.MethodBase methodBase, Exception innerException)
        {
            return new CustomerException(HashUtils.getHash(methodBase), baseMessage, innerException);
        }

        /// <summary>
        /// Uses the caller's message in place of baseMessage and attaches no inner exception.
        /// </summary>
        public override BaseException getDefault(System.Reflection.MethodBase methodBase, String message)
        {
            return new CustomerException(HashUtils.getHash(methodBase), message);
        }

        public override BaseException getDefault(System.Reflection.MethodBase methodBase)
        {
            return new CustomerException(HashUtils.getHash(methodBase), baseMessage);
        }
    }
}
