using System;
using LanvoDor.Common.Base.Schema;

namespace QuabeTix.CommonApp.Schema
{
    /// <summary>
    /// Holds the fixed identifiers of the two applications. Both are parsed once, when the class is
    /// first used, and being readonly they cannot be reassigned afterwards.
    /// </summary>
    public class BritevexApplicationConstant
    {
        /// <summary>
        /// Guid.Parse runs during type initialization. If this literal were malformed, the
        /// FormatException would surface as a TypeInitializationException on every later access to
        /// the class, not just on this field.
        /// </summary>
        public static readonly Guid ContabilidadNube = Guid.Parse("202C7C2B-F6FA-4E35-A909-FA09F56910C0");
        /// <summary>
        /// Has to stay different from ContabilidadNube, or code that compares against either
        /// constant could not tell the two applications apart.
        /// </summary>
        public static readonly Guid FacturaNube = Guid.Parse("BCF0960C-F848-4574-AA8C-F89992645C70");
    }

    /// <summary>
    ///     Clase que expone constantes para que sean utilizados en la lógica de negocios referente a los clientes
    /// </summary>
    public class CustomerEntityDefaultValueConstants
    {
        /// <summary>
        ///     NIP del cliente         
        /// </summary>
        public const string NIP = @"";

        /// <summary>
        ///     Descripción del cliente         
        /// </summary>
        public const string Description = @"";

        /// <summary>
        ///     Código de propósito de factura         
        /// </summary>
        public const string InvoicePurposeCode = @"P01";

        /// <summary>
        ///     Método de pago         
        /// </summary>
        public const string PaymentMethod = @"PPD";

        /// <summary>
        ///     Forma de pago         
        /// </summary>
        public const string PaymentForm = @"99";

        /// <summary>
        ///     Referencia de tipo de moneda
        /// </summary>
        public const string CurrencyCode = @"MXN";

        /// <summary>
        /// Three-letter ISO 4217 code, the foreign counterpart of CurrencyCode ("MXN"). As a const
        /// it is copied into calling assemblies at compile time, so a change here only reaches them
        /// after they are rebuilt.
        /// </summary>
        public const string ForeignCurrencyCode = "USD";


        /// <summary>
        /// Same text as GenericRFC.ForeignCustomer, but the two constants are independent. Editing
        /// one does not update the other, so comparisons that mix them would stop matching.
        /// </summary>
        public const string GenericForeignCodeValue = "XEXX010101000";

        /// <summary>
        /// Referencia del Codigo de País de Residencia
        /// </summary>
        public const string CountryCode = @"MEX";

        /// <summary>
        /// Three-letter ISO 3166-1 alpha-3 code, the foreign counterpart of CountryCode ("MEX").
        /// Like every const here, its value is baked into callers when they compile.
        /// </summary>
        public const string ForeignCountryCode = @"USA";

        /// <summary>
        /// MAXIMO DE CAARACTERES PARA EL NOMBRE EN EL CAT SAT
        /// </summary>
        public const int MAX_LENGTH_NAME = 200;
    }

    /// <summary>
    /// Clase para constantes de las relaciones entre tercero y cliente
    /// </summary>
    public class CustomerRelationsConstants
    {
        /// <summary>
        /// Relacion tercero y cliente de la tabla intermedia de cuentas bancarias
        /// </summary>
        public static Guid CUSTOMER_THIRDPARTY_BANKACCOUNT = Guid.Parse("{475499BC-4EFF-44AA-BD9F-4493F406180E}");

        /// <summary>
        /// Relacion tercero y cliente de la tabla intermedia de documentos de factura
        /// </summary>
        public static Guid CUSTOMER_THIRDPARTY_INVOICE_DOCUMENTS = Guid.Parse("{be5f8a43-c586-46e4-a6c5-274901c937a0}");



        /// <summary>
        /// Relacion tercero y cliente de la tabla intermedia de tipo de operacion
        /// </summary>
        public static Guid CUSTOMER_OPERATIONTYPE = Guid.Parse("{48C5FBC3-2625-49CE-9CC8-EE0A8D70A8D2}");
        /// <summary>
        /// Document-type relation for customers. Its GUID differs from
        /// SupplierRelationsConstants.SUPPLIER_DOCUMENTTYPE, so customer and supplier document-type
        /// links are told apart by this value alone.
        /// </summary>
        public static Guid CUSTOMER_DOCUMENTTYPE = Guid.Parse("{5852500D-1856-4AF4-966E-7C739920E311}");
    }

    /// <summary>
    ///     Constantes para Guardar una Configuración de Usuario      
    /// </summary>
    public class CustomUserSettingConstant
    {
        #region Mensajes de Error     
        /// <summary>
        /// Constante para el mensaje cuando el identificador esta vacio
        /// </summary>
        public static string MSG_ERROR_ID_EMPTY = "El identificador es requerido.";

        /// <summary>
        /// Constante para el mensaje cuando la instancia esta vacia
        /// </summary>
        public static string MSG_ERROR_INSTANCE_EMPTY = "La instancia es requerida.";

        /// <summary>
        /// Constante para el mensaje cuando la clave esta vacia
        /// </summary>
        public static string MSG_ERROR_KEY_EMPTY = "La clave de la configuración es requerida.";

        /// <summary>
        /// Constante para el mensaje cuando el value esta vacio
        /// </summary>
        public static string MSG_ERROR_VALUE_EMPTY = "El valor de configuración es requerido.";

        /// <summary>
        /// Constante para el mensaje cuando la compañía esta vacio
        /// </summary>
        public static string MSG_ERROR_COMPANY_EMPTY = "La compañía es requerida.";

        /// <summary>
        /// Constante para determinar que la clave que se desea guardar ya existe
        /// </summary>
        public static string MSG_ERROR_KEY_REPEAT = "La clave a guardar ya existe";

        /// <summary>
        /// Constante para el mensaje cuando el tipo de configuración es invalido
        /// </summary>
        public static string MSG_ERROR_TYPE_INVALID = "El tipo de configuración es invalido.";

        /// <summary>
        /// Constante para el mensaje cuando la clave es demasiado larga
        /// </summary>
        public static string MSG_ERROR_KEY_LENGHT = "La clave excede el máximo de longitud";

        /// <summary>
        /// Constante Maximo de caracteres para la clave de la Configuracion
        /// </summary>
        public static int MAX_LENGHT_KEY = 70;
        #endregion Mensajes de Error

        #region Codigos de Error          
        /// <summary>
        /// Código de Error de ID EMPTY
        /// </summary>
        public static int CODE_ERROR_ID_EMPTY = 9001;

        /// <summary>
        /// Código de Error de INSTANCE EMPTY
        /// </summary>
        public static int CODE_ERROR_INSTANCE_EMPTY = 9002;

        /// <summary>
        /// Código de Error de KEY EMPTY
        /// </summary>
        public static int CODE_ERROR_KEY_EMPTY = 9003;

        /// <summary>
        /// Código de Error de VALUE EMPTY
        /// </summary>
        public static int CODE_ERROR_VALUE_EMPTY = 9004;

        /// <summary>
        /// Código de Error de Company EMPTY
        /// </summary>
        public static int CODE_ERROR_COMPANY_EMPTY = 9005;

        /// <summary>
        /// Código de Error de Type Invalid
        /// </summary>
        public static int CODE_ERROR_TYPE_INVALID = 9006;

        /// <summary>
        /// Código de Error MAx Lenght KEY
        /// </summary>
        public static int CODE_ERROR_KEY_LENGHT = 9007;

        /// <summary>
        /// Código de Error de Key a Guardar Repetida
        /// </summary>
        public static int CODE_ERROR_KEY_REPEAT = 9008;
        #endregion Codigos de Error
    }

    /// <summary>
    ///     Clase para constantes del módulo de DDA
    /// </summary>
    public class BritevexDDAPAQConstant
    {
        /// <summary>
        /// Guid.Parse accepts this unbraced form and the braced form used elsewhere in this file.
        /// Both produce the same value, so the choice of format has no effect on lookups.
        /// </summary>
        public static Guid LorlerelThirdPartyRelationDDAPAQ = Guid.Parse("A206C8C4-70C3-4221-934E-4B0B8D628989");

        /// <summary>
        /// The OneToOne and OneToMany identifiers are separate values. Code that branches on them
        /// relies on the two never being equal.
        /// </summary>
        public static Guid LorlerelOneToOneDDAPAQ = Guid.Parse("860F3DB6-19BD-4BB6-BDB8-D67905068789");
        /// <summary>
        /// Parsed once when the class is first touched, like every field here. A bad literal in any
        /// one field makes the whole class unusable.
        /// </summary>
        public static Guid LorlerelOneToManyDDAPAQ = Guid.Parse("5335C21E-D5C6-45E2-8DC4-BF9EF004F4FC");

        #region BankingIncome
        /// <summary>
        /// Identificador de la Relación de BankingIncome - BankAccount
        /// </summary>
        public static readonly Guid BankingIncomeBankAccountRelationDDA = Guid.Parse("B2521037-E7B9-43BA-8A9F-9A1BF84DF9B7");

        /// <summary>
        /// Identificador de la Relación de BankingIncome - JournalEntry
        /// </summary>
        public static readonly Guid BankingIncomeJournalEntryRelationDDA = Guid.Parse("c8ac823f-93d1-4e3c-ba1b-228e4f179ef5");


        /// <summary>
        /// Identificador de la Relación de BankingIncome - Customer
        /// </summary>
        public static readonly Guid BankingIncomeCustomerIDRelationDDA = Guid.Parse("B2304900-29C6-4F36-8445-6FE4920EA62C");

        /// <summary>
        /// Identificador de la Relación de BankingIncome - BankOrigin Relation
        /// </summary>
        public static readonly Guid BankingIncomeBankOriginIDRelationDDA = Guid.Parse("6FACB295-2B3B-4A42-A6D0-1FBE9486123D");

        /// <summary>
        /// Identificador de la Relación de BankingIncome - RelationType Relation
        /// </summary>
        public static readonly Guid BankingIncomeRelationTypeIDRelationDDA = Guid.Parse("8B5D0C5B-814F-4A40-AFEC-A7884E6F2DAC");

        /// <summary>
        /// Identificador del Modelo de BankingIncome
        /// </summary>
        public static readonly Guid BankingIncomeBankingIncomeDocumentModelID = Guid.Parse("C1BD2668-7329-468A-9385-0AA448AF1AF3");
        #endregion

        #region BankingOutcome
        /// <summary>
        /// Identificador de la Relación de BankingOutcome - BankAccount
        /// </summary>
        public static readonly Guid BankingOutcomeBankAccountRelationDDA = Guid.Parse("F55EC3E7-1DFB-47F8-AE44-7B840B72F38C");

        /// <summary>
        /// Identificador de la Relación de BankingOutcome - JournalEntry
        /// </summary>
        public static readonly Guid BankingOutcomeJournalEntryRelationDDA = Guid.Parse("2BCC4E72-822D-44F3-A1F2-B510C2FFFC14");


        /// <summary>
        /// Identificador de la Relación de BankingOutcome - Supplier
        /// </summary>
        public static readonly Guid BankingOutcomeSupplierIDRelationDDA = Guid.Parse("FB145078-E23D-4891-8E7F-29FC67B091C3");

        /// <summary>
        /// Identificador de la Relación de BankingOutcome - BankDestination
        /// </summary>
        public static readonly Guid BankingOutcomeBankDestinationIDRelationDDA = Guid.Parse("492B11E4-BE4D-4991-AA30-84D792EA8B1A");

        /// <summary>
        /// Identificador de la Relación de BankingOutcome - RelationType
        /// </summary>
        public static readonly Guid BankingOutcomeRelationTypeIDRelationDDA = Guid.Parse("EF38B609-2114-4C8C-BF07-A32D486373FE");

        /// <summary>
        /// Identificador del Modelo de BankingOutcome
        /// </summary>
        public static readonly Guid BankingOutcomeDocumentModelID = Guid.Parse("57cb4b10-010d-4bc4-bfa1-3f56afbebe53");
        #endregion

        #region Expense
        /// <summary>
        /// Identificador de la Relación de Expense CustomerID
        /// </summary>
        public static readonly Guid ExpenseCustomerIDRelationDDA = Guid.Parse("DC3E23E0-A6C3-4B5B-A4B3-24C568AA1E7C");

        /// <summary>
        /// Identificador de la Relación de Expense SupplierID
        /// </summary>
        public static readonly Guid ExpenseSupplierIDRelationDDA = Guid.Parse("6B26E91B-EAD5-4A4F-B735-4DBC1E143CF6");

        /// <summary>
        /// Identificador de la Relación de Expense ExpenseComprobationID
        /// </summary>
        public static readonly Guid ExpenseExpenseComprobationIDRelationship = Guid.Parse("d3512c5b-416f-4681-8ea2-863d5b945324");

        /// <summary>
        /// Identificador de la Relación de Expense CurrencyID
        /// </summary>
        public static readonly Guid ExpenseCurrencyIDRelationship = Guid.Parse("3b6779fc-e2ea-4d9b-9d3e-1c2ee8d3ea87");

        /// <summary>
        /// Identificador de la Relación de Expense BusinessSegmentID
        /// </summary>
        public static readonly Guid ExpenseBusinessSegmentIDRelationDDA = Guid.Parse("BC1AF7F4-5759-4C1F-AA41-5DA5A44AC94C");

        /// <summary>
        /// Identificador de la Relación de Expense OperationTypeID
        /// </summary>
        public static readonly Guid ExpenseOperationTypeRelationDDA = Guid.Parse("5A98F0FD-AF3E-4CF5-8035-FD078E0B9239");

        /// <summary>
        /// Relación del responsable del gasto. Tabla Expense relacionada con ThirdParties
        /// </summary>
        public static readonly Guid ExpenseExpenseResponsable = Guid.Parse("223D8EA8-7DC0-49BF-A06D-0D666A020F7B");

        //Relaciones de NDC Gasto---------------------------------------------
        /// <summary>
        /// Identificador de la Relación de Expense Discount SupplierID
        /// </summary>
        public static readonly Guid ExpenseDiscountSupplierIDRelationDDA = Guid.Parse("24b217c3-e47d-4443-b25f-d64dc079fcde");

        /// <summary>
        /// Identificador de la Relación de Expense Discount CustomerID
        /// </summary>
        public static readonly Guid ExpenseDiscountCustomerIDRelationDDA = Guid.Parse("05380c3b-5c6f-4b27-9522-a0f6fe7ffc8d");

        /// <summary>
        /// Identificador de la Relación de Expense Discount CurrencyID
        /// </summary>
        public static readonly Guid ExpenseDiscountCurrencyIDRelationship = Guid.Parse("992cc17f-3b92-4ba6-9b4a-187d3c127b60");

        /// <summary>
        /// Identificador de la Relación de Expense Discount BusinessSegmentID
        /// </summary>
        public static readonly Guid ExpenseDiscountBusinessSegmentIDRelationDDA = Guid.Parse("053DB767-A678-442C-8DFC-B6D41DA93C89");

        /// <summary>
        /// Identificador de la Relación de Expense Discount OperationTypeID
        /// </summary>
        public static readonly Guid ExpenseDiscountOperationTypeIDRelationDDA = Guid.Parse("EC5C9F5D-F7E4-4666-8A65-CD41C3BBE6BD");
        #endregion

        #region Sales
        /// <summary>
        /// Identificador de la Relación de Sales CustomerID
        /// </summary>
        public static readonly Guid SalesCustomerIDRelationDDA = Guid.Parse("AB7E70EC-075E-4404-B0C7-FDB475B6E7D9");

        /// <summary>
        /// Identificador de la Relación de Sales SupplierID
        /// </summary>
        public static readonly Guid SalesSupplierIDRelationDDA = Guid.Parse("3721A3AB-2F9F-4D69-AE8C-978244708F39");

        /// <summary>
        /// Identificador de la Relación de Sales CurrencyID
        /// </summary>
        public static readonly Guid SalesCurrencyIDRelationship = Guid.Parse("edc5e55f-6212-4af9-af8a-f3ba344d1cda");

        /// <summary>
        /// Identificador de la Relación de Sales BusinessSegmentID
        /// </summary>
        public static readonly Guid SalesBusinessSegmentIDRelationDDA = Guid.Parse("F7E5F49C-D8B8-4381-82C5-9C8A903E55AA");


        /// <summary>
        /// Identificador de la Relación de Sales BusinessOperationTypeID
        /// </summary>
        public static readonly Guid SalesBusinessOperationTypeRelationDDA = Guid.Parse("586F95C5-B7CE-48D9-9097-7E6D4093C80B");
        #endregion

        #region Sales Discount

        /// <summary>
        /// Identificador de la Relación de Sales Discount CustomerID
        /// </summary>
        public static readonly Guid SalesDiscountCustomerIDRelationDDA = Guid.Parse("f2ee37fc-6602-4353-b34e-320d74fe9ab4");

        /// <summary>
        /// Identificador de la Relación de Sales Discount CurrencyID
        /// </summary>
        public static readonly Guid SalesDiscountCurrencyIDRelationship = Guid.Parse("ef3342ce-9277-4595-ad4f-0b7f026175fb");

        /// <summary>
        /// Identificador de la Relación de Sales Discount SupplierID
        /// </summary>
        public static readonly Guid SalesDiscountSupplierIDRelationDDA = Guid.Parse("699c69e9-3999-42be-84d8-0ded982d6f04");

        /// <summary>
        /// Identificador de la Relación de Sales Discount BusinessSegmentID
        /// </summary>
        public static readonly Guid SalesDiscountBusinessSegmentIDRelationDDA = Guid.Parse("DEF0DA35-4B04-44D9-9548-A19BFE4937A2");

        /// <summary>
        /// Identificador de la Relación de Sales Discount OperationTypeID
        /// </summary>
        public static readonly Guid SalesDiscountOperationTypeRelationDDA = Guid.Parse("1CBD8B70-266B-4040-A161-D02F7E565C3D");
        #endregion

        /// <summary>
        /// Identificador de la Relación de Concepto de Factura OperationTypeID
        /// </summary>
        public static readonly Guid InvoiceConceptOperationTypeIDRelationDDA = Guid.Parse("6E0A0E78-7B2E-4B79-8566-28F3F015C63F");

        /// <summary>
        /// Identificador de la Relación de Concepto de Factura BusinessSegmentID
        /// </summary>
        public static readonly Guid InvoiceConceptBusinessSegmentIDRelationDDA = Guid.Parse("A45A09C8-EC17-4A26-9385-5DC543F3A545");

        /// <summary>
        /// Identificador de la Relación de Expense JournalEntryID
        /// </summary>
        public static readonly Guid Expense_JournalEntryIDRelationDDA = Guid.Parse("509FB118-ECB1-4616-87EE-3F1F15BEB4B0");

        /// <summary>
        /// Identificador de la Relación de Expense Discount JournalEntryID
        /// </summary>
        public static readonly Guid ExpenseDiscount_JournalEntryIDRelationDDA = Guid.Parse("6EC8CA5E-E570-4434-A933-FD5C600637C8");

        /// <summary>
        /// Identificador de la Relación de Sales JournalEntryID
        /// </summary>
        public static readonly Guid Sales_JournalEntryIDRelationDDA = Guid.Parse("57CD773E-4750-49CF-BA5A-99BDD747AD2D");

        /// <summary>
        /// Identificador de la Relación de Sales DiscountJournalEntryID
        /// </summary>
        public static readonly Guid SalesDiscount_JournalEntryIDRelationDDA = Guid.Parse("E7CC8E70-CF05-4465-9E7C-55BD10644DD0");

        /// <summary>
        /// Identificador de la Relación de Expense JournalEntryMovementID
        /// </summary>
        public static readonly Guid Expense_JournalEntryMovementIDRelationDDA = Guid.Parse("76FBC85F-BA18-4C71-9326-C3A6E0066204");

        /// <summary>
        /// Identificador de la Relación de Expense Discount JournalEntryMovementID
        /// </summary>
        public static readonly Guid ExpenseDiscount_JournalEntryMovementIDRelationDDA = Guid.Parse("4B49E28E-D6C8-41ED-84F4-13ADB1BE90F3");

        /// <summary>
        /// Identificador de la Relación de Sales JournalEntryMovementID
        /// </summary>
        public static readonly Guid Sales_JournalEntryMovementIDRelationDDA = Guid.Parse("D7E941B6-3AEA-4C8F-8122-CDF1606F28CC");

        /// <summary>
        /// Identificador de la Relación de Sales Discount JournalEntryMovementID
        /// </summary>
        public static readonly Guid SalesDiscount_JournalEntryMovementIDRelationDDA = Guid.Parse("BFD513E9-227B-4A81-9BC3-38E573E45E82");


        /// <summary>
        /// Relación al movimiento bancario
        /// </summary>
        public static readonly Guid BankDocument_With_PaymentElectronicReceiptDocument = Guid.Parse(@"{F4A2878A-02A0-41CB-B6D3-C78FEFAC5460}");

        /// <summary>
        /// Relación a Pago Electrónico
        /// </summary>
        public static readonly Guid PaymentElectronicReceiptDocument_With_BankDocument = Guid.Parse(@"{807BBBE9-0515-4FF7-81D7-B45210AE7A85}");

        /// <summary>
        /// Relacion PagoElectronicoMovimientos - Factura
        /// </summary>
        public static readonly Guid PaymentMovement_With_InvoiceDocument = Guid.Parse(@"{C7B99308-FFDA-4505-806A-279E95C96A59}");

        /// <summary>
        /// Relación al movimiento bancario
        /// </summary>
        public static readonly Guid BankDocument_With_JournalEntryMovement = Guid.Parse(@"{c5cfc255-3594-4500-8a3e-31c0b7384376}");


        /// <summary>
        /// The source text is lowercase while most literals here are uppercase. Guid equality
        /// compares the parsed value, so the letter case of the literal never matters.
        /// </summary>
        public static readonly Guid RetentionsCustomerIDRelationDDA = Guid.Parse(@"403f510c-25f7-499d-acc7-572633c81bfe");
        /// <summary>
        /// Supplier counterpart of RetentionsCustomerIDRelationDDA. The verbatim @ prefix changes
        /// nothing here because the string contains no escapes.
        /// </summary>
        public static readonly Guid RetentionsSupplierIDRelationDDA = Guid.Parse(@"5d177956-20b2-42fe-befb-e47eb6001099");

    }
}
