/*
 * Exception type for the Tax component. Its constructors only forward to BaseException. Each
 * getDefault override creates a new TaxException coded by HashUtils.getHash of the passed method,
 * and uses either baseMessage or the caller's message as the text.
 */
namespace QuabeTix.CommonEntities.Schema
{
    using LanvoDor.Common.ManageException;
    using System;
    using System.Runtime.Serialization;
    using System.Reflection;
    using LanvoDor.Common.Library.Public;

    public class TaxException : BaseException
    {
        public TaxException()
        { }

        public TaxException(string code, string message)
            : base(code, message)
        { }

        public TaxException(string code, string message, Exception innerException)
            : base(code, message, innerException)
        {
        }

        /// <summary>
        /// Protected, so only derived types can use it; it hands the code, SerializationInfo and
        /// StreamingContext to the base.
        /// </summary>
        protected TaxException(string code,
            SerializationInfo info, StreamingContext context)
            : base(code, info, context)
        { }

        public override string baseMessage
        {
            get { return "Ourrió un error en el componente de Tax"; }
        }

        public override BaseException getDefault(MethodBase methodBase, Exception innerException)
        {
            return new TaxException(HashUtils.getHash(methodBase), baseMessage, innerException);
        }

        public override BaseException getDefault(MethodBase methodBase, string message)
        {
            return new TaxException(HashUtils.getHash(methodBase), message);
        }

        /// <summary>
        /// Hashed code plus baseMessage, with no inner exception.
        /// </summary>
        public override BaseException getDefault(MethodBase methodBase)
        {
            return new TaxException(HashUtils.getHash(methodBase), baseMessage);
        }
    }
}
