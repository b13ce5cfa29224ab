/*
 * Defines the exception type for the tag component on BaseException. TagExceptionFactory creates
 * one per tag field rule with the four-argument constructor. The getDefault overloads let generic
 * handling produce a TagException coded by hashing the given method, with either baseMessage or a
 * supplied message.
 */
using System;
using System.Runtime.Serialization;
using System.Reflection;
using LanvoDor.Common.Library.Public;
using LanvoDor.Common.ManageException;

namespace QuabeTix.CommonApp.Schema
{
    public class TagException : BaseException
    {
        public TagException() : base() { }
        public TagException(string code, string message) : base(code, message) { }
        public TagException(string code, string message, Exception innerException) : base(code, message, innerException) { }
        protected TagException(string code, SerializationInfo info, StreamingContext context) : base(code, info, context) { }
        public TagException(int errorCode, string code, string message, Exception innerException = null) : base(errorCode, code, message, innerException) { }
        public override string baseMessage => "Ourrió un error en el componente de Tag";
        public override BaseException getDefault(MethodBase methodBase, Exception innerException) => new TagException(HashUtils.getHash(methodBase), baseMessage, innerException);
        /// <summary>
        /// Without an inner exception, the supplied message fully replaces baseMessage.
        /// </summary>
        public override BaseException getDefault(MethodBase methodBase, string message) => new TagException(HashUtils.getHash(methodBase), message);
        public override BaseException getDefault(MethodBase methodBase) => new TagException(HashUtils.getHash(methodBase), baseMessage);
    }
}
