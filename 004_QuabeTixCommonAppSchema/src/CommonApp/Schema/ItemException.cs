using System;
using LanvoDor.Common.ManageException;
using LanvoDor.Common.Library.Public;
using System.Reflection;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    /// <summary>
    /// Exception for the Item component. Each default gets its code from hashing the method passed
    /// in.
    /// </summary>
    public class ItemException : BaseException
    {
        public ItemException()
        {

        }
        public ItemException(string code, string message) : base(code, message)
        {

        }
        public ItemException(string code, string message, Exception innerException) : base(code, message, innerException) { }
        protected ItemException(string code, SerializationInfo info, StreamingContext context) : base(code, info, context) { }

        public override string baseMessage
        {
            get { return "Ourrió un error en el componente de Item"; }
        }

        /// <summary>
        /// Attaches innerException and uses baseMessage.
        /// </summary>
        public override BaseException getDefault(MethodBase methodBase, Exception innerException)
        {
            return new ItemException(
                 code: HashUtils.getHash(methodBase),
                 message: baseMessage,
                 innerException: innerException);
        }
        /// <summary>
        /// This overload takes the caller's text and keeps no cause.
        /// </summary>
        public override BaseException getDefault(MethodBase methodBase, string message)
        {
            return new ItemException(
                code: HashUtils.getHash(methodBase),
                message: message);
        }
        public override BaseException getDefault(MethodBase methodBase)
        {
            return new ItemException(
                code: HashUtils.getHash(methodBase),
                message: baseMessage);
        }

    }
}
