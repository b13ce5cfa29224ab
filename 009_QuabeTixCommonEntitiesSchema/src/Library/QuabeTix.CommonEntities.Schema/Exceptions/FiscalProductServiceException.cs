/*
 * Exception type for the FiscalProductService component, built on BaseException. Besides its
 * forwarding constructors, it overrides baseMessage with component-specific text. It offers three
 * getDefault overloads that differ only in whether the caller supplies the message and whether an
 * inner exception is kept.
 */
namespace QuabeTix.CommonEntities.Schema
{
    using LanvoDor.Common.ManageException;
    using System;
    using System.Runtime.Serialization;
    using System.Reflection;
    using LanvoDor.Common.Library.Public;

    public class FiscalProductServiceException : BaseException
    {
        public FiscalProductServiceException()
        { }

        public FiscalProductServiceException(string code, string message)
            : base(code, message)
        { }

        public FiscalProductServiceException(string code, string message, Exception innerException)
            : base(code, message, innerException)
        {
        }

        /// <summary>
        /// Protected, so only derived types can build an instance from SerializationInfo and
        /// StreamingContext; the code goes along to the base.
        /// </summary>
        protected FiscalProductServiceException(string code,
            SerializationInfo info, StreamingContext context)
            : base(code, info, context)
        { }

        public override string baseMessage
        {
            get { return "Ourrió un error en el componente de FiscalProductService"; }
        }

        public override BaseException getDefault(MethodBase methodBase, Exception innerException)
        {
            return new FiscalProductServiceException(HashUtils.getHash(methodBase), baseMessage, innerException);
        }

        public override BaseException getDefault(MethodBase methodBase, string message)
        {
            return new FiscalProductServiceException(HashUtils.getHash(methodBase), message);
        }

        /// <summary>
        /// Minimal overload: the code comes from the method hash, the text is baseMessage, and
        /// there is no inner exception.
        /// </summary>
        public override BaseException getDefault(MethodBase methodBase)
        {
            return new FiscalProductServiceException(HashUtils.getHash(methodBase), baseMessage);
        }
    }
}
