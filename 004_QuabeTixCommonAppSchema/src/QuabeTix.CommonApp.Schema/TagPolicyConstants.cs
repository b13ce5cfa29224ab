using System;

namespace QuabeTix.CommonApp.Schema
{
    /// <summary>
    /// Representa las constantes de las políticas de acceso de tags
    /// </summary>
    public class TagPolicyConstants
    {
        /// <summary>
        /// Identificador de agrupación de políticas
        /// </summary>
        public static string Alias = "tag";

        /// <summary>
        /// Identificador del agrupador de políticas
        /// </summary>
        public static Guid TagPolicies = new Guid("2ba6a6dd-0932-400f-81ae-42f0937855be".ToUpper());

        /// <summary>
        /// Propiedad: ID
        /// </summary>
        public class ID
        {
            /// <summary>
            /// ID recurso
            /// </summary>
            public static Guid IDRN = new Guid("4b3ec649-54da-4453-bfdd-254c82bbd290".ToUpper());
        }

        /// <summary>
        /// Propiedad: Name
        /// </summary>
        public class Name
        {
            /// <summary>
            /// ID recurso
            /// </summary>
            public static Guid NameRN = new Guid("2e4455fc-e665-483e-b70c-94009f7a3837".ToUpper());
        }

        /// <summary>
        /// Propiedad: Description
        /// </summary>
        public class Description
        {
            /// <summary>
            /// ID recurso
            /// </summary>
            public static Guid DescriptionRN = new Guid("05051dc3-1988-48e4-aff8-0bd30f1ef137".ToUpper());
        }

        /// <summary>
        /// Propiedad: Company
        /// </summary>
        public class Company
        {
            /// <summary>
            /// ID recurso
            /// </summary>
            public static Guid CompanyRN = new Guid("a5467faf-2bbf-49b1-8beb-37b7f86c4df1".ToUpper());
        }

        /// <summary>
        /// Propiedad: InstanceID
        /// </summary>
        public class InstanceID
        {
            /// <summary>
            /// The value comes from the lowercase literal after ToUpper. Because Guid parsing
            /// ignores letter case, it is the same Guid the plain literal would give. It is
            /// initialized only on first access to this nested class, separately from TagPolicies
            /// and the other nested classes.
            /// </summary>
            public static Guid InstanceIDRN = new Guid("d9607f3c-de9e-4f2f-b4fa-50a628077a32".ToUpper());
        }

        /// <summary>
        /// Propiedad: CreationDate
        /// </summary>
        public class CreationDate
        {
            /// <summary>
            /// This is the resource identifier for the tag CreationDate property. Changing any
            /// character of the literal changes the Guid, and comparisons against the previous
            /// value will no longer match.
            /// </summary>
            public static Guid CreationDateRN = new Guid("77877b0a-f281-43ce-b2b1-f7f17be8a794".ToUpper());
        }

        /// <summary>
        /// Propiedad: User
        /// </summary>
        public class User
        {
            /// <summary>
            /// This is the resource identifier for the tag User property. A malformed literal
            /// throws during this nested class's static initialization, which happens on its first
            /// access. Other members of TagPolicyConstants are unaffected.
            /// </summary>
            public static Guid UserRN = new Guid("83ab7f28-80d8-48e9-b9e6-f40083c21218".ToUpper());
        }
    }
}
