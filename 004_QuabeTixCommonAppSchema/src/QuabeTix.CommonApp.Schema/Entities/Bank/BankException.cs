/*
 * Bank-specific BaseException. Its constructors forward to the base class, and the getDefault
 * overloads build a new BankException whose code is a hash of the given method.
 */
using LanvoDor.Common.ManageException;
using System;
using System.Reflection;
using LanvoDor.Common.Library.Public;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    public class BankException : BaseException
    {
        public BankException()
        {
        }

        public BankException(string code, string message)
            : base(code, message)
        {
        }

        public BankException(string code, string message, Exception innerException)
            : base(code, message, innerException)
        {
        }

        public BankException(int errorCode, string code, string message, Exception innerException)
            : base(errorCode, code, message, innerException)
        {
        }

        public BankException(string code, string message, int errorCode)
            : base(code, message, errorCode)
        {
        }

        /// <summary>
        /// Serialization constructor, which lets the exception be rebuilt from SerializationInfo.
        /// </summary>
        protected BankException(string code, SerializationInfo info, StreamingContext context)
            : base(code, info, context)
        {
        }

        /// <summary>
        /// Default message used by the getDefault overloads that are not given a message of their
        /// own.
        /// </summary>
        public override string baseMessage { get { return "Ourrió un error en el componente de Bank"; } }

        /// <summary>
        /// Keeps the original error as innerException and uses baseMessage as the text.
        /// </summary>
        public override BaseException getDefault(MethodBase methodBase, Exception innerException)
        {
            return new BankException(HashUtils.getHash(methodBase), baseMessage, innerException);
        }

        /// <summary>
        /// Uses the caller's message in place of baseMessage and sets no inner exception.
        /// </summary>
        public override BaseException getDefault(MethodBase methodBase, string message)
        {
            return new BankException(HashUtils.getHash(methodBase), message);
        }

        /// <summary>
        /// Given neither a message nor an inner exception, it uses baseMessage alone.
        /// </summary>
        public override BaseException getDefault(MethodBase methodBase)
        {
            return new BankException(HashUtils.getHash(methodBase), baseMessage);
        }
    }
}
