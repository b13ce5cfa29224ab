/*
 * Defines the exception type for the SnapshotSuscription component and a lookup from policy GUIDs
 * to prebuilt exceptions. The exception's getDefault overrides build new instances coded by
 * HashUtils.getHash. The factory fills its static dictionary once, in the static constructor, and
 * only reads it afterwards.
 */
namespace QuabeTix.CommonEntities.Schema
{
    using LanvoDor.Common.ManageException;
    using System;
    using System.Runtime.Serialization;
    using System.Reflection;
    using LanvoDor.Common.Library.Public;

    public class SnapshotSuscriptionException : BaseException
    {
        public SnapshotSuscriptionException()
        { }

        public SnapshotSuscriptionException(string code, string message)
            : base(code, message)
        { }

        public SnapshotSuscriptionException(string code, string message, Exception innerException)
            : base(code, message, innerException)
        {
        }

        protected SnapshotSuscriptionException(string code,
            SerializationInfo info, StreamingContext context)
            : base(code, info, context)
        { }
        
        /// <summary>
        /// Extra constructor that carries a numeric error code alongside the string code; the
        /// factory's prebuilt entries use it.
        /// </summary>
        public SnapshotSuscriptionException(int errorCode, string code, string message, Exception innerException)
            : base(errorCode, code, message, innerException)
        {}

        public override string baseMessage
        {
            get { return "Ourrió un error en el componente de SnapshotSuscription"; }
        }

        public override BaseException getDefault(MethodBase methodBase, Exception innerException)
        {
            return new SnapshotSuscriptionException(HashUtils.getHash(methodBase), baseMessage, innerException);
        }

        public override BaseException getDefault(MethodBase methodBase, string message)
        {
            return new SnapshotSuscriptionException(HashUtils.getHash(methodBase), message);
        }

        public override BaseException getDefault(MethodBase methodBase)
        {
            return new SnapshotSuscriptionException(HashUtils.getHash(methodBase), baseMessage);
        }
    }
    
    public class SnapshotSuscriptionExceptionFactory
    {
        /// <summary>
        /// Filled only by the static constructor; no other member writes to it.
        /// </summary>
        private static System.Collections.Generic.Dictionary<Guid, BaseException > dictionary;
        
        static SnapshotSuscriptionExceptionFactory()
        {
		    dictionary = new System.Collections.Generic.Dictionary<Guid, BaseException>();
		    // Dictionary.Add throws on a duplicate key, so the two policy constants must differ or
		    // the type fails to initialize. Both entries use an empty string code and no inner
		    // exception.
		    dictionary.Add(PoliciesConstants.PolicyDescription, new SnapshotSuscriptionException( ExceptionConstants.ERROR_CODE_DESCRIPTION, string.Empty, ExceptionConstants.MSG_ERROR_DESCRIPTION, null));
		    dictionary.Add(PoliciesConstants.PolicyType, new SnapshotSuscriptionException( ExceptionConstants.ERROR_CODE_TYPE, string.Empty, ExceptionConstants.MSG_ERROR_TYPE, null));
	    }
    
	    public static BaseException GetExceptionByPolicyId(Guid PolicyId)
	    {
		    // For an unknown policy ID, TryGetValue leaves exception null, so the caller gets null
		    // rather than an error. A known ID returns the same stored instance on every call.
		    dictionary.TryGetValue(PolicyId, out BaseException exception);
		    return exception;
	    }
    }
}
