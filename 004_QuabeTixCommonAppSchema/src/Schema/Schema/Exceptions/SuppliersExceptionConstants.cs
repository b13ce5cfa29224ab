/*
 * Collects the supplier error texts and numeric codes as compile-time constants in three groups.
 * The first group holds user-facing Spanish messages, some of them composite format strings with
 * {0}/{1} placeholders for string.Format. The middle group holds fragments of SQL Server error
 * text that can only be found by substring search. The last group holds the numeric codes. Names
 * pair MSG_ERROR_X with CODE_ERROR_X, but nothing here links them, so a caller must pick both.
 */
namespace QuabeTix.CommonApp.Schema
{
    public class SuppliersExceptionConstants
    {
        //Errores para el nivel superior
        public const string MSG_ERROR_SUPPLIER_ID = "El identificador del proveedor es inválido.";
        /// <summary>
        /// Paired by name with CODE_ERROR_SUPPLIER_REPEAT, which is 3899 rather than in the
        /// 3801–3830 run.
        /// </summary>
        public const string MSG_ERROR_SUPPLIER_REPEAT = "Ya existe un proveedor con el mismo código, rfc y tipo de operación.";
        public const string MSG_ERROR_SUPPLIER_CODE = "El código del proveedor es inválido.";
        public const string MSG_ERROR_SUPPLIER_RFC = "El RFC proporcionado no tiene una estructura válida.";
        public const string MSG_ERROR_SUPPLIER_NAME = "El nombre proporcionado tiene caracteres inválidos o esta vacío.";
        public const string MSG_ERROR_SUPPLIER_THIRD_PARTY = "El tipo de proveedor no es válido.";
        public const string MSG_ERROR_SUPPLIER_TRANSACTION_TYPE = "EL tipo de operación es inválido.";
        /// <summary>
        /// The messages from here through MSG_ERROR_SUPPLIER_BRANCH_OFFICE state length limits of
        /// 50, 200, 100, 50, 20 and 10 characters. These constants only report the limits and check
        /// nothing themselves.
        /// </summary>
        public const string MSG_ERROR_SUPPLIER_FISCAL_NUMBER = "El identificador fiscal no puede contener más de 50 caracteres.";
        public const string MSG_ERROR_SUPPLIER_FOREIGN_NAME = "El nombre extranjero no puede ser mayor a 200 caracteres";
        public const string MSG_ERROR_SUPPLIER_RESIDENT_COUNTRY = "El código del país de residencia no puede ser mayor a 100 caracteres.";
        public const string MSG_ERROR_SUPPLIER_NATIONALITY = "La nacionalidad no puede ser mayor a 50 caracteres.";
        public const string MSG_ERROR_SUPPLIER_REFERENCE = "La referencia no puede ser mayor a 20 caracteres.";
        public const string MSG_ERROR_SUPPLIER_BRANCH_OFFICE = "La sucursal no puede ser mayor a 10 caracteres.";
        public const string MSG_ERROR_SUPPLIER_BANK = "El identificador del banco no es válido.";
        /// <summary>
        /// This is a composite format string: {0} receives whatever text the caller formats in. It
        /// must go through string.Format, or the braces appear verbatim.
        /// </summary>
        public const string MSG_ERROR_SUPPLIER_BANK_NOT_FOUND = "Alguno de los identificadores de los bancos no se encontraron {0}.";
        public const string MSG_ERROR_SUPPLIER_CLABE = "La CLABE proporcionada no tiene una estructura válida.";
        public const string MSG_ERROR_SUPPLIER_COMPANY = "El identificador de la compañía es inválido.";
        public const string MSG_ERROR_SUPPLIER_INSTANCE = "El identificador de la instancia es inválido.";
        public const string MSG_ERROR_SUPPLIER_CREATION_DATE = "La fecha de creación es inválida.";
        public const string MSG_ERROR_SUPPLIER_USER = "El identificador del usuario es inválido.";
        public const string MSG_ERROR_SUPPLIER_CODE_REPEAT = "Se proporcionaron códigos de proveedores repetidos.";
        public const string MSG_ERROR_SUPPLIER_DUPLICATED_CODE = "El código ya se encuentra registrado.";
        /// <summary>
        /// A variant of MSG_ERROR_SUPPLIER_DUPLICATED_CODE with a {0} slot for the code. For
        /// example, formatting with "P01" gives "El código P01 ya se encuentra registrado."
        /// </summary>
        public const string MSG_ERROR_SUPPLIER_IMPORT_DUPLICATED_CODE = "El código {0} ya se encuentra registrado.";
        public const string MSG_ERROR_SUPPLIER_NOT_EXIST = "Uno o varios proveedores proporcionados no existen {0}.";
        /// <summary>
        /// Takes two arguments in order: {0} is the RFC and {1} is the operation type. Swapping
        /// them still produces a well-formed message, just with the values in the wrong places.
        /// </summary>
        public const string MSG_ERROR_SUPPLIER_EXISTING_ONE = "Ya existe un proveedor registrado con el RFC {0} y tipo de operación {1}.";
        public const string MSG_ERROR_SUPPLIERRELATIONSHIP_EXISTING_ONE = "La relación que intenta guardar ya existe.";
        public const string MSG_ERROR_SUPPLIER_WITH_RELATED_DOCUMENTS = "No es posible eliminar el proveedor porque ya está asociado a documentos.";
        public const string MSG_ERROR_SUPPLIER_NOT_PROVIDED = "No se proporcionó un proveedor.";
        public const string MSG_ERROR_SUPPLIER_DOCUMENT_TYPE_NOT_FOUND = "El identificador del tipo de documento es inválido.";
        public const string MSG_ERROR_SUPPLIER_OPERATION_TYPE_NOT_FOUND = "El identificador del tipo de operación es inválido.";
        //Errores para la BD
        public const string MSG_SUPPLIER_DOCUMENTTYPE_FOREIGN_KEY_VIOLATION = " statement conflicted with the FOREIGN KEY constraint \"FK_Supplier_DocumentType";
        /// <summary>
        /// Like the document-type fragment above, this begins with a space and ends at an unclosed
        /// quote before the constraint name. It matches only as a substring of a database
        /// foreign-key error, never as a whole message.
        /// </summary>
        public const string MSG_SUPPLIER_OPERATIONTYPE_FOREIGN_KEY_VIOLATION = " statement conflicted with the FOREIGN KEY constraint \"FK_Supplier_OperationTypeCFDI";
        /// <summary>
        /// Holds only the constraint name with a leading space, so it matches any error text
        /// containing that name right after a space.
        /// </summary>
        public const string MSG_SUPPLIER_REPEAT = " PKC_Suppliers";
        public const string MSG_ERROR_SUPPLIER_CATALOG_DUPLICATE_KEY = "Violation of PRIMARY KEY constraint";
        /// <summary>
        /// Although it sits in the database group, this is a user-facing message, paired by name
        /// with CODE_ERROR_SUPPLIER_WITH_RELATED_IVA (3830).
        /// </summary>
        public const string MSG_ERROR_SUPPLIER_WITH_RELATED_IVA = "No es posible eliminar el proveedor porque ya está asociado a operaciones de IVA.";
        /// <summary>
        /// Full duplicate-key text naming dbo.Supplier and PKC_Suppliers. Here the index name
        /// follows a quote, so this text does not contain the MSG_SUPPLIER_REPEAT fragment, which
        /// expects a space before it.
        /// </summary>
        public const string MSG_ERROR_SUPPLIER_REPEAT_UNIQUE_INDEX = "Cannot insert duplicate key row in object 'dbo.Supplier' with unique index 'PKC_Suppliers'";




        //Códigos de error para el nivel superior
        public const int CODE_ERROR_SUPPLIER_ID = 3801;
        /// <summary>
        /// 3801 and 3802 are also the values of the two codes in
        /// SATProductServiceCatalogExceptionConstants, so the number alone does not identify the
        /// class it came from.
        /// </summary>
        public const int CODE_ERROR_SUPPLIER_COMPANY = 3802;
        public const int CODE_ERROR_SUPPLIER_INSTANCE = 3803;
        public const int CODE_ERROR_SUPPLIER_CREATION_DATE = 3804;
        public const int CODE_ERROR_SUPPLIER_USER = 3805;
        public const int CODE_ERROR_SUPPLIER_CODE = 3806;
        public const int CODE_ERROR_SUPPLIER_RFC = 3807;
        public const int CODE_ERROR_SUPPLIER_NAME = 3809;
        public const int CODE_ERROR_SUPPLIER_CLABE = 3810;
        public const int CODE_ERROR_SUPPLIER_CODE_REPEAT = 3811;
        public const int CODE_ERROR_SUPPLIER_DUPLICATED_CODE = 3812;
        public const int CODE_ERROR_SUPPLIER_NOT_EXIST = 3813;
        /// <summary>
        /// Placed out of sequence at 3899; the other supplier codes run from 3801 to 3830.
        /// </summary>
        public const int CODE_ERROR_SUPPLIER_REPEAT = 3899;
        public const int CODE_ERROR_SUPPLIER_EXISTING_ONE = 3814;
        public const int CODE_ERROR_SUPPLIER_THIRD_PARTY = 3815;
        public const int CODE_ERROR_SUPPLIER_TRANSACTION_TYPE = 3816;
        public const int CODE_ERROR_SUPPLIER_FISCAL_NUMBER = 3817;
        public const int CODE_ERROR_SUPPLIER_FOREIGN_NAME = 3818;
        public const int CODE_ERROR_SUPPLIER_RESIDENT_COUNTRY = 3819;
        public const int CODE_ERROR_SUPPLIER_NATIONALITY = 3820;
        public const int CODE_ERROR_SUPPLIER_REFERENCE = 3821;
        public const int CODE_ERROR_SUPPLIER_BRANCH_OFFICE = 3822;
        public const int CODE_ERROR_SUPPLIER_BANK = 3823;
        public const int CODE_ERROR_SUPPLIER_BANK_NOT_FOUND = 3824;
        public const int CODE_ERROR_SUPPLIERRELATIONSHIP_EXISTING_ONE = 3825;
        public const int CODE_ERROR_SUPPLIER_WITH_RELATED_DOCUMENTS = 3826;
        public const int CODE_ERROR_SUPPLIER_NOT_PROVIDED = 3827;
        public const int CODE_ERROR_SUPPLIER_DOCUMENT_TYPE_NOT_FOUND = 3828;
        public const int CODE_ERROR_SUPPLIER_OPERATION_TYPE_NOT_FOUND = 3829;
        public const int CODE_ERROR_SUPPLIER_WITH_RELATED_IVA = 3830;
    }
}
