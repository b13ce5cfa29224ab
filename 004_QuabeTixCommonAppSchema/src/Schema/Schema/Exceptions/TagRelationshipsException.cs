/*
 * Defines the exception type for tag relationship errors as a BaseException subclass. Constructors
 * forward unchanged to the base. Each of the three getDefault overloads returns a new
 * TagRelationshipsException whose code is HashUtils.getHash of the given method, with either the
 * fixed baseMessage or a caller's message.
 */
using System;
using System.Runtime.Serialization;
using System.Reflection;
using LanvoDor.Common.Library.Public;
using LanvoDor.Common.ManageException;

namespace QuabeTix.CommonApp.Schema
{
    public class TagRelationshipsException : BaseException
    {
        public TagRelationshipsException() : base() { }
        public TagRelationshipsException(string code, string message) : base(code, message) { }
        public TagRelationshipsException(string code, string message, Exception innerException) : base(code, message, innerException) { }
        protected TagRelationshipsException(string code, SerializationInfo info, StreamingContext context) : base(code, info, context) { }
        /// <summary>
        /// innerException is optional, so a numeric code from TagRelationshipsExceptionConstants, a
        /// string code and a message are enough.
        /// </summary>
        public TagRelationshipsException(int errorCode, string code, string message, Exception innerException = null) : base(errorCode, code, message, innerException) { }
        public override string baseMessage => "Ourrió un error en el componente de TagRelationships";
        public override BaseException getDefault(MethodBase methodBase, Exception innerException) => new TagRelationshipsException(HashUtils.getHash(methodBase), baseMessage, innerException);
        public override BaseException getDefault(MethodBase methodBase, string message) => new TagRelationshipsException(HashUtils.getHash(methodBase), message);
        public override BaseException getDefault(MethodBase methodBase) => new TagRelationshipsException(HashUtils.getHash(methodBase), baseMessage);
    }
}
