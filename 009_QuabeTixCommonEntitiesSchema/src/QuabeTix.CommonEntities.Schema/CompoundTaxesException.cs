/*
 * Exception type for the compound taxes component, derived from BaseException, whose constructors
 * forward to the base. Its three getDefault overrides differ only in message and cause, and each
 * codes the new instance with HashUtils.getHash of the MethodBase passed in.
 */
using System;
using LanvoDor.Common.ManageException;
using System.Reflection;
using LanvoDor.Common.Library.Public;
using System.Runtime.Serialization;

namespace QuabeTix.CommonEntities.Schema
{
    public class CompoundTaxesException: BaseException
    {
        public CompoundTaxesException() : base() { }

        public CompoundTaxesException(string code, string message)
            : base(code, message)
        {

        }

        public CompoundTaxesException(string code, string message, Exception innerException)
            : base(code, message, innerException)
        {

        }

        /// <summary>
        /// Protected serialization constructor that passes the code along with the
        /// SerializationInfo and StreamingContext.
        /// </summary>
        protected CompoundTaxesException(string code, SerializationInfo info, StreamingContext context)
            : base(code, info, context)
        {

        }

        /// <summary>
        /// The returned text is constant. The overloads without a message argument put it on the
        /// new exception.
        /// </summary>
        public override string baseMessage
        {
            get => "Ourrió un error en el componente de CompoundTaxes";
        }

        public override BaseException getDefault(MethodBase methodBase, Exception innerException)
        {
            return new CompoundTaxesException(HashUtils.getHash(methodBase), this.baseMessage, innerException);
        }

        public override BaseException getDefault(MethodBase methodBase, string message)
        {
            return new CompoundTaxesException(HashUtils.getHash(methodBase), message);
        }

        public override BaseException getDefault(MethodBase methodBase)
        {
            return new CompoundTaxesException(HashUtils.getHash(methodBase), this.baseMessage);
        }

    }
}
