/*
 * Exception type for the TemplateTagDocumentType component, derived from BaseException and named
 * with a Factory suffix. Its constructors forward to the base. Like the other exception types
 * here, its getDefault overrides are the factory path, creating a new instance of this same class
 * whose code comes from HashUtils.getHash of the given method.
 */
namespace QuabeTix.CommonEntities.Schema
{
    using LanvoDor.Common.ManageException;
    using System;
    using System.Runtime.Serialization;
    using System.Reflection;
    using LanvoDor.Common.Library.Public;

    public class TemplateTagDocumentTypeExceptionFactory : BaseException
    {
        public TemplateTagDocumentTypeExceptionFactory()
        { }

        public TemplateTagDocumentTypeExceptionFactory(string code, string message)
            : base(code, message)
        { }

        public TemplateTagDocumentTypeExceptionFactory(string code, string message, Exception innerException)
            : base(code, message, innerException)
        {
        }

        protected TemplateTagDocumentTypeExceptionFactory(string code,
            SerializationInfo info, StreamingContext context)
            : base(code, info, context)
        { }

        public override string baseMessage
        {
            // Fixed component text returned by the message-less getDefault overloads.
            get { return "Ourrió un error en el componente de TemplateTagDocumentType"; }
        }

        /// <summary>
        /// Wraps the caught exception as the inner exception and uses baseMessage as the text.
        /// </summary>
        public override BaseException getDefault(MethodBase methodBase, Exception innerException)
        {
            return new TemplateTagDocumentTypeExceptionFactory(HashUtils.getHash(methodBase), baseMessage, innerException);
        }

        /// <summary>
        /// The caller's text replaces baseMessage here, and there is no inner exception.
        /// </summary>
        public override BaseException getDefault(MethodBase methodBase, string message)
        {
            return new TemplateTagDocumentTypeExceptionFactory(HashUtils.getHash(methodBase), message);
        }

        public override BaseException getDefault(MethodBase methodBase)
        {
            return new TemplateTagDocumentTypeExceptionFactory(HashUtils.getHash(methodBase), baseMessage);
        }
    }
}
