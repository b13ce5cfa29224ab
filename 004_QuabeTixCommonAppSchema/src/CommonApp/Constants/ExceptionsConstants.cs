/*
 * Gathers error codes and Spanish message texts for validation and domain errors, grouped by area:
 * general field checks, contacts, addresses, items, certificates, instances, transactions and
 * snapshots, suppliers, branch offices and compound taxes. Texts with {0} or {1} placeholders are
 * composite format strings. Short texts such as "Name" or "Calle" are field labels that fit those
 * placeholders. ExceptionFactory pairs several ERROR_CODE_ and MSG_ERROR_ values from here into
 * exceptions keyed by policy.
 */
using System;

namespace QuabeTix.CommonApp.Constants
{
    public class ExceptionsConstants
    {
        /// <summary>
        /// Fields declared static rather than const are ordinary mutable fields read at run time,
        /// so any code that assigns one changes it for every later reader. Const fields are copied
        /// into each calling assembly at compile time, so changing one needs those assemblies
        /// rebuilt.
        /// </summary>
        public static string MSG_ERROR_EMPTY_LIST_OR_NULL_ELEMENT = "La lista no debe ser null, ni vacía ni contener elementos nulos {0}";
        /// <summary>
        /// Error codes are plain ints. The general field-check codes here run from 5001 to 5012.
        /// </summary>
        public static int ERROR_CODE_SPECIAL_CHARS = 5010;
        /// <summary>
        /// Takes one argument. For example, string.Format(GENERALPOLICYERROR, "User") gives "Error
        /// al evaluar la política User."
        /// </summary>
        public const string GENERALPOLICYERROR = "Error al evaluar la política {0}.";

        /// <summary>
        /// With MSG_ERROR_NAME as the argument, this yields "El campo Name no puede ser nulo o
        /// vacío."; ERROR_CODE_NULL_EMPTY (5008) is the code with the same suffix.
        /// </summary>
        public static string MSG_ERROR_NULL_EMPTY = "El campo {0} no puede ser nulo o vacío.";
        public static int ERROR_CODE_NULL_EMPTY = 5008;
        /// <summary>
        /// Codes 5001 to 5006 line up by suffix with the field labels MSG_ERROR_ID through
        /// MSG_ERROR_SERIALIZEDEXPRESSION below, for example ERROR_CODE_NAME (5005) with "Name".
        /// </summary>
        public static int ERROR_CODE_ID = 5001;
        public static int ERROR_CODE_COMPANYID = 5002;
        public static int ERROR_CODE_INSTANCEID = 5003;
        public static int ERROR_CODE_USERID = 5004;
        public static int ERROR_CODE_NAME = 5005;
        public static int ERROR_CODE_SERIALIZEDEXPRESSION = 5006;
        public static int ERROR_CODE_DESCRIPTION_G = 5009;
        /// <summary>
        /// Takes the field, then the limit. string.Format(MSG_ERROR_MAXLENGTH, "Name", 50) gives
        /// "El campo Name no puede exceder de 50 caracteres."
        /// </summary>
        public const string MSG_ERROR_MAXLENGTH = "El campo {0} no puede exceder de {1} caracteres.";
        /// <summary>
        /// The 9, 6 and 2 digit limits are fixed inside these texts rather than passed in. Each of
        /// these texts still takes two arguments, {0} and {1}.
        /// </summary>
        public const string MSG_ERROR_MAXLENGTH_WHOLE = "Se superó el máximo permitido. El numero máximo para enteros es de 9 dígitos, para el campo {0}, {1}.";
        public const string MSG_ERROR_MAXLENGTH_SIX_DECIMAL = "Se superó el máximo permitido. El numero máximo para decimales es de 6 dígitos, para el campo {0}, {1}.";
        public const string MSG_ERROR_MAXLENGTH_TWO_DECIMAL = "Se superó el máximo permitido. El numero máximo para decimales es de 2 dígitos, para el campo {0}, {1}.";
        /// <summary>
        /// Takes only the field name; the greater-than-zero rule is worded in the text itself.
        /// </summary>
        public const string MSG_ERROR_MIN_AMOUNT = "El valor en el campo {0} debe ser mayor a 0.";
        public const string MSG_ERROR_SPECIAL_CHARS = "No se admiten caracteres especiales en el campo {0}.";
        /// <summary>
        /// Labels for the {0} placeholder. MSG_ERROR_DESCRIPTION_G shares its _G suffix with
        /// ERROR_CODE_DESCRIPTION_G, apart from the MSG_ERROR_DESCRIPTION sentence further down.
        /// </summary>
        public const string MSG_ERROR_ID = "ID";
        public const string MSG_ERROR_COMPANYID = "CompanyID";
        public const string MSG_ERROR_INSTANCEID = "InstanceID";
        public const string MSG_ERROR_USERID = "UserID";
        public const string MSG_ERROR_NAME = "Name";
        public const string MSG_ERROR_SERIALIZEDEXPRESSION = "SerializedExpression";
        public const string MSG_ERROR_DESCRIPTION_G = "Description";

        // Number out of range 
        public static string MSG_ERROR_OUT_OF_RANGE = "El campo {0} no puede exceder de {1} caracteres.";
        /// <summary>
        /// MSG_ERROR_OUT_OF_RANGE on the line above has the same text as MSG_ERROR_MAXLENGTH, so it
        /// takes the same two arguments: field, then limit.
        /// </summary>
        public static int ERROR_CODE_OUT_OF_RANGE = 5007;

        //Negative amount 
        public const string MSG_ERROR_MAXLENGTH_NEGATIVE_INTEGER = "No se permiten números enteros negativos, para el campo {0}, {1}.";
        /// <summary>
        /// Follows MSG_ERROR_MAXLENGTH_NEGATIVE_INTEGER, which takes two arguments, {0} and {1}.
        /// </summary>
        public const int ERROR_CODE_NEGATIVE_AMOUNT = 5011;

        // Validations Length Overflow
        public const string MSG_ERROR_LENGTHOVERFLOW = "Se ha excedido el  número de caracteres en el campo {0}.";
        /// <summary>
        /// MSG_ERROR_LENGTHOVERFLOW above takes only the field name. This code's name is spelled
        /// LENGHTOVERFLOW and must be referenced as written.
        /// </summary>
        public const int ERROR_CODE_LENGHTOVERFLOW_AMOUNT = 5012;

        //Contacto 
        public const string MSG_ERROR_NAME_CONTACT = "Nombre";
        /// <summary>
        /// The email and website messages take no arguments, unlike MSG_ERROR_NAME_EMAIL and
        /// MSG_ERROR_NAME_WEBSITE, which are plain field names.
        /// </summary>
        public const string MSG_ERROR_EMAIL_CONTACT = "El correo electrónico no tiene un formato correcto.";
        public const string MSG_ERROR_WEBSITE_CONTACT = "El sitio web no tiene un formato correcto.";
        public const string MSG_ERROR_NAME_EMAIL = "EmailAddress";
        public const string MSG_ERROR_NAME_WEBSITE = "Website";
        public const string MSG_ERROR_CREATE_CONTACT_EXISTENT = "Ya existe un contacto con ese identificador.";

        //Exceptions Create Contact
        public static int ERROR_CODE_NAME_CONTACT = 1005;
        /// <summary>
        /// Counting the line above, contact codes run from 1005 to 1010, one for each contact text
        /// by suffix.
        /// </summary>
        public static int ERROR_CODE_EMAIL_CONTACT = 1006;
        public static int ERROR_CODE_WEBSITE_CONTACT = 1007;
        public static int ERROR_CODE_NAME_EMAIL = 1008;
        public static int ERROR_CODE_NAME_WEBSITE = 1009;
        public static int ERROR_CODE_CREATE_CONTACT_EXISTENT = 1010;

        //Address 
        public const string MSG_ERROR_ZIPCODE_EXCEPTION = "El código postal no existe.";
        /// <summary>
        /// Address texts take no arguments; the interior number, exterior number and street labels
        /// fit a {0} placeholder.
        /// </summary>
        public const string MSG_ERROR_ZIPCODE_INVALID = "El código postal no es válido.";
        public const string MSG_ERROR_INTERIOR_NUMBER = "Número Interior";
        public const string MSG_ERROR_OUTDOOR_NUMBER = "Número Exterior";
        public const string MSG_ERROR_NAME_STREET = "Calle";
        public const string MSG_ERROR_ADDRESSID = "ID";

        //Exceptions GetAddressByZipCode
        public static int ERROR_CODE_ZIPCODE_EXCEPTION = 2001;
        /// <summary>
        /// Counting ZIPCODE_EXCEPTION on the line above, address codes run from 2001 to 2006, one
        /// for each address text by suffix.
        /// </summary>
        public static int ERROR_CODE_ZIPCODE_INVALID = 2002;
        public static int ERROR_CODE_INTERIOR_NUMBER = 2003;
        public static int ERROR_CODE_OUTDOOR_NUMBER = 2004;
        public static int ERROR_CODE_NAME_STREET = 2005;
        public static int ERROR_CODE_ADDRESSID = 2006;

        //Item
        public const string MSG_ERROR_CODE_ITEM = "Codigo";
        /// <summary>
        /// Item labels for {0}; their codes, 3001 to 3004 below, match them by suffix.
        /// </summary>
        public const string MSG_ERROR_CODESAT_ITEM = "Codigo del SAT";
        public const string MSG_ERROR_NAME_ITEM = "Nombre";
        public const string MSG_ERROR_DESCRIPTION_ITEM = "Descripcion";

        //Exceptions GetItem
        public static int ERROR_CODE_CODE_ITEM = 3001;
        public static int ERROR_CODE_CODESAT_ITEM = 3002;
        public static int ERROR_CODE_NAME_ITEM = 3003;
        public static int ERROR_CODE_DESCRIPTION_ITEM = 3004;

        //Item Validations
        public static string MSG_ERROR_CAN_NOT_FINISH_ITEM = "El campo {0} no puede terminar en {1}.";
        /// <summary>
        /// MSG_ERROR_CAN_NOT_FINISH_ITEM takes the field, then the ending it may not finish with.
        /// MSG_ERROR_NON_EXIST_CODESAT takes one value in {0}.
        /// </summary>
        public static int ERROR_CODE_CAN_NOT_FINISH_ITEM = 3005;
        public static string MSG_ERROR_NON_EXIST_CODESAT = "EL código agrupador del SAT {0} no existe.";
        public static int ERROR_CODE_NON_EXIST_CODESAT = 3006;

        //Certificate
        public static string MSG_ERROR_CREATE_CERTIFICATE_INSTANCE = "Ocurrió un error al crear la empresa {0} del certificado {0}.";
        /// <summary>
        /// Certificate codes use 4001 to 4005; 4002 to 4005 match the certificate field labels
        /// below by suffix.
        /// </summary>
        public static int ERROR_CODE_CREATE_CERTIFICATE_INSTANCE = 4001;
        public const string MSG_ERROR_CERTIFICATE_NUMBER = "CertificateNumber";
        public const string MSG_ERROR_URL = "Url";
        public const string MSG_ERROR_INITIAL_DATE = "InitialDate";
        public const string MSG_ERROR_FINAL_DATE = "FinalDate";

        //Exceptions CreateCertificate
        public static int ERROR_CODE_CERTIFICATE_NUMBER = 4002;
        public static int ERROR_CODE_URL = 4003;
        public static int ERROR_CODE_INITIAL_DATE = 4004;
        public static int ERROR_CODE_FINAL_DATE = 4005;

        /// <summary>
        /// MESSAGE_DUPLICATE_CERT and ERROR_MSG_NOTEXISTINGID_UPDATE take no arguments.
        /// </summary>
        public static string MESSAGE_DUPLICATE_CERT = "Ya existe un certificado con los datos proporcionados.";
        public static int CODE_DUPLICATE_CERT = 5001;
        public static string ERROR_MSG_NOTEXISTINGID_UPDATE = "Uno o más identificadores para actualizar no se encuentran registrados en la base de datos.";
        public static int CODE_DNOTEXISTINGID_UPDATE = 5002;

        //Exceptions Create Version Certificate 
        public static string MESSAGE_DUPLICATE_VERSIONCERT = "Ya existe una versión con los datos proporcionados.";
        public static int CODE_DUPLICATE_VERSIONCERT = 6001;

        //Exceptions Instance 
        // Duplicate instance
        public static string MESSAGE_DUPLICATE_INSTANCE = "Ya existe una instancia con los datos proporcionados.";
        public static int CODE_DUPLICATE_INSTANCE = 9001;

        // Mandatory ID.
        public static string MSG_ERROR_MANDATORY_FIELD = "{0} no debe ser null {2} id : {3}";
        // Mandatory property.
        public static string MSG_ERROR_TRANSACTION_ID = "La propiedad TransactionId no puede ser null ni vacía.";
        /// <summary>
        /// These property messages take no arguments. ExceptionFactory builds one SnapshotException
        /// from each of MSG_ERROR_TRANSACTION_ID through MSG_ERROR_DOCUMENT, paired with the
        /// ERROR_CODE_ field of the same suffix.
        /// </summary>
        public static string MSG_ERROR_USER = "La propiedad User no puede ser null ni vacía.";
        public static string MSG_ERROR_SERVICE_ID = "La propiedad ServiceId no puede ser null ni vacía.";
        public static string MSG_ERROR_COMPANY = "La propiedad company no puede ser null ni vacía.";
        public static string MSG_ERROR_INSTANCE_ID = "La propiedad InstanceId no puede ser null ni vacía.";
        public static string MSG_ERROR_AFTER_OBJECT_ID = "La propiedad AfterObjectId no puede ser null ni vacía.";
        public static string MSG_ERROR_OBJECT_ID = "La propiedad ObjectId no puede ser null ni vacía.";
        /// <summary>
        /// The 50-character limit is written into this text; no constant here holds it.
        /// </summary>
        public static string MSG_ERROR_DESCRIPTION = "La propiedad Description no puede ser null ni vacía ni ser mayor a 50 caracteres.";
        public static string MSG_ERROR_DOCUMENT = "La propiedad Document no puede ser null ni vacía";


        


        /// <summary>
        /// The snapshot not-found messages take no arguments. Their codes, 7011 and 7013 to 7017,
        /// sit in the snapshot block below.
        /// </summary>
        public static string MSG_ERROR_SNAPSHOT_SUSCRIPTION_DELETE_NON_EXISTENT = "La suscripción a eliminar no existe.";

        public static string MSG_ERROR_SNAPSHOT_SUSCRIPTION_UPDATE_NON_EXISTENT = "La suscripción a actualizar no existe.";

        public static string MSG_ERROR_SNAPSHOT_DELETE_NON_EXISTENT = "El snapshot a eliminar no existe";

        public static string MSG_ERROR_SNAPSHOT_UPDATE_NON_EXISTENT = "El snapshot a actualizar no existe";

        public static string MSG_ERROR_SNAPSHOT_DOCUMENT_DELETE_NON_EXISTENT = "El snapshot document a eliminar no existe.";

        public static string MSG_ERROR_SNAPSHOT_DOCUMENT_UPDATE_NON_EXISTENT = "El snapshot document a actualizar no existe.";
        // Exceptions Transaction and Policies
        public static int ERROR_CODE_EMPTY_LIST_OR_NULL_ELEMENT = 7001;
        /// <summary>
        /// MSG_ERROR_MANDATORY_FIELD refers to indexes 0, 2 and 3, so string.Format needs at least
        /// four arguments for it or throws FormatException. Code 7001 goes with
        /// MSG_ERROR_EMPTY_LIST_OR_NULL_ELEMENT, which takes one argument.
        /// </summary>
        public static int ERROR_CODE_MANDATORY_FIELD = 7002;


        //Exceptions Transaction and Policies
        public static int ERROR_CODE_TRANSACTION_ID = 7003;
        /// <summary>
        /// The 7000 block uses every value from 7001 to 7018 exactly once, but not in source order:
        /// 7018 follows 7010, and 7012 comes before 7011.
        /// </summary>
        public static int ERROR_CODE_USER = 7004;
        public static int ERROR_CODE_SERVICE_ID = 7005;
        public static int ERROR_CODE_COMPANY = 7006;
        public static int ERROR_CODE_INSTANCE_ID = 7007;
        public static int ERROR_CODE_AFTER_OBJECT_ID = 7008;
        public static int ERROR_CODE_OBJECT_ID = 7009;
        public static int ERROR_CODE_DESCRIPTION = 7010;
        /// <summary>
        /// ExceptionFactory pairs this 7018 code with MSG_ERROR_DOCUMENT under
        /// PoliciesConstants.PolicyDocument.
        /// </summary>
        public static int ERROR_CODE_DOCUMENT = 7018;
        //Exceptions Snapshot
        public static int ERROR_CODE_SNAPSHOT_DELETE_GENERIC = 7012;
        public static int ERROR_CODE_SNAPSHOT_DELETE_NON_EXISTENT = 7011;
        public static int ERROR_CODE_SNAPSHOT_UPDATE_NON_EXISTENT = 7013;

        public static int ERROR_CODE_SNAPSHOT_SUSCRIPTION_DELETE_NON_EXISTENT = 7014;
        public static int ERROR_CODE_SNAPSHOT_DOCUMENT_DELETE_NON_EXISTENT = 7015;
        public static int ERROR_CODE_SNAPSHOT_SUSCRIPTION_UPDATE_NON_EXISTENT = 7016;
        public static int ERROR_CODE_SNAPSHOT_DOCUMENT_UPDATE_NON_EXISTENT = 7017;

        //Exceptions Supplier
        // Duplicate Supplier
        public static string MESSAGGE_SUPPLIER= "Ya existe una instancia con los datos proporcionados.";
        public static int CODE_SUPPLIER=9001;

        //Exceptions BrachOffice
        public static int CODE_BRANCHOFFICE_ADDRESSID = 10001;
        /// <summary>
        /// Branch office codes run from 10001 to 10005, then 10007 and 10008. The texts below match
        /// them by suffix and take no arguments.
        /// </summary>
        public static int CODE_BRANCHOFFICE_INSTANCEID = 10002;
        public static int CODE_BRANCHOFFICE_NAME = 10003;
        public static int CODE_BRANCHOFFICE_STATUS = 10004;
        public static int CODE_BRANCHOFFICE_NAME_REPIT = 10005;
        public static int CODE_BRANCHOFFICE_ISPREDEFINED = 10007;
        public static int CODE_BRANCHOFFICE_DELETE_ISPREDEFINED = 10008;


        public const string MSG_ERROR_BRANCHOFFICE_ADDRESSID = "El id de direccion no puede estar vacio";
        public const string MSG_ERROR_BRANCHOFFICE_INSTANCEID = "El id de la instance no puede estar vacio";
        public const string MSG_ERROR_BRANCHOFFICE_NAME = "El campo nombre no puede estar vacio";
        public const string MSG_ERROR_BRANCHOFFICE_STATUS = "El id del status no puede estar vacio";
        public const string MSG_ERROR_BRANCHOFFICE_NAME_REPIT = "El nombre de una sucursal no se puede repetir";
        public const string MSG_ERROR_BRANCHOFFICE_ISPREDEFINED = "La sucursal no se puede agregar, ya que anteriormente existe una sucursal matriz";
        public const string MSG_ERROR_BRANCHOFFICE_DELETE_ISPREDEFINED = "La sucursal no se puede eliminar ya que es la sucursal matriz";

        /// <summary>
        /// In the compound tax group, the NOTFOUND pair uses 11101 and the HASPRODUCT pair uses
        /// 11201. The FIELD_NAME_ and MSG_NAME_ values are plain names without placeholders.
        /// </summary>
        public const string MSG_NAME_COMPOUNDTAXESID = "CompoundTaxesID";
        public const string MSG_ERROR_CUSTOMCOMPOUNDTAXES_NOTFOUND = "No existe uno o más impuestos elegidos para los movimientos en el documento.";
        public const int ERROR_CODE_CUSTOMCOMPOUNDTAXES_NOTFOUND = 11101;
        public const string FIELD_NAME_CUSTOMCOMPOUNDTAXESID = "CustomCompoundTaxesID";
        public const string FIELD_NAME_CUSTOMTAXRATEID = "CustomTaxRateID";
        public const string FIELD_NAME_FORMULA = "Formula";

        /// <summary>
        /// Takes no arguments, like the other compound-tax texts.
        /// </summary>
        public const string MSG_ERROR_CUSTOMCOMPOUNDTAXES_HASPRODUCT = "El impuesto elegido tiene un producto o servicio asociado, por tanto no puede estar inactivo.";
        public const int ERROR_CODE_CUSTOMCOMPOUNDTAXES_HASPRODUCT = 11201;
        public const string FIELD_NAME_TAXCODE = "TaxCode";
        public const string FIELD_NAME_TAXNAME = "TaxName";
        public const string FIELD_NAME_TAXFACTOR = "TaxFactor";
    }
}
