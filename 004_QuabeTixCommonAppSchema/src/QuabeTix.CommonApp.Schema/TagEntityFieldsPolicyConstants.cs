using System;

namespace QuabeTix.CommonApp.Schema
{
    /// <summary>
    /// Representa las constantes de las políticas de acceso de tags
    /// </summary>
    public class TagEntityFieldsPolicyConstants
    {
        /// <summary>
        /// Identificador de agrupación de políticas
        /// </summary>
        public static string Alias = "TagEntityFields";

        /// <summary>
        /// This is the policy grouping Guid that goes with Alias "TagEntityFields". ToUpper does
        /// not change the result: Guid parsing ignores case, so the lowercase and uppercase forms
        /// of this literal give equal Guids. The uppercase string is only an intermediate value.
        /// The field is set by the static initializer on first use of the class, so a malformed
        /// literal fails there.
        /// </summary>
        public static Guid TagEntityFieldsPolicies = new Guid("83ec66ec-09af-4e38-aef0-b5049476c681".ToUpper());

        /// <summary>
        /// Propiedad: ID
        /// </summary>
        public class ID
        {
            /// <summary>
            /// ID recurso
            /// </summary>
            public static Guid IDRN = new Guid("344d9e37-e34d-4463-afb4-a8f28a1b1df8".ToUpper());
        }

        /// <summary>
        /// Propiedad: User
        /// </summary>
        public class User
        {
            /// <summary>
            /// ID recurso
            /// </summary>
            public static Guid UserRN = new Guid("da621894-94c8-4e16-bc51-d523f5b4406d".ToUpper());
        }

        /// <summary>
        /// Propiedad: Company
        /// </summary>
        public class Company
        {
            /// <summary>
            /// ID recurso
            /// </summary>
            public static Guid CompanyRN = new Guid("fc27898a-349c-4543-a81b-2e4a1c5eb684".ToUpper());
        }

        /// <summary>
        /// Propiedad: TagID
        /// </summary>
        public class TagID
        {
            /// <summary>
            /// ID recurso
            /// </summary>
            public static Guid TagIDRN = new Guid("4fc7674e-ca02-4db8-9816-21738a820a62".ToUpper());
        }

        /// <summary>
        /// Propiedad: EntryFieldName
        /// </summary>
        public class EntryFieldName
        {
            /// <summary>
            /// ID recurso
            /// </summary>
            public static Guid EntryFieldNameRN = new Guid("2fbe8680-7c08-4cbb-bde6-1f7771187188".ToUpper());
        }

        /// <summary>
        /// Propiedad: EntryFieldValue
        /// </summary>
        public class EntryFieldValue
        {
            /// <summary>
            /// ID recurso
            /// </summary>
            public static Guid EntryFieldValueRN = new Guid("4f75f677-4140-4a4e-a23c-257769d7d3bf".ToUpper());
        }

    }
}
