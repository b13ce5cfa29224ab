/*
 * Exception type for the VersionCert component, built on BaseException. The constructors only
 * forward. Each getDefault overload returns a new VersionCertException whose code is
 * HashUtils.getHash of the given method, carrying baseMessage or the caller's message and, in one
 * overload, an inner exception.
 */
using LanvoDor.Common.Library.Public;
using LanvoDor.Common.ManageException;
using System;
using System.Runtime.Serialization;
using System.Reflection;
using Newtonsoft.Json;

namespace QuabeTix.CommonApp.Schema
{
    public class VersionCertException : BaseException
    {
        public VersionCertException() : base() { }

        public VersionCertException(string code, string message) : base(code, message) { }

        public VersionCertException(string code, string message, Exception innerException) : base(code, message, innerException) { }

        /// <summary>
        /// Deserialization constructor taking the code beside the SerializationInfo.
        /// </summary>
        protected VersionCertException(string code, SerializationInfo info, StreamingContext context) : base(code, info, context) { }

        public override string baseMessage
        {
            get { return ("Ourrió un error en el componente de VersionCert"); }
        }

        public override BaseException getDefault(MethodBase methodBase, Exception innerException)
        {
            return new VersionCertException(HashUtils.getHash(methodBase), baseMessage, innerException);
        }
        /// <summary>
        /// Caller text replaces baseMessage here; the other two overloads always use baseMessage.
        /// </summary>
        public override BaseException getDefault(MethodBase methodBase, string message)
        {
            return new VersionCertException(HashUtils.getHash(methodBase), message);
        }
        public override BaseException getDefault(MethodBase methodBase)
        {
            return new VersionCertException(HashUtils.getHash(methodBase), baseMessage);
        }
    }
}
