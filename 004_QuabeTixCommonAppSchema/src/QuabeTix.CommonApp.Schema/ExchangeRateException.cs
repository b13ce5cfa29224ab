/*
 * Gives exchange rates their own BaseException type, alongside a class of paired validation
 * messages and numeric codes. It can be built from a string code and a message, optionally with a
 * numeric errorCode and an inner exception. The getDefault overloads derive the code from the
 * failing MethodBase via HashUtils.getHash and fall back to baseMessage.
 */
using LanvoDor.Common.Library.Public;
using LanvoDor.Common.ManageException;
using System;
using System.Runtime.Serialization;
using System.Reflection;

namespace QuabeTix.CommonApp.Schema
{
    public class ExchangeRateException : BaseException
    {
        public ExchangeRateException()
        {

        }
        public ExchangeRateException(string code, string message) : base(code, message) { }

        public ExchangeRateException(string code, string message, Exception innerException) : base(code, message, innerException) { }

        /// <summary>
        /// Protected, so it is reachable only from subclasses or by reflection during
        /// deserialization, with the code passed alongside the stored data.
        /// </summary>
        protected ExchangeRateException(String code, SerializationInfo info, StreamingContext context) : base(code, info, context) { }

        /// <summary>
        /// Carries a numeric errorCode, such as one from ExchangeRateExceptionConstants, next to
        /// the string code. The inner exception must be passed explicitly, even when it is null.
        /// </summary>
        public ExchangeRateException(Int32 errorCode, string code, string message, Exception innerException) : base(errorCode, code, message, innerException) { }

        public override string baseMessage
        {
            get { return "Ourrió un error en el componente de CultureFieldRelationship"; }
        }

        /// <summary>
        /// Keeps the caught exception as the cause with baseMessage as the text; this path sets no
        /// numeric errorCode.
        /// </summary>
        public override BaseException getDefault(MethodBase methodBase, Exception innerException)
        {
            return new ExchangeRateException(
                 code: HashUtils.getHash(methodBase),
                 message: baseMessage,
                 innerException: innerException);
        }
        /// <summary>
        /// The caller's message replaces baseMessage, and no inner exception is attached.
        /// </summary>
        public override BaseException getDefault(MethodBase methodBase, string message)
        {
            return new ExchangeRateException(
                code: HashUtils.getHash(methodBase),
                message: message);
        }
        public override BaseException getDefault(MethodBase methodBase)
        {
            return new ExchangeRateException(
                code: HashUtils.getHash(methodBase),
                message: baseMessage);
        }
    }

    /// <summary>
    /// Each MSG_ERROR_EXCHANGE_RATE_ text pairs with the CODE_ERROR_EXCHANGE_RATE_ number of the
    /// same suffix. For example, the RATE message pairs with 6910.
    /// </summary>
    public class ExchangeRateExceptionConstants
    {
        public static string MSG_ERROR_EXCHANGE_RATE_ID = "El identificador no puede ser nulo.";
        public static string MSG_ERROR_EXCHANGE_RATE_COMPANY = "El identificador de la compañia no puede ser nulo.";
        public static string MSG_ERROR_EXCHANGE_RATE_INSTANCE = "El identificador de la compañia (Instancia) no puede ser nulo.";
        public static string MSG_ERROR_EXCHANGE_RATE_USER = "El identificador del usuario no puede ser nulo.";
        public static string MSG_ERROR_EXCHANGE_RATE_ID_DUPLICATED = "El identificador no puede repetirse.";
        public static string MSG_ERROR_EXCHANGE_RATE_UNIQUE_INDEX_DUPLICATED = "El conjunto cultura id externo y campo no puede repetirse.";
        public static string MSG_ERROR_EXCHANGE_RATE_BASE_CURRENCY_ENTITY_ID = "El identificador de la moneda base es obligatorio.";
        public static string MSG_ERROR_EXCHANGE_RATE_CURRENCY_ENTITY_ID = "El identificador de la moneda es obligatorio.";
        public static string MSG_ERROR_EXCHANGE_RATE_CREATION_DATE = "El valor introducido para la fecha de creacion no es válido.";
        public static string MSG_ERROR_EXCHANGE_RATE_DATE = "El valor introduciod para la fecha del tipo de cambio es inválido.";
        /// <summary>
        /// The rate must be strictly positive, so both 0 and negative values fall under this text
        /// and code 6910.
        /// </summary>
        public static string MSG_ERROR_EXCHANGE_RATE_RATE = "El valor del tipo de cambio no puede ser igual o menor a 0.";
        /// <summary>
        /// Only two type values are accepted: 1 for accounting and 2 for bank rates. Any other
        /// number, including 0, falls under code 6911.
        /// </summary>
        public static string MSG_ERROR_EXCHANGE_RATE_TYPE = "El valor del tipo debe ser 1 (contable) o 2 (bancario).";
        /// <summary>
        /// A conceptual-key duplicate means the same currency pair on the same date. This differs
        /// from 6913, which is a repeated identifier.
        /// </summary>
        public static string MSG_ERROR_EXCHANGE_RATE_DUPLICATE_CONCEPTUAL_KEY = "Ya existe un tipo de cambio para las monedas seleccionadas en la fecha indicada.";
        public static string MSG_ERROR_EXCHANGE_RATE_DUPLICATE_ID = "Ya existe un tipo de cambio con ese identificador.";
        /// <summary>
        /// Text for a delete request whose list is empty or contains empty elements; it pairs with
        /// code 6914.
        /// </summary>
        public static string MSG_ERROR_EXCHANGE_RATE_DELETE_NULL_LIST_EMTOY_EMPTY_ELEMENT = "La lista no puede estar vacía o contener elementos vacios";

        /// <summary>
        /// The codes run consecutively from 6900 to 6914 in the same order as the messages above,
        /// so each message's position matches its code.
        /// </summary>
        public static int CODE_ERROR_EXCHANGE_RATE_ID = 6900;
        public static int CODE_ERROR_EXCHANGE_RATE_COMPANY = 6901;
        public static int CODE_ERROR_EXCHANGE_RATE_INSTANCE = 6902;
        public static int CODE_ERROR_EXCHANGE_RATE_USER = 6903;
        public static int CODE_ERROR_EXCHANGE_RATE_ID_DUPLICATED = 6904;
        public static int CODE_ERROR_EXCHANGE_RATE_UNIQUE_INDEX_DUPLICATED = 6905;
        public static int CODE_ERROR_EXCHANGE_RATE_BASE_CURRENCY_ENTITY_ID = 6906;
        public static int CODE_ERROR_EXCHANGE_RATE_CURRENCY_ENTITY_ID = 6907;
        public static int CODE_ERROR_EXCHANGE_RATE_CREATION_DATE = 6908;
        public static int CODE_ERROR_EXCHANGE_RATE_DATE = 6909;
        public static int CODE_ERROR_EXCHANGE_RATE_RATE = 6910;
        public static int CODE_ERROR_EXCHANGE_RATE_TYPE = 6911;
        public static int CODE_ERROR_EXCHANGE_RATE_DUPLICATE_CONCEPTUAL_KEY = 6912;
        public static int CODE_ERROR_EXCHANGE_RATE_DUPLICATE_ID = 6913;
        public static int CODE_ERROR_EXCHANGE_RATE_DELETE_NULL_LIST_EMTOY_EMPTY_ELEMENT = 6914;
    }
}
