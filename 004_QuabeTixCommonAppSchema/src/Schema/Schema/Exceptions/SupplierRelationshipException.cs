/*
 * Defines the exception type raised for supplier-relationship errors, deriving from BaseException.
 * All constructors forward unchanged to the base. The getDefault overloads create a new
 * SupplierRelationshipException whose code is HashUtils.getHash of the given method, so errors
 * from different methods carry different codes.
 */
using System;
using System.Reflection;
using System.Runtime.Serialization;
using LanvoDor.Common.Library.Public;
using LanvoDor.Common.ManageException;

namespace QuabeTix.CommonApp.Schema
{
    public class SupplierRelationshipException : BaseException
    {
        public SupplierRelationshipException() : base() { }
        public SupplierRelationshipException(string code, string message) : base(code, message) { }
        public SupplierRelationshipException(string code, string message, Exception innerException) : base(code, message, innerException) { }
        public SupplierRelationshipException(int errorCode, string code, string message, Exception innerException) : base(errorCode, code, message, innerException) { }
        protected SupplierRelationshipException(string code, SerializationInfo info, StreamingContext context) : base(code, info, context) { }
        public override string baseMessage => "Error presentado en el modulo de clientes";
        /// <summary>
        /// Used when wrapping another exception: the inner exception is kept, but the visible text
        /// is always the fixed baseMessage, not the inner exception's message.
        /// </summary>
        public override BaseException getDefault(MethodBase methodBase, Exception innerException) => new SupplierRelationshipException(HashUtils.getHash(methodBase), baseMessage, innerException);
        public override BaseException getDefault(MethodBase methodBase, string message) => new SupplierRelationshipException(HashUtils.getHash(methodBase), message);
        public override BaseException getDefault(MethodBase methodBase) => new SupplierRelationshipException(HashUtils.getHash(methodBase), baseMessage);
    }
}
