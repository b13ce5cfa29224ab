/*
 * Holds the Spanish user-facing messages and the numeric error codes for customer operations as
 * public constants. Each MSG_ constant pairs with a code constant of the same suffix. The suffixes
 * cover field checks (ID, code, RFC, name, CLABE, company, instance, creation date, user),
 * duplicate and missing customers, creation, and relation rules that block editing or deletion.
 * Because these are const, their values are compiled into every assembly that references them, so
 * a change here takes effect only after those assemblies are rebuilt.
 */
namespace QuabeTix.CommonApp.Schema.Exceptions
{
    public class CustomerExceptionConstant
    {
        /// <summary>
        /// The factory classes repeat several of these strings as literals instead of referencing
        /// them, so editing a message here does not change the factories' exceptions.
        /// </summary>
        public const string MSG_ERROR_CUSTOMER_ID = "El identificador del cliente es invalido.";
        public const string MSG_ERROR_CUSTOMER_CODE = "El código del cliente es invalido.";
        public const string MSG_ERROR_CUSTOMER_RFC = "El RFC proporcionado no tiene una estructura valida.";
        public const string MSG_ERROR_CUSTOMER_NAME = "El nombre proporcionado tiene caracteres inválidos o esta vació.";
        public const string MSG_ERROR_CUSTOMER_CLABE = "La CLABE proporcionada no tiene una estructura valida.";
        public const string MSG_ERROR_CUSTOMER_COMPANY = "El identificador de la compañía es invalido.";
        public const string MSG_ERROR_CUSTOMER_INSTANCE = "El identificador de la instancia es invalido.";
        public const string MSG_ERROR_CUSTOMER_CREATION_DATE = "La fecha de creación es invalida.";
        public const string MSG_ERROR_CUSTOMER_USER = "El identificador de la instancia es invalido.";
        public const string MSG_ERROR_CUSTOMER_CODE_REPEAT = "Se proporcionaron códigos de clientes repetidos.";
        public const string MSG_ERROR_CUSTOMER_DUPLICATED_CODE = "El código ya se encuentra registrado.";
        public const string MSG_ERROR_CUSTOMER_NOT_EXIST = "Uno o varios clientes proporcionados no existen.";
        public const string MSG_ERROR_CUSTOMER_RFC_NAME_REPEATED = "Ya existe un cliente con este RFC y/o Nombre.";
        public const string MSG_ERROR_CUSTOMER_REPEATED = "Ya existe un cliente con este ID.";
        public const string MSG_ERROR_CREATE_CUSTOMER = "Ocurrió un error al crear el cliente.";
        /// <summary>
        /// Unlike the Spanish messages, these two hold English phrases in the form SQL Server uses
        /// for primary and unique key violations. Neither has a numeric code below.
        /// </summary>
        public const string MSG_ERROR_DUPLICATE_PRIMARY_KEY = "Violation of PRIMARY KEY constraint";
        public const string MSG_ERROR_DUPLICATE_UNIQUE_KEY = "Violation of UNIQUE KEY constraint";
        public const string MSG_ERROR_CUSTOMER_HAS_RELATIONS = "No es posible eliminar el registro porque ya está asociado a documentos.";
        public const string MSG_ERROR_CUSTOMER_CREATE_RELATION = "Ocurrió un error al asociar el cliente";
        public const string MSG_ERROR_CUSTOMER_DELETE_RELATION = "Ocurrió un error al eliminar la asociación";
        public const string MSG_ERROR_CUSTOMER_RELATIONSHIP_EXISTING_ONE = "La relación que intenta guardar ya existe.";
        public const string MSG_ERROR_CUSTOMER_UPDATE_HASRELATIONSHIP_DOCUMENT_STAMPED = "No es posible editar el registro porque ya está asociado a documentos.";
        public const string MSG_ERROR_CUSTOMER_NOT_PROVIDED = "No se proporcionó un cliente.";
        public const string MSG_ERROR_CUSTOMER_WITH_RELATED_IVA = "No es posible eliminar el registro porque ya está asociado a operaciones de iva";
        /// <summary>
        /// Composite format string: pass it to string.Format with the RFC as the single argument.
        /// </summary>
        public const string MSG_ERROR_CUSTOMER_EXISTING_ONE = "Ya existe un cliente registrado con el RFC {0}.";
        /// <summary>
        /// Composite format string: pass it to string.Format with the customer code as the single
        /// argument.
        /// </summary>
        public const string MSG_ERROR_CUSTOMER_NAME_EMPTY = "El cliente con código {0}, contiene el nombre vació.";
        public const string MSG_ERROR_CUSTOMER_NAME_AND_NON_CODE = "Estás intentando dar de alta un cliente y falta capturar su nombre.";


        /// <summary>
        /// The codes run from 2801 to 2826, with no 2804 or 2808. The creation-date code is 2004.
        /// </summary>
        public const int CODE_ERROR_CUSTOMER_ID = 2801;
        public const int CODE_ERROR_CUSTOMER_COMPANY = 2802;
        public const int CODE_ERROR_CUSTOMER_INSTANCE = 2803;
        /// <summary>
        /// This matches the 2004 passed for the creation-date rule in CustomerExceptionFactory.
        /// </summary>
        public const int CODE_ERROR_CUSTOMER_CREATION_DATE = 2004;
        public const int CODE_ERROR_CUSTOMER_USER = 2805;
        public const int CODE_ERROR_CUSTOMER_CODE = 2806;
        public const int CODE_ERROR_CUSTOMER_RFC = 2807;
        public const int CODE_ERROR_CUSTOMER_NAME = 2809;
        public const int CODE_ERROR_CUSTOMER_CLABE = 2810;
        public const int CODE_ERROR_CUSTOMER_CODE_REPEAT = 2811;
        public const int CODE_ERROR_CUSTOMER_DUPLICATED_CODE = 2812;
        public const int CODE_ERROR_CUSTOMER_NOT_EXIST = 2813;
        public const int CODE_ERROR_CUSTOMER_RFC_NAME_REPEATED = 2814;
        /// <summary>
        /// These two use the ERROR_CODE_ prefix rather than CODE_ERROR_, so search for both forms
        /// when looking up a code.
        /// </summary>
        public const int ERROR_CODE_CUSTOMER_REPEATED = 2815;
        public const int ERROR_CODE_CREATE_CUSTOMER = 2816;
        public const int CODE_ERROR_CUSTOMER_HAS_RELATIONS = 2817;
        public const int CODE_ERROR_CUSTOMER_CREATE_RELATION = 2818;
        public const int CODE_ERROR_CUSTOMER_DELETE_RELATION = 2819;
        public const int CODE_ERROR_CUSTOMER_RELATIONSHIP_EXISTING_ONE = 2820;
        public const int CODE_ERROR_CUSTOMER_UPDATE_HASRELATIONSHIP_DOCUMENT_STAMPED = 2821;
        public const int CODE_ERROR_CUSTOMER_NOT_PROVIDED = 2822;
        public const int CODE_ERROR_CUSTOMER_WITH_RELATED_IVA = 2823;
        public const int CODE_ERROR_CUSTOMER_EXISTING_ONE = 2824;
        public const int CODE_ERROR_CUSTOMER_NAME_EMPTY = 2825;
        public const int CODE_ERROR_CUSTOMER_NAME_AND_NON_CODE = 2826;

    }
}
