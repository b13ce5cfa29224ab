/*
 * Exception type for the file storage component, built on BaseException. Besides the pass-through
 * constructors it shares with sibling types, it accepts a numeric error code in two forms, so
 * integer codes can travel with the exception. The getDefault overrides create new instances coded
 * by HashUtils.getHash of the given MethodBase.
 */
using System;
using LanvoDor.Common.ManageException;
using System.Reflection;
using LanvoDor.Common.Library.Public;
using System.Runtime.Serialization;

namespace QuabeTix.CommonEntities.Schema
{
    public class BlobRepositoryException: BaseException
    {
        public BlobRepositoryException() : base() { }

        public BlobRepositoryException(string code, string message)
            : base(code, message)
        {

        }

        public BlobRepositoryException(string code, string message, Exception innerException)
            : base(code, message, innerException)
        {

        }

        /// <summary>
        /// Takes the numeric code last, after the code and the message. The four-argument form
        /// below takes it first and adds an inner exception.
        /// </summary>
        public BlobRepositoryException(string code, string message, int errorCode) : base(code, message, errorCode)
        { 

        }

        /// <summary>
        /// Constructors
        /// </summary>
        /// <param name="errorCode">The editable error code.</param>
        /// <param name="code">The hash based on throw point.</param>
        /// <param name="message">The error message.</param>
        /// <param name="innerException">The inner exception.</param>
        public BlobRepositoryException(int errorCode, string code, string message, Exception innerException)
            : base(errorCode, code, message, innerException)
        { }


        protected BlobRepositoryException(string code, SerializationInfo info, StreamingContext context)
            : base(code, info, context)
        {

        }

        public override string baseMessage
        {
            get => "Ocurrio un error en el componente de Almacenamiento de archivos";
        }

        /// <summary>
        /// Keeps innerException as the cause and uses baseMessage as the message.
        /// </summary>
        public override BaseException getDefault(MethodBase methodBase, Exception innerException)
        {
            return new BlobRepositoryException(HashUtils.getHash(methodBase), this.baseMessage, innerException);
        }

        /// <summary>
        /// The given message replaces baseMessage, and no inner exception is attached.
        /// </summary>
        public override BaseException getDefault(MethodBase methodBase, string message)
        {
            return new BlobRepositoryException(HashUtils.getHash(methodBase), message);
        }

        public override BaseException getDefault(MethodBase methodBase)
        {
            return new BlobRepositoryException(HashUtils.getHash(methodBase), this.baseMessage);
        }

    }
}
