/*
 * Exception type for the CustomCompoundTaxesTaxRate component on top of BaseException.
 * Constructors pass straight through. getDefault produces a fresh exception coded by
 * HashUtils.getHash of the failing method, so the code is tied to the method rather than chosen by
 * the caller.
 */
using LanvoDor.Common.Library.Public;
using LanvoDor.Common.ManageException;
using System;
using System.Runtime.Serialization;
using System.Reflection;
using Newtonsoft.Json;

namespace QuabeTix.CommonApp.Schema
{
    public class CustomCompoundTaxesTaxRateException : BaseException
    {
        public CustomCompoundTaxesTaxRateException() : base() { }

        public CustomCompoundTaxesTaxRateException(string code, string message) : base(code, message) { }

        public CustomCompoundTaxesTaxRateException(string code, string message, Exception innerException) : base(code, message, innerException) { }

        /// <summary>
        /// Deserialization constructor; the code is passed in beside the SerializationInfo, and
        /// both go to the base.
        /// </summary>
        protected CustomCompoundTaxesTaxRateException(string code, SerializationInfo info, StreamingContext context) : base(code, info, context) { }

        public override string baseMessage
        {
            get { return ("Ourrió un error en el componente de CustomCompoundTaxesTaxRate"); }
        }

        /// <summary>
        /// Keeps the inner exception as the cause while the message stays the fixed baseMessage.
        /// </summary>
        public override BaseException getDefault(MethodBase methodBase, Exception innerException)
        {
            return new CustomCompoundTaxesTaxRateException(HashUtils.getHash(methodBase), baseMessage, innerException);
        }
        public override BaseException getDefault(MethodBase methodBase, string message)
        {
            return new CustomCompoundTaxesTaxRateException(HashUtils.getHash(methodBase), message);
        }
        public override BaseException getDefault(MethodBase methodBase)
        {
            return new CustomCompoundTaxesTaxRateException(HashUtils.getHash(methodBase), baseMessage);
        }
    }
}
