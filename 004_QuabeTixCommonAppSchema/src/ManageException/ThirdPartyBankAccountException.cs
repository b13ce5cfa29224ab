/*
 * Exception type for the ThirdPartyBankAccount component on BaseException. Constructors forward
 * unchanged. getDefault builds a new instance whose code comes from HashUtils.getHash of the given
 * method; it uses baseMessage unless a message is supplied and can carry an inner exception.
 */
using LanvoDor.Common.Library.Public;
using LanvoDor.Common.ManageException;
using System;
using System.Runtime.Serialization;
using System.Reflection;
using Newtonsoft.Json;

namespace QuabeTix.CommonApp.Schema
{
    public class ThirdPartyBankAccountException : BaseException
    {
        public ThirdPartyBankAccountException() : base() { }

        public ThirdPartyBankAccountException(string code, string message) : base(code, message) { }

        public ThirdPartyBankAccountException(string code, string message, Exception innerException) : base(code, message, innerException) { }

        /// <summary>
        /// Protected deserialization path: the code arrives separately from the SerializationInfo,
        /// and both are forwarded.
        /// </summary>
        protected ThirdPartyBankAccountException(string code, SerializationInfo info, StreamingContext context) : base(code, info, context) { }

        public override string baseMessage
        {
            get { return ("Ourrió un error en el componente de ThirdPartyBankAccount"); }
        }

        public override BaseException getDefault(MethodBase methodBase, Exception innerException)
        {
            return new ThirdPartyBankAccountException(HashUtils.getHash(methodBase), baseMessage, innerException);
        }
        /// <summary>
        /// Takes the caller's message instead of baseMessage and attaches no inner exception.
        /// </summary>
        public override BaseException getDefault(MethodBase methodBase, string message)
        {
            return new ThirdPartyBankAccountException(HashUtils.getHash(methodBase), message);
        }
        public override BaseException getDefault(MethodBase methodBase)
        {
            return new ThirdPartyBankAccountException(HashUtils.getHash(methodBase), baseMessage);
        }
    }
}
