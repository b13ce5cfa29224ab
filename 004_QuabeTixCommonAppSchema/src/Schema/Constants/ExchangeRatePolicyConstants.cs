/*
 * Holds the Guids of the exchange-rate policy and its rules, with one nested class per rule and a
 * single RN field in each. ExchangeRateExceptionFactory keys its dictionary by all ten rule Guids.
 * Each must therefore stay unique, and a changed value changes which error a rule id maps to.
 */
using System;

namespace QuabeTix.CommonApp.Schema
{
    /// <summary>
    /// Clase cuyo objetivo es guardar constantes propias a la política
    /// </summary>
    public class ExchangeRatePolicyConstants
    {
        /// <summary>
        /// Identificador único para la política
        /// </summary>
        public static Guid ExchangeRatePolicies = new Guid("955B7F66-F303-42A7-9EE1-BCEE465A6774");
        /// <summary>
        /// Short text alias for the policy; like the Guids, it is static but not readonly, so any
        /// code can reassign it.
        /// </summary>
        public static string Alias = "exRate";

        public class ID
        {
            public static Guid IDRN = new Guid("08017CAE-42BE-436B-A2AF-F898C62314BC");
        }
        public class BaseCurrencyEntityID
        {
            public static Guid BaseCurrencyEntityIDRN = new Guid("B4F92D3F-7C5A-46F9-B520-6105A2FB82DA");
        }
        public class CurrencyEntityID
        {
            public static Guid CurrencyEntityIDRN = new Guid("5C32DDBE-C390-4CAC-A662-8AF5DB152932");
        }
        public class Date
        {
            public static Guid DateRN = new Guid("7CFCC873-F0E4-41EC-BAAF-A0F17D289FD9");
        }
        public class Rate
        {
            public static Guid RateRN = new Guid("DA87F58B-11AD-4C2F-95F8-AFE3457BAE77");
        }
        /// <summary>
        /// Inside ExchangeRatePolicyConstants an unqualified Type names this nested class, not
        /// System.Type, so code added here must write System.Type for the framework type.
        /// </summary>
        public class Type
        {
            public static Guid TypeRN = new Guid("EB698A7F-B5ED-4B4E-9CE6-53B715176327");
        }
        public class Company
        {
            public static Guid CompanyRN = new Guid("00DD6943-81B3-4A8E-97F5-9B0C9F6E748F");
        }
        public class InstanceID
        {
            public static Guid InstanceIDRN = new Guid("0164AA54-B955-471B-B7CE-0A1D42E436F4");
        }
        public class CreationDate
        {
            public static Guid CreationDateRN = new Guid("F06B3166-070E-4B9A-A38E-6AF8F9D14939");
        }
        public class User
        {
            public static Guid UserRN = new Guid("5EB400E6-3537-4F4E-A6BD-E7FA501ECDB6");
        }


    }
}
