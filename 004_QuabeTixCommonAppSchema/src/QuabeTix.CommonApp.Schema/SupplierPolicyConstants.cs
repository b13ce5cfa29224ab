using System;

namespace QuabeTix.CommonApp.Schema
{
    /// <summary>
    /// Representa las constantes de las políticas de acceso de proveedores
    /// </summary>
    public class SupplierPolicyConstants
    {
        /// <summary>
        /// Identificador de agrupación de políticas
        /// </summary>
        public static string Alias = "supplier";

        /// <summary>
        /// Identificador del agrupador de políticas
        /// </summary>
        public static Guid SupplierPolicy = Guid.Parse("CE791EE4-F306-49E7-9619-EA99A06893E9");

        /// <summary>
        /// Propiedad: ID
        /// </summary>
        public class ID
        {
            /// <summary>
            /// ID recurso
            /// </summary>
            public static Guid IDRN = new Guid("28DDCC06-6B9D-4476-9999-8DF2087C276D");
        }

        /// <summary>
        /// Propiedad: Code
        /// </summary>
        public class Code
        {
            /// <summary>
            /// Código
            /// </summary>
            public static Guid CodeRN = new Guid("D0F80A58-116A-48C8-AC62-DC1EBC25F12F");
        }

        /// <summary>
        /// Propiedad: RFC
        /// </summary>
        public class RFC
        {
            /// <summary>
            /// RFC
            /// </summary>
            public static Guid RfcRN = new Guid("49C270F8-C742-47DC-9DCE-3F46D496C5A3");
        }

        /// <summary>
        /// Propiedad: Name
        /// </summary>
        public class Name
        {
            /// <summary>
            /// Nombre
            /// </summary>
            public static Guid NameRN = new Guid("8D09C240-5B9E-413F-B481-81385DE5B367");
        }

        /// <summary>
        /// Propiedad: ThirdPartyTypeID
        /// </summary>
        public class ThirdPartyTypeID
        {
            /// <summary>
            /// Tipo de tercero
            /// </summary>
            public static Guid ThirdPartyTypeIDRN = new Guid("4E6065D3-93E6-4AA4-B1EF-A5646395383B");
        }

        /// <summary>
        /// Propiedad: TransactionTypeID
        /// </summary>
        public class TransactionTypeID
        {
            /// <summary>
            /// Tipo de operación
            /// </summary>
            public static Guid TransactionTypeIDRN = new Guid("5F3BCA36-FE24-45E0-9C61-2AF30BFD86BB");
        }

        /// <summary>
        /// Propiedad: IdFiscalNumber
        /// </summary>
        public class IdFiscalNumber
        {
            /// <summary>
            /// Número de ID fiscal
            /// </summary>
            public static Guid IdFiscalNumberRN = new Guid("127FFC49-36A9-491E-896F-E69E4475089B");
        }

        /// <summary>
        /// Propiedad: ForeignName
        /// </summary>
        public class ForeignName
        {
            /// <summary>
            /// Nombre extranjero
            /// </summary>
            public static Guid ForeignNameRN = new Guid("FFD13774-C8D5-4230-9EE9-E063B41C4FF9");
        }

        /// <summary>
        /// Propiedad: ResidentContryCode
        /// </summary>
        public class ResidentContryCode
        {
            /// <summary>
            /// País de residencia
            /// </summary>
            public static Guid ResidentContryCodeRN = new Guid("735A50BC-7C15-4912-BCF5-748043156709");
        }

        /// <summary>
        /// Propiedad: Nationality
        /// </summary>
        public class Nationality
        {
            /// <summary>
            /// Nacionalidad
            /// </summary>
            public static Guid NationalityRN = new Guid("CC4037C3-312D-410C-A502-F958F9ABD1C9");
        }

        /// <summary>
        /// Propiedad: Bank
        /// </summary>
        public class Bank
        {
            /// <summary>
            /// Banco
            /// </summary>
            public static Guid BankRN = new Guid("FC3668BC-D486-4930-A0AF-C0410011EF8D");
        }

        /// <summary>
        /// Propiedad: BranchOffice
        /// </summary>
        public class BranchOffice
        {
            /// <summary>
            /// Sucursal
            /// </summary>
            public static Guid BranchOfficeRN = new Guid("080CFFAA-840B-439D-B3E9-605639D93F90");
        }

        /// <summary>
        /// Propiedad: CLABE
        /// </summary>
        public class CLABE
        {
            /// <summary>
            /// CLABE
            /// </summary>
            public static Guid ClabeRN = new Guid("A858888F-27E2-4C95-A43A-DF1467C89E3B");
        }

        /// <summary>
        /// Propiedad: Reference
        /// </summary>
        public class Reference
        {
            /// <summary>
            /// Referencia
            /// </summary>
            public static Guid ReferenceRN = new Guid("02A495E3-49BC-49D4-B0BB-3A4A0C0F7F6A");
        }

        /// <summary>
        /// Propiedad: Company
        /// </summary>
        public class Company
        {
            /// <summary>
            /// Compañía
            /// </summary>
            public static Guid CompanyRN = new Guid("1353DD57-F154-48D4-A0A0-15A79D45979C");
        }

        /// <summary>
        /// Propiedad: InstanceID
        /// </summary>
        public class InstanceID
        {
            /// <summary>
            /// This is the resource identifier for the Supplier InstanceID property. Each nested
            /// class is a separate type, so this field is parsed only when the class is first
            /// touched, independently of the other constants. A malformed literal would throw a
            /// TypeInitializationException at that first access, not at startup. The literal is
            /// used exactly as written, with no ToUpper. Guid parsing ignores letter case, so the
            /// parsed value is the same either way.
            /// </summary>
            public static Guid InstanceIDRN = new Guid("FE558FA0-BEA7-43F5-AF87-202481591EF2");
        }

        /// <summary>
        /// Propiedad: CreationDate
        /// </summary>
        public class CreationDate
        {
            /// <summary>
            /// This is the resource identifier for the Supplier CreationDate property. Editing any
            /// character of the literal produces a different Guid, so anything that compares
            /// against the current value will stop matching. As with the sibling constants, the
            /// value is built when this nested class is first used.
            /// </summary>
            public static Guid CreationDateRN = new Guid("6123BD9E-00F6-4EDE-B608-EAD9442FF863");
        }

        /// <summary>
        /// Propiedad: User
        /// </summary>
        public class User
        {
            /// <summary>
            /// This is the resource identifier for User. The Supplier model shown has no User
            /// property, so this identifier is not tied to a field of that class. Company is the
            /// same. It is parsed once, when this nested class is first accessed. A bad literal
            /// would surface as a TypeInitializationException at that point.
            /// </summary>
            public static Guid UserRN = new Guid("56E27729-A66F-4278-AA02-57BE66CE46E5");
        }
    }
}
