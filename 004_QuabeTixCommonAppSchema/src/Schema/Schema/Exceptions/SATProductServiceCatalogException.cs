/*
 * Defines the exception type for the SAT product/service catalog component, built on BaseException
 * from the shared exception library. Its constructors pass everything straight to the base. The
 * getDefault overloads let shared handling code create a fresh instance of this same type, with a
 * code derived from the calling method.
 */
using System;
using System.Runtime.Serialization;
using System.Reflection;
using LanvoDor.Common.Library.Public;
using LanvoDor.Common.ManageException;

namespace QuabeTix.CommonApp.Schema
{
    public class SATProductServiceCatalogException : BaseException
    {
        public SATProductServiceCatalogException() : base() { }
        public SATProductServiceCatalogException(string code, string message) : base(code, message) { }
        public SATProductServiceCatalogException(string code, string message, Exception innerException) : base(code, message, innerException) { }
        protected SATProductServiceCatalogException(string code, SerializationInfo info, StreamingContext context) : base(code, info, context) { }
        public SATProductServiceCatalogException(int errorCode, string code, string message, Exception innerException) : base(errorCode, code, message, innerException) { }
        public override string baseMessage => "Ocurrió un error en el componente de PriceList";
        /// <summary>
        /// Keeps the inner exception but replaces its text with baseMessage. The code comes from
        /// hashing the given method, so each throwing method yields its own code.
        /// </summary>
        public override BaseException getDefault(MethodBase methodBase, Exception innerException) => new SATProductServiceCatalogException(HashUtils.getHash(methodBase), baseMessage, innerException);
        public override BaseException getDefault(MethodBase methodBase, string message) => new SATProductServiceCatalogException(HashUtils.getHash(methodBase), message);
        public override BaseException getDefault(MethodBase methodBase) => new SATProductServiceCatalogException(HashUtils.getHash(methodBase), baseMessage);
    }
}
