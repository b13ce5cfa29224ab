/*
 * General exception type for common entities, derived from BaseException. Its constructors hand
 * their arguments to the base, one of them with a numeric error code. The getDefault overrides
 * build new instances coded by HashUtils.getHash of the given MethodBase.
 */
using LanvoDor.Common.ManageException;
using System;
using System.Reflection;
using LanvoDor.Common.Library.Public;
using System.Runtime.Serialization;

namespace QuabeTix.CommonEntities.Schema
{
    public class CommonEntitiesException : BaseException
    {
        public CommonEntitiesException() : base() { }

        public CommonEntitiesException(string code, string message)
            : base(code, message)
        {

        }

        public CommonEntitiesException(string code, string message, Exception innerException)
            : base(code, message, innerException)
        {

        }

        protected CommonEntitiesException(string code, SerializationInfo info, StreamingContext context)
            : base(code, info, context)
        {

        }

        /// <summary>
        /// Takes the numeric error code first, then the code string, message and inner exception,
        /// in the order BaseException receives them.
        /// </summary>
        public CommonEntitiesException(int errorCode, string code, string message, Exception innerException)
    : base(errorCode, code, message, innerException)
        {

        }

        /// <summary>
        /// Fixed text returned for this type. The getDefault overloads without a message use it.
        /// </summary>
        public override string baseMessage
        {
            get => "Ourrió un error en el componente de SnapshotSuscription";
        }

        public override BaseException getDefault(MethodBase methodBase, Exception innerException)
        {
            return new CommonEntitiesException(HashUtils.getHash(methodBase), this.baseMessage, innerException);
        }

        /// <summary>
        /// Uses the given message and no inner exception.
        /// </summary>
        public override BaseException getDefault(MethodBase methodBase, string message)
        {
            return new CommonEntitiesException(HashUtils.getHash(methodBase), message);
        }

        public override BaseException getDefault(MethodBase methodBase)
        {
            return new CommonEntitiesException(HashUtils.getHash(methodBase), this.baseMessage);
        }

    }
}
