// Stand-in for the maker's LanvoDor.Common.ManageException (exception base of every component), not available anywhere.
using System;
using System.Reflection;
using System.Runtime.Serialization;

namespace LanvoDor.Common.ManageException
{
    [Serializable]
    public class BaseException : Exception, IBaseException
    {
        public BaseException() { }

        public BaseException(string code, string message) : base(message) { Code = code; }

        public BaseException(string code, string message, Exception innerException) : base(message, innerException) { Code = code; }

        public BaseException(int errorCode, string code, string message, Exception innerException) : this(code, message, innerException) { ErrorCode = errorCode; }

        public BaseException(string code, string message, int errorCode) : this(code, message) { ErrorCode = errorCode; }

        protected BaseException(string code, SerializationInfo info, StreamingContext context) { Code = code; }

        public string Code { get; set; }

        public int ErrorCode { get; set; }

        public virtual string baseMessage => "Ocurrió un error.";

        public virtual BaseException getDefault(MethodBase methodBase, Exception innerException) => new BaseException(Library.Public.HashUtils.getHash(methodBase), baseMessage, innerException);

        public virtual BaseException getDefault(MethodBase methodBase, string message) => new BaseException(Library.Public.HashUtils.getHash(methodBase), message);

        public virtual BaseException getDefault(MethodBase methodBase) => new BaseException(Library.Public.HashUtils.getHash(methodBase), baseMessage);
    }
}

namespace LanvoDor.Common.ManageException
{
    /// <summary>Throws the component's exception for a method, with its error code.</summary>
    public static class ManagerException
    {
        public static void Throw<T>(MethodBase methodBase, string message, int errorCode, string summaryMessage = null, bool isWarning = false)
            where T : BaseException, new()
        {
            var exception = new T().getDefault(methodBase, message);
            exception.ErrorCode = errorCode;
            throw exception;
        }

        public static void Throw<T>(BaseException exception, string data) where T : BaseException
        {
            exception.Data["data"] = data;
            throw exception;
        }

        public static void Throw<TSource, T>(MethodBase methodBase, TSource exception, int errorCode, string summaryMessage = null)
            where TSource : Exception where T : BaseException, new()
        {
            if (exception is T) throw exception;
            var wrapped = new T().getDefault(methodBase, exception);
            wrapped.ErrorCode = errorCode;
            throw wrapped;
        }
    }
}
