using System;

namespace QuabeTix.CommonEntities.Schema
{
    /// <summary>
    /// Constantes de las politicas de la entidad CurrecyConfiguration
    /// </summary>
    public class CurrencyConfigPolicyConstants 
    {
        /// <summary>
        /// Constructor default
        /// </summary>
        public CurrencyConfigPolicyConstants() { }
        /// <summary>
        /// Identificador del grupo de las politicas de la entidad
        /// </summary>
        public static Guid CurrencyConfigurationPolicies = new Guid("0EC3C3DD-7E50-49FA-ADD4-8FE035E4B605");

        /// <summary>
        /// The field policies below match the Configuration messages and codes in
        /// ExceptionConstants, in the same order. SymbolLength goes with 3001: at most 3
        /// characters. PresicionRange goes with 3002 and ExchangePresicionRange with 3003: both
        /// allow 2 to 10 decimals inclusive, so 2 and 10 pass and 1 and 11 fail.
        /// SymbolPositionRange goes with 3004: only 1 (start) or 2 (end), matching
        /// CurrencyConfiguration.SymbolPosition, so the int default 0 fails. SingularNameLength
        /// goes with 3005 and PluralNameLength with 3006: at most 30 characters each.
        /// AmountDescriptionLength goes with 3007: at most 20 characters. CurrencyIdEmpty goes with
        /// 3008 and CreationDateEmpty with 3009. The duplicate-default check (3010) and the
        /// missing-currency check (4007) have no policy id in this class. CurrencyCreationDate
        /// shares its name with the nested class in CurrencyPolicyConstants but holds a different
        /// id, so qualify it with the outer class.
        /// </summary>
        public static string Alias = "currencyConfig";

        /// <summary>
        /// Constantes de control de validación para el campo Symbol
        /// </summary>
        public class CurrencySymbol
        {
            /// <summary>
            /// Cosntructor default
            /// </summary>
            public CurrencySymbol() { }

            /// <summary>
            /// Id de la política de validación de longitud de simbolo
            /// </summary>
            public static Guid SymbolLength = new Guid("48BABD0B-ADD0-4F1F-A129-051F411E9C64");
        }

        /// <summary>
        /// Constantes de control de validación para el campo Presicion
        /// </summary>
        public class CurrencyPresicion
        {
            /// <summary>
            /// Cosntructor default
            /// </summary>
            public CurrencyPresicion() { }

            /// <summary>
            /// Id de la política de validación del rango de la precisión
            /// </summary>
            public static Guid PresicionRange = new Guid("52EC98F5-F5B6-47AC-80A5-B999702A5DF2");
        }

        /// <summary>
        /// Constantes de control de validación para el campo ExchangePresicion
        /// </summary>
        public class CurrencyExchangePresicion
        {
            /// <summary>
            /// Cosntructor default
            /// </summary>
            public CurrencyExchangePresicion() { }

            /// <summary>
            /// Id de la política de validación del rango de la precisión del tipo de cambio
            /// </summary>
            public static Guid ExchangePresicionRange = new Guid("E0495DC9-17B9-4559-9B30-F92980D3CD20");
        }

        /// <summary>
        /// Constantes de control de validación para el campo SymbolPosition
        /// </summary>
        public class CurrencySymbolPosition
        {
            /// <summary>
            /// Cosntructor default
            /// </summary>
            public CurrencySymbolPosition() { }

            /// <summary>
            /// Id de la política de validación de simbolo en el rango de posición
            /// </summary>
            public static Guid SymbolPositionRange = new Guid("86118529-B7D6-4743-B361-3C6A0399269B");
        }

        /// <summary>
        /// Constantes de control de validación para el campo SingularName
        /// </summary>
        public class CurrencySingularName
        {
            /// <summary>
            /// Cosntructor default
            /// </summary>
            public CurrencySingularName() { }

            /// <summary>
            /// Id de la política de validación de longitud del nombre de singular
            /// </summary>
            public static Guid SingularNameLength = new Guid("AF9E25CA-27FF-4FA1-887D-ECD1084149E8");
        }

        /// <summary>
        /// Constantes de control de validación para el campo PluralName
        /// </summary>
        public class CurrencyPluralName
        {
            /// <summary>
            /// Cosntructor default
            /// </summary>
            public CurrencyPluralName() { }

            /// <summary>
            /// Id de la política de validación de logitud del nombre de plural
            /// </summary>
            public static Guid PluralNameLength = new Guid("2163A6A6-38BB-4068-9A63-C576EEC2B2BD");
        }

        /// <summary>
        /// Constantes de control de validación para el campo AmountDescription
        /// </summary>
        public class CurrencyAmountDescription
        {
            /// <summary>
            /// Cosntructor default
            /// </summary>
            public CurrencyAmountDescription() { }

            /// <summary>
            /// Id de la política de validación de logitud de texto al final del importe
            /// </summary>
            public static Guid AmountDescriptionLength = new Guid("98FCD86B-B029-4F94-9EAE-7A24817C69EF");
        }

        /// <summary>
        /// Constantes de control de validación para el campo CurrencyId
        /// </summary>
        public class CurrencyID
        {
            /// <summary>
            /// Cosntructor default
            /// </summary>
            public CurrencyID() { }

            /// <summary>
            /// Id de la política de validación de valor vacío en el identificador de la moneda
            /// </summary>
            public static Guid CurrencyIdEmpty = new Guid("E3974A62-0FDB-4302-A093-8E0EDBB12879");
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
            public static Guid CreationDateEmpty = new Guid("0D21E6F7-C6C0-4CCB-B3BA-F202E75D102F");
        }
    }
}
