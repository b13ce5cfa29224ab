/*
 * Defines the exception type for the snapshot-documents component on top of BaseException.
 * Constructors forward to the base. The getDefault overloads build a new instance of this type
 * with a code from HashUtils.getHash of the given method, and either the fixed baseMessage or a
 * caller's message.
 */
using System;
using System.Runtime.Serialization;
using System.Reflection;
using LanvoDor.Common.Library.Public;
using LanvoDor.Common.ManageException;

namespace QuabeTix.CommonApp.Schema
{
    public class SnapshotDocumentsException : BaseException
    {
        public SnapshotDocumentsException() : base() { }
        public SnapshotDocumentsException(string code, string message) : base(code, message) { }
        public SnapshotDocumentsException(string code, string message, Exception innerException) : base(code, message, innerException) { }
        protected SnapshotDocumentsException(string code, SerializationInfo info, StreamingContext context) : base(code, info, context) { }
        public override string baseMessage => "Ourrió un error en el componente de SnapshotDocument";
        public override BaseException getDefault(MethodBase methodBase, Exception innerException) => new SnapshotDocumentsException(HashUtils.getHash(methodBase), baseMessage, innerException);
        /// <summary>
        /// The caller's message replaces baseMessage entirely, and no inner exception is attached.
        /// </summary>
        public override BaseException getDefault(MethodBase methodBase, string message) => new SnapshotDocumentsException(HashUtils.getHash(methodBase), message);
        public override BaseException getDefault(MethodBase methodBase) => new SnapshotDocumentsException(HashUtils.getHash(methodBase), baseMessage);
    }
}
