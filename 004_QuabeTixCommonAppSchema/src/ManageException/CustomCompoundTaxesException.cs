/*
 * Exception type for the CustomCompoundTaxes component, built on BaseException. Its constructors
 * only forward to the base. The getDefault overrides give shared handlers a new instance whose
 * code is HashUtils.getHash of the given method and whose message is baseMessage unless one is
 * passed.
 */
using LanvoDor.Common.Library.Public;
using LanvoDor.Common.ManageException;
using System;
using System.Runtime.Serialization;
using System.Reflection;
using Newtonsoft.Json;

namespace QuabeTix.CommonApp.Schema
{
    public class CustomCompoundTaxesException : BaseException
    {
        public CustomCompoundTaxesException() : base() { }

        public CustomCompoundTaxesException(string code, string message) : base(code, message) { }

        public CustomCompoundTaxesException(string code, string message, Exception innerException) : base(code, message, innerException) { }

        protected CustomCompoundTaxesException(string code, SerializationInfo info, StreamingContext context) : base(code, info, context) { }

        /// <summary>
        /// Fixed Spanish text naming this component, used by every getDefault overload that
        /// receives no message.
        /// </summary>
        public override string baseMessage
        {
            get { return ("Ourrió un error en el componente de CustomCompoundTaxes"); }
        }

        public override BaseException getDefault(MethodBase methodBase, Exception innerException)
        {
            return new CustomCompoundTaxesException(HashUtils.getHash(methodBase), baseMessage, innerException);
        }
        /// <summary>
        /// Only overload where the caller's text replaces baseMessage; no inner exception is
        /// attached.
        /// </summary>
        public override BaseException getDefault(MethodBase methodBase, string message)
        {
            return new CustomCompoundTaxesException(HashUtils.getHash(methodBase), message);
        }
        public override BaseException getDefault(MethodBase methodBase)
        {
            return new CustomCompoundTaxesException(HashUtils.getHash(methodBase), baseMessage);
        }
    }
}
