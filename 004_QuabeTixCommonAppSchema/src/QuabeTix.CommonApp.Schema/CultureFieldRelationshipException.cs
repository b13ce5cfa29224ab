/*
 * Gives the CultureFieldRelationship component its own BaseException type, plus a class of paired
 * validation messages and numeric codes. Besides the string code, one constructor also carries an
 * Int32 errorCode. The getDefault overloads derive the code from the failing MethodBase via
 * HashUtils.getHash and use baseMessage when no message is given.
 */
using System;
using LanvoDor.Common.ManageException;
using LanvoDor.Common.Library.Public;
using System.Reflection;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    public class CultureFieldRelationshipException : BaseException
    {
        public CultureFieldRelationshipException()
        {

        }
        public CultureFieldRelationshipException(string code, string message) : base(code, message)
        {

        }
        public CultureFieldRelationshipException(string code, string message, Exception innerException) : base(code, message, innerException) { }
        protected CultureFieldRelationshipException(string code, SerializationInfo info, StreamingContext context) : base(code, info, context) { }

        /// <summary>
        /// Lets a numeric errorCode travel alongside the string code. The inner exception defaults
        /// to null, so a plain validation failure can omit it.
        /// </summary>
        public CultureFieldRelationshipException(Int32 errorCode, string code, string message, Exception innerException = null) : base(errorCode,code, message, innerException) { }
        public override string baseMessage
        {
            get { return "Ourrió un error en el componente de CultureFieldRelationship"; }
        }

        /// <summary>
        /// The caught exception becomes the inner cause, and the text is always baseMessage; this
        /// path sets no numeric errorCode.
        /// </summary>
        public override BaseException getDefault(MethodBase methodBase, Exception innerException)
        {
            return new CultureFieldRelationshipException(
                 code: HashUtils.getHash(methodBase),
                 message: baseMessage,
                 innerException: innerException);
        }
        public override BaseException getDefault(MethodBase methodBase, string message)
        {
            return new CultureFieldRelationshipException(
                code: HashUtils.getHash(methodBase),
                message: message);
        }
        public override BaseException getDefault(MethodBase methodBase)
        {
            return new CultureFieldRelationshipException(
                code: HashUtils.getHash(methodBase),
                message: baseMessage);
        }

    }

    /// <summary>
    /// Each MSG_ERROR_CFR_ text pairs with the CODE_ERROR_CFR_ number of the same suffix, for
    /// example MSG_ERROR_CFR_FIELD with 6805.
    /// </summary>
    public class CultureFieldRelationshipExceptionConstants
    {       
        public static String MSG_ERROR_CFR_ID = "El identificador no puede ser nulo";
        public static String MSG_ERROR_CFR_COMPANY = "El identificador de la compañia no puede ser nulo";
        public static String MSG_ERROR_CFR_INSTANCE = "El identificador de la compañia (Instancia) no puede ser nulo";
        public static String MSG_ERROR_CFR_USER = "El identificador del usuario no puede ser nulo";
        public static String MSG_ERROR_CFR_EXTERNAL_ID = "El identificador del objeto no puede ser nulo";
        /// <summary>
        /// The empty and 100-character rules for Field and Value appear only in this text; nothing
        /// in this class checks them.
        /// </summary>
        public static String MSG_ERROR_CFR_FIELD = "El Field no puede ser vacío ni mayor a 100 caracteres";
        public static String MSG_ERROR_CFR_VALUE = "El Value no puede ser vacío ni mayor a 100 caracteres";
        public static String MSG_ERROR_CFR_ID_DUPLICATED = "El identificador no puede repetirse";
        /// <summary>
        /// Covers a repeat of the culture, external id and field combination, which is separate
        /// from a repeated identifier (6807).
        /// </summary>
        public static String MSG_ERROR_CFR_UNIQUE_INDEX_DUPLICATED = "El conjunto cultura id externo y campo no puede repetirse";


        /// <summary>
        /// The codes run from 6800 for the ID through 6807 for a duplicated ID, and the duplicated
        /// unique index takes 6809.
        /// </summary>
        public static int CODE_ERROR_CFR_ID = 6800;
        public static int CODE_ERROR_CFR_COMPANY = 6801;
        public static int CODE_ERROR_CFR_INSTANCE = 6802;
        public static int CODE_ERROR_CFR_USER = 6803;
        public static int CODE_ERROR_CFR_EXTERNAL_ID = 6804;
        public static int CODE_ERROR_CFR_FIELD = 6805;
        public static int CODE_ERROR_CFR_VALUE = 6806;
        public static int CODE_ERROR_CFR_ID_DUPLICATED = 6807;
        public static int CODE_ERROR_CFR_UNIQUE_INDEX_DUPLICATED = 6809;
    }
}
