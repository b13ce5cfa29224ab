/*
 * Defines the exception type for tag entity field errors, a BaseException subclass.
 * TagEntityFieldsExceptionFactory builds one instance per validation rule through the
 * four-argument constructor. The getDefault overloads let generic handling create instances coded
 * by hashing the given method.
 */
using System;
using System.Reflection;
using System.Runtime.Serialization;
using LanvoDor.Common.Library.Public;
using LanvoDor.Common.ManageException;

namespace QuabeTix.CommonApp.Schema
{
    public class TagEntityFieldsException : BaseException
    {
        public TagEntityFieldsException() : base() { }
        public TagEntityFieldsException(string code, string message) : base(code, message) { }
        public TagEntityFieldsException(string code, string message, Exception innerException) : base(code, message, innerException) { }
        protected TagEntityFieldsException(string code, SerializationInfo info, StreamingContext context) : base(code, info, context) { }
        /// <summary>
        /// The factory calls this with an empty string code and an explicit null inner exception.
        /// Because innerException defaults to null, it may also be omitted.
        /// </summary>
        public TagEntityFieldsException(int errorCode, string code, string message, Exception innerException = null) : base(errorCode, code, message, innerException) { }
        public override string baseMessage => "Ourrió un error en el componente de TagEntityFields";
        public override BaseException getDefault(MethodBase methodBase, Exception innerException) => new TagEntityFieldsException(HashUtils.getHash(methodBase), baseMessage, innerException);
        public override BaseException getDefault(MethodBase methodBase, string message) => new TagEntityFieldsException(HashUtils.getHash(methodBase), message);
        public override BaseException getDefault(MethodBase methodBase) => new TagEntityFieldsException(HashUtils.getHash(methodBase), baseMessage);
    }
}
