using System;

namespace QuabeTix.CommonApp.Schema
{
    /// <summary>
    /// Representa las constantes de las políticas de acceso de tags
    /// </summary>
    public class TagRelationshipsPolicyConstants
    {
        /// <summary>
        /// Identificador de agrupación de políticas
        /// </summary>
        public static string Alias = "TagRelationships";

        /// <summary>
        /// This is the policy grouping Guid for Alias "TagRelationships". ToUpper has no effect on
        /// the parsed value, because Guid parsing is case-insensitive. The field is assigned when
        /// TagRelationshipsPolicyConstants is first used, and a bad literal would throw a
        /// TypeInitializationException there.
        /// </summary>
        public static Guid TagRelationshipsPolicies = new Guid("1e1ec6e4-b4c5-4a92-84a2-1a67c53d277d".ToUpper());

        /// <summary>
        /// Propiedad: ID
        /// </summary>
        public class ID
        {
            /// <summary>
            /// ID recurso
            /// </summary>
            public static Guid IDRN = new Guid("11a6d36a-ffae-4d38-b2a2-15fae21620d2".ToUpper());
        }

        /// <summary>
        /// Propiedad: User
        /// </summary>
        public class User
        {
            /// <summary>
            /// ID recurso
            /// </summary>
            public static Guid UserRN = new Guid("388930a0-b96a-4c9e-9ed8-ecc7f28f3179".ToUpper());
        }

        /// <summary>
        /// Propiedad: Company
        /// </summary>
        public class Company
        {
            /// <summary>
            /// ID recurso
            /// </summary>
            public static Guid CompanyRN = new Guid("ea6d348d-2833-4e17-a816-6996141b8c56".ToUpper());
        }

        /// <summary>
        /// Propiedad: TypeEntityID
        /// </summary>
        public class TypeEntityID
        {
            /// <summary>
            /// ID recurso
            /// </summary>
            public static Guid TypeEntityIDRN = new Guid("6cd6cb26-6b2e-4dd9-b87f-4d0a1a1c1438".ToUpper());
        }

        /// <summary>
        /// Propiedad: ExternalID
        /// </summary>
        public class ExternalID
        {
            /// <summary>
            /// ID recurso
            /// </summary>
            public static Guid ExternalIDRN = new Guid("78e2d8d3-e919-4ad1-bff2-7c1836e16fce".ToUpper());
        }

        /// <summary>
        /// Propiedad: InstanceID
        /// </summary>
        public class InstanceID
        {
            /// <summary>
            /// ID recurso
            /// </summary>
            public static Guid InstanceIDRN = new Guid("a908914f-d91d-4cca-8bad-479cdb77cf81".ToUpper());
        }
        /// <summary>
        /// Propiedad: TagID
        /// </summary>
        public class TagID
        {
            /// <summary>
            /// ID recurso
            /// </summary>
            public static Guid TagIDRN = new Guid("4e431050-e49a-4e7b-a25f-3a399463ee78".ToUpper());
        }

    }
}
