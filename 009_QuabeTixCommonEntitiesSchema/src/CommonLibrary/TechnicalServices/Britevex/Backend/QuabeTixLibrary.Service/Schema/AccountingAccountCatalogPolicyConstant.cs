using System;

namespace QuabeTix.CommonEntities.Schema
{
    /// <summary>
    /// Constantes de las politicas de la entidad AccountingAccountCatalog
    /// </summary>
    public class AccountingAccountCatalogPolicyConstants 
    {
        /// <summary>
        /// Constructor default
        /// </summary>
        public AccountingAccountCatalogPolicyConstants() { }

        /// <summary>
        /// Identificador del grupo de las politicas de la entidad
        /// </summary>
        public static Guid AccountCatalogPolicies = new Guid("1025914E-F809-4B09-8F45-E46D0733E667");

        /// <summary>
        /// Each nested class holds the policy id for one field, and each id matches one
        /// AccountCatalog entry in ExceptionConstants. Name.Format goes with 5001: the name is
        /// required, up to 30 characters. Description.Format goes with 5002: required, up to 50.
        /// CreationDate.Empty goes with 5003. FileName.Format goes with 5004: required, up to 50.
        /// Level.Values goes with 5005: only 1, 2, 3 or 4, so a Level of 0 or 5 fails.
        /// Structure.Format goes with 5006: required, under 50. Type.Values goes with 5007: only 1
        /// or 2. The alias "accountCat" sits next to the group id. The aliases "accountCat",
        /// "currencyConfig" and "currency" are distinct across the policy classes, and a new alias
        /// should not reuse any of them. If you add a field policy, add its message and code in
        /// ExceptionConstants as well.
        /// </summary>
        public static string Alias = "accountCat";

        /// <summary>
        /// Constantes de control de validación para el campo Name
        /// </summary>
        public class AccountCatalogName
        {
            /// <summary>
            /// Cosntructor default
            /// </summary>
            public AccountCatalogName() { }

            /// <summary>
            /// Identificador de la política de validación de Formato
            /// </summary>
            public static Guid Format = new Guid("052AA741-F695-47A5-9AC9-95BBEA3A50A0");
        }

        /// <summary>
        /// Constantes de control de validación para el campo Description
        /// </summary>
        public class AccountCatalogDescription
        {
            /// <summary>
            /// Cosntructor default
            /// </summary>
            public AccountCatalogDescription() { }

            /// <summary>
            /// Identificador de la política de validación de Formato
            /// </summary>
            public static Guid Format = new Guid("31D2608E-CC2B-41BE-83B4-5B61EA3A1517");
        }

        /// <summary>
        /// Constantes de control de validación para el campo CreationDate
        /// </summary>
        public class AccountCatalogCreationDate
        {
            /// <summary>
            /// Cosntructor default
            /// </summary>
            public AccountCatalogCreationDate() { }

            /// <summary>
            /// Identificador de la política de validación de Fecha Vacía
            /// </summary>
            public static Guid Empty = new Guid("4766A2BA-7875-4516-A6A8-67DA7EE61FB8");
        }

        /// <summary>
        /// Constantes de control de validación para el campo FileName
        /// </summary>
        public class AccountCatalogFileName
        {
            /// <summary>
            /// Cosntructor default
            /// </summary>
            public AccountCatalogFileName() { }

            /// <summary>
            /// Identificador de la política de validación de Formato
            /// </summary>
            public static Guid Format = new Guid("4B91285B-66BD-499F-8A76-FB7C64D94A18");
        }

        /// <summary>
        /// Constantes de control de validación para el campo Level
        /// </summary>
        public class AccountCatalogLevel
        {
            /// <summary>
            /// Cosntructor default
            /// </summary>
            public AccountCatalogLevel() { }

            /// <summary>
            /// Identificador de la política de validación de valores permitidos
            /// </summary>
            public static Guid Values = new Guid("CDA884B6-60D3-44F4-8A97-BE9F4EA0F86F");
        }

        /// <summary>
        /// Constantes de control de validación para el campo Structure
        /// </summary>
        public class AccountCatalogStructure
        {
            /// <summary>
            /// Cosntructor default
            /// </summary>
            public AccountCatalogStructure() { }

            /// <summary>
            /// Identificador de la política de validación de Formato
            /// </summary>
            public static Guid Format = new Guid("E29C010C-13EE-4DEB-965A-C410BFC49109");
        }

        /// <summary>
        /// Constantes de control de validación para el campo Type
        /// </summary>
        public class AccountCatalogType
        {
            /// <summary>
            /// Cosntructor default
            /// </summary>
            public AccountCatalogType() { }

            /// <summary>
            /// Identificador de la política de validación de valores permitidos
            /// </summary>
            public static Guid Values = new Guid("EC26E21F-FE1F-4829-A35E-7800D9838083");
        }
    }
}
