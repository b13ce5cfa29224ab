/*
 * Defines the exception type for supplier operations, a BaseException subclass. Its constructors
 * forward to the base, and its getDefault overloads build new SuppliersException instances coded
 * by hashing the given method.
 */
using System;
using System.Runtime.Serialization;
using System.Reflection;
using LanvoDor.Common.Library.Public;
using LanvoDor.Common.ManageException;

namespace QuabeTix.CommonApp.Schema
{
    public class SuppliersException : BaseException
    {
        public SuppliersException() : base() { }
        public SuppliersException(string code, string message) : base(code, message) { }
        public SuppliersException(string code, string message, Exception innerException) : base(code, message, innerException) { }
        protected SuppliersException(string code, SerializationInfo info, StreamingContext context) : base(code, info, context) { }
        /// <summary>
        /// innerException defaults to null, so callers can pass just a numeric code, a string code
        /// and a message.
        /// </summary>
        public SuppliersException(int errorCode, string code, string message, Exception innerException = null) : base(errorCode, code, message, innerException) { }
        /// <summary>
        /// This text is identical to SATProductServiceCatalogException's baseMessage, so the text
        /// alone does not tell the two apart.
        /// </summary>
        public override string baseMessage => "Ocurrió un error en el componente de PriceList";
        public override BaseException getDefault(MethodBase methodBase, Exception innerException) => new SuppliersException(HashUtils.getHash(methodBase), baseMessage, innerException);
        public override BaseException getDefault(MethodBase methodBase, string message) => new SuppliersException(HashUtils.getHash(methodBase), message);
        public override BaseException getDefault(MethodBase methodBase) => new SuppliersException(HashUtils.getHash(methodBase), baseMessage);
    }
}
