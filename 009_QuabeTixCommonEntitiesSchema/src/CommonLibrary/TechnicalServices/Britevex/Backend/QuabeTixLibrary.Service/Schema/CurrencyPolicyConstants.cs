using System;

namespace QuabeTix.CommonEntities.Schema
{
    /// <summary>
    /// Constantes de las politicas de la entidad Currency
    /// </summary>
    public class CurrencyPolicyConstants 
    {
        /// <summary>
        /// Constructor default
        /// </summary>
        public CurrencyPolicyConstants() { }

        /// <summary>
        /// Identificador del grupo de las politicas de la entidad
        /// </summary>
        public static Guid CurrencyPolicies = new Guid("A4939BEB-75A4-4210-A355-8D1284B61D71");

        /// <summary>
        /// The field policies match the Currency codes in ExceptionConstants. CodeEmpty goes with
        /// 2001. CodeStructure goes with 2002: letters only and exactly 3 characters, which agrees
        /// with Currency.Code's MaxLength(3). NameEmpty goes with 2003 and NameLength with 2004: at
        /// most 30 characters. CreationDateEmpty goes with 2005. The duplicate-code check (2006)
        /// and the code-changed check (2007) have no policy id here.
        /// </summary>
        public static string Alias = "currency";

        /// <summary>
        /// Constantes de control de validación para el campo Code
        /// </summary>
        public class CurrencyCode
        {
            /// <summary>
            /// Cosntructor default
            /// </summary>
            public CurrencyCode() { }

            /// <summary>
            /// Id de la política de validación de valor vacío en el código de la entidad
            /// </summary>
            public static Guid CodeEmpty = new Guid("B9428D03-E216-4BE3-BCEA-75CE6E274A39");

            /// <summary>
            /// Id de la política de validación de formato del código de la entidad
            /// </summary>
            public static Guid CodeStructure = new Guid("476A5FA0-6DB7-4BE2-A82C-F3AE3CA9564A");
        }

        /// <summary>
        /// Constantes de control de validación para el campo Name
        /// </summary>
        public class CurrencyName
        {
            /// <summary>
            /// Cosntructor default
            /// </summary>
            public CurrencyName() { }

            /// <summary>
            /// Id de la política de validación de valor vacío en el nombre
            /// </summary>
            public static Guid NameEmpty = new Guid("30869C46-BD93-4875-9BC7-D7223C565FD0");

            /// <summary>
            /// Id de la política de validación de la longitud del nombre de la moneda
            /// </summary>
            public static Guid NameLength = new Guid("CECF0A68-17DC-4649-B0B4-0A6CF8026C9A");
        }

        /// <summary>
        /// Constantes de control de validación para el campo CreationDate
        /// </summary>
        public class CurrencyCreationDate
        {
            /// <summary>
            /// Cosntructor default
            /// </summary>
            public CurrencyCreationDate() { }

            /// <summary>
            /// Id de la política de validación de valor vacío en la fecha de creación
            /// </summary>
            public static Guid CreationDateEmpty = new Guid("FFF6A774-BF96-40E3-B11D-7F04D1492468");
        }
    }
}
