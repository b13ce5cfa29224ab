/*
 * Declares the exception type for the third-party component together with the code and message
 * constants its errors use. ThirdPartyException forwards every constructor to BaseException,
 * including one that adds a numeric errorCode. Its getDefault overrides build new instances coded
 * by HashUtils.getHash of the given method. ThirdPartyExceptionConstant pairs each MSG_ field with
 * a CODE_ field of the same suffix.
 */
using LanvoDor.Common.Library.Public;
using LanvoDor.Common.ManageException;
using System;
using System.Runtime.Serialization;
using System.Reflection;
using Newtonsoft.Json;

namespace QuabeTix.CommonApp.Schema
{
    public class ThirdPartyException : BaseException
    {
        public ThirdPartyException() : base() { }

        public ThirdPartyException(string code, string message) : base(code, message) { }

        public ThirdPartyException(string code, string message, Exception innerException) : base(code, message, innerException) { }

        /// <summary>
        /// Only this constructor takes a numeric errorCode besides the string code. The getDefault
        /// overrides never pass one, so such codes come only from direct construction.
        /// </summary>
        public ThirdPartyException(int errorCode, string code, string message, Exception innerException) : base(errorCode, code, message, innerException) { }

        protected ThirdPartyException(string code, SerializationInfo info, StreamingContext context) : base(code, info, context) { }

        public override string baseMessage
        {
            // Default text whenever getDefault is given no message;
            // ThirdPartyRelationshipsException uses the same text.
            get { return ("Ocurrió un error en el componente de Tercero relacionado"); }
        }

        public override BaseException getDefault(MethodBase methodBase, Exception innerException)
        {
            return new ThirdPartyException(HashUtils.getHash(methodBase), baseMessage, innerException);
        }
        public override BaseException getDefault(MethodBase methodBase, string message)
        {
            return new ThirdPartyException(HashUtils.getHash(methodBase), message);
        }
        public override BaseException getDefault(MethodBase methodBase)
        {
            return new ThirdPartyException(HashUtils.getHash(methodBase), baseMessage);
        }
    }

    /// <summary>
    /// Eleven message fields and eleven code fields, matched by name suffix:
    /// CODE_ERROR_THIRDPARTY_RFC (6095) goes with MSG_ERROR_THIRDPARTY_RFC, and so on. The codes
    /// run from 6090 to 6100 without gaps, but their order differs from the message order, so pair
    /// them by name, not position.
    /// </summary>
    public class ThirdPartyExceptionConstant
    {
        public static string MSG_ERROR_THIRDPARTY_ID = "El identificador del responsable del gasto es inválido.";
        public static string MSG_ERROR_THIRDPARTY_CODE = "El código del responsable del gasto es inválido.";
        public static string MSG_ERROR_THIRDPARTY_RFC = "El RFC proporcionado no tiene una estructura válida.";
        public static string MSG_ERROR_THIRDPARTY_NAME = "El nombre proporcionado tiene caracteres inválidos o esta vacío.";
        public static string MSG_ERROR_THIRDPARTY_COMPANY = "El identificador de la empresa es invalido.";
        public static string MSG_ERROR_THIRDPARTY_INSTANCE = "El identificador de la empresa es inválido.";
        public static string MSG_ERROR_THIRDPARTY_USER = "El identificador del usuario es inválido.";
        public static string MSG_ERROR_THIRDPARTY_CODE_REPEAT = "Se proporcionaron códigos de responsable de gastos repetidos.";
        public static string MSG_ERROR_THIRDPARTY_DUPLICATED_CODE = "El código del responsable del gasto ya existe.";
        public static string MSG_ERROR_THIRDPARTY_NOT_EXIST = "Algunos códigos de responsables de gastos no existen.";
        public static string MSG_ERROR_TTHIRDPARTY_EXPRESION_EMPTY = "La expresión enviada es inválida.";

        /// <summary>
        /// Fields are static but neither const nor readonly, so an assignment anywhere changes the
        /// value for every later reader.
        /// </summary>
        public static int CODE_ERROR_THIRDPARTY_ID = 6090;
        public static int CODE_ERROR_THIRDPARTY_COMPANY = 6091;
        public static int CODE_ERROR_THIRDPARTY_INSTANCE = 6092;
        public static int CODE_ERROR_THIRDPARTY_USER = 6093;
        public static int CODE_ERROR_THIRDPARTY_CODE = 6094;
        public static int CODE_ERROR_THIRDPARTY_RFC = 6095;
        public static int CODE_ERROR_THIRDPARTY_NAME = 6096;
        public static int CODE_ERROR_THIRDPARTY_CODE_REPEAT = 6097;
        public static int CODE_ERROR_THIRDPARTY_DUPLICATED_CODE = 6098;
        public static int CODE_ERROR_THIRDPARTY_NOT_EXIST = 6099;
        public static int CODE_ERROR_TTHIRDPARTY_EXPRESION_EMPTY = 6100;
    }
}
