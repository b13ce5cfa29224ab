/*
 * Exception type for third-party relationships, plus its constants. The exception mirrors
 * ThirdPartyException: pass-through constructors, one with a numeric errorCode, and getDefault
 * overrides coded by HashUtils.getHash of the method, even with the same default text.
 * ThirdPartyRelationshipsConstant holds its codes and messages.
 */
using LanvoDor.Common.Library.Public;
using LanvoDor.Common.ManageException;
using System;
using System.Runtime.Serialization;
using System.Reflection;
using Newtonsoft.Json;

namespace QuabeTix.CommonApp.Schema
{
    public class ThirdPartyRelationshipsException : BaseException
    {
        public ThirdPartyRelationshipsException() : base() { }

        public ThirdPartyRelationshipsException(string code, string message) : base(code, message) { }

        public ThirdPartyRelationshipsException(string code, string message, Exception innerException) : base(code, message, innerException) { }

        public ThirdPartyRelationshipsException(int errorCode, string code, string message, Exception innerException) : base(errorCode, code, message, innerException) { }

        protected ThirdPartyRelationshipsException(string code, SerializationInfo info, StreamingContext context) : base(code, info, context) { }

        public override string baseMessage
        {
            get { return ("Ocurrió un error en el componente de Tercero relacionado"); }
        }

        public override BaseException getDefault(MethodBase methodBase, Exception innerException)
        {
            return new ThirdPartyRelationshipsException(HashUtils.getHash(methodBase), baseMessage, innerException);
        }
        public override BaseException getDefault(MethodBase methodBase, string message)
        {
            return new ThirdPartyRelationshipsException(HashUtils.getHash(methodBase), message);
        }
        public override BaseException getDefault(MethodBase methodBase)
        {
            return new ThirdPartyRelationshipsException(HashUtils.getHash(methodBase), baseMessage);
        }
    }

    /// <summary>
    /// Two messages and three codes, 1290 to 1292. Each message pairs with the code of the same
    /// suffix, and CODE_ERROR_RELATED is the one code with no message beside it here.
    /// </summary>
    public class ThirdPartyRelationshipsConstant
    {
        public static string MSG_ERROR_THIRDPARTY_ID = "El identificador para relacionar es invalido.";
        public static string MSG_ERROR_TYPE_INVALID = "El tipo de relación es invalido.";
        /// <summary>
        /// Shares the name CODE_ERROR_THIRDPARTY_ID with ThirdPartyExceptionConstant but holds
        /// 1290, not 6090, so always qualify it by its class.
        /// </summary>
        public static int CODE_ERROR_THIRDPARTY_ID = 1290;
        public static int CODE_ERROR_TYPE_INVALID = 1291;
        public static int CODE_ERROR_RELATED = 1292;
    }
}
