/*
 * Exception type for failures while relating a third-party bank account, derived from
 * BaseException. Its constructors forward to the base, and the getDefault overrides return new
 * instances coded by HashUtils.getHash of the given method.
 */
using LanvoDor.Common.Library.Public;
using LanvoDor.Common.ManageException;
using System;
using System.Runtime.Serialization;
using System.Reflection;
using Newtonsoft.Json;

namespace QuabeTix.CommonApp.Schema
{
    public class ThirdPartyBankAccountRelationshipException : BaseException
    {
        public ThirdPartyBankAccountRelationshipException() : base() { }

        public ThirdPartyBankAccountRelationshipException(string code, string message) : base(code, message) { }

        public ThirdPartyBankAccountRelationshipException(string code, string message, Exception innerException) : base(code, message, innerException) { }

        protected ThirdPartyBankAccountRelationshipException(string code, SerializationInfo info, StreamingContext context) : base(code, info, context) { }

        /// <summary>
        /// Unlike the sibling component exceptions, this default text describes the failed
        /// operation, relating a bank account, rather than naming a component.
        /// </summary>
        public override string baseMessage
        {
            get { return ("Error al relacionar una cuenta bancaria"); }
        }

        /// <summary>
        /// Keeps the inner exception as the cause; the message is still baseMessage.
        /// </summary>
        public override BaseException getDefault(MethodBase methodBase, Exception innerException)
        {
            return new ThirdPartyBankAccountRelationshipException(HashUtils.getHash(methodBase), baseMessage, innerException);
        }
        public override BaseException getDefault(MethodBase methodBase, string message)
        {
            return new ThirdPartyBankAccountRelationshipException(HashUtils.getHash(methodBase), message);
        }
        public override BaseException getDefault(MethodBase methodBase)
        {
            return new ThirdPartyBankAccountRelationshipException(HashUtils.getHash(methodBase), baseMessage);
        }
    }
}
