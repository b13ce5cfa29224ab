/*
 * Exception type for the bank component on top of BaseException. Its constructors forward to the
 * base, and the getDefault overrides build new BankException values coded by HashUtils.getHash of
 * the given MethodBase.
 */
using System;
using LanvoDor.Common.ManageException;
using System.Reflection;
using LanvoDor.Common.Library.Public;
using System.Runtime.Serialization;

namespace QuabeTix.CommonEntities.Schema
{
    public class BankException: BaseException
    {
        public BankException() : base() { }

        public BankException(string code, string message)
            : base(code, message)
        {

        }

        public BankException(string code, string message, Exception innerException)
            : base(code, message, innerException)
        {

        }

        protected BankException(string code, SerializationInfo info, StreamingContext context)
            : base(code, info, context)
        {

        }

        /// <summary>
        /// Default message for the getDefault overloads that are given no text of their own.
        /// </summary>
        public override string baseMessage
        {
            get => "Ourrió un error en el componente de Bank";
        }

        public override BaseException getDefault(MethodBase methodBase, Exception innerException)
        {
            return new BankException(HashUtils.getHash(methodBase), this.baseMessage, innerException);
        }

        /// <summary>
        /// The caller's message replaces baseMessage here, and no inner exception is attached.
        /// </summary>
        public override BaseException getDefault(MethodBase methodBase, string message)
        {
            return new BankException(HashUtils.getHash(methodBase), message);
        }

        public override BaseException getDefault(MethodBase methodBase)
        {
            return new BankException(HashUtils.getHash(methodBase), this.baseMessage);
        }

    }
}
