/*
 * Defines the exception type for the snapshot component, a BaseException subclass. Besides
 * forwarding constructors, it overrides baseMessage and three getDefault factories, so generic
 * error handling can wrap a failure in this type with a code derived from the failing method.
 */
using System;
using System.Runtime.Serialization;
using System.Reflection;
using LanvoDor.Common.Library.Public;
using LanvoDor.Common.ManageException;

namespace QuabeTix.CommonApp.Schema
{
    public class SnapshotException : BaseException
    {
        public SnapshotException() : base() { }
        public SnapshotException(string code, string message) : base(code, message) { }
        public SnapshotException(string code, string message, Exception innerException) : base(code, message, innerException) { }
        protected SnapshotException(string code, SerializationInfo info, StreamingContext context) : base(code, info, context) { }
        /// <summary>
        /// This is the only constructor here that takes a numeric error code as well as the string
        /// code.
        /// </summary>
        public SnapshotException(int errorCode, string code, string message, Exception innerException) : base(errorCode, code, message, innerException) { }
        public override string baseMessage => "Ourrió un error en el componente de Snapshot";
        public override BaseException getDefault(MethodBase methodBase, Exception innerException) => new SnapshotException(HashUtils.getHash(methodBase), baseMessage, innerException);
        public override BaseException getDefault(MethodBase methodBase, string message) => new SnapshotException(HashUtils.getHash(methodBase), message);
        public override BaseException getDefault(MethodBase methodBase) => new SnapshotException(HashUtils.getHash(methodBase), baseMessage);
    }
}
