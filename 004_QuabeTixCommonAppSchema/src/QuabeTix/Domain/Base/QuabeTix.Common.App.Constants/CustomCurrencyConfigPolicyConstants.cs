using System;

namespace QuabeTix.CommonApp.Constants
{
    /// <summary>
    /// Constants for Custom Currency Config Policies
    /// </summary>
    public class CustomCurrencyConfigPolicyConstants
    {
        /// <summary>
        /// Policy Alias
        /// </summary>
        public static string Alias = "customCurrencyConfig";
        /// <summary>
        /// Custom CurrencyConfig Policies Guid
        /// </summary>
        public static Guid CustomCurrencyConfigPolicies = Guid.Parse("84751103-0C81-40CE-8E54-81B754EEA42F");
        /// <summary>
        /// Custom CurrencyConfig Policies for ID Empty Guid
        /// </summary>
        public class CurrencyID
        {
            /// <summary>
            /// Guid cannot be const, so each id is a static field parsed once when its nested class
            /// is first used. A malformed literal would throw TypeInitializationException.
            /// </summary>
            public static Guid IDEmpty = Guid.Parse("5F7F47EF-1E12-42AB-9F26-531FDF651361");
        }
        /// <summary>
        /// Custom CurrencyConfig Policies for ServiceID Empty Guid
        /// </summary>
        public class CurrencyServiceID
        {
            /// <summary>
            /// Each nested class holds just one Guid, so a caller can reach it as
            /// CurrencyServiceID.ServiceIDEmpty.
            /// </summary>
            public static Guid ServiceIDEmpty = Guid.Parse("D7F2E8BF-389A-477F-BB76-C12ECBD95042");
        }
        /// <summary>
        /// Custom CurrencyConfig Policies for CompanyID Empty Guid
        /// </summary>
        public class CurrencyCompanyID
        {
            /// <summary>
            /// Upper-case hex here and lower-case below give equal Guid values, because Guid.Parse
            /// ignores case.
            /// </summary>
            public static Guid CompanyIDEmpty = Guid.Parse("C1BAA1D2-7629-4FD4-9706-A538F8671E8F");
        }
        /// <summary>
        /// Custom CurrencyConfig Policies for InstanceID Empty Guid
        /// </summary>
        public class CurrencyInstanceID
        {
            /// <summary>
            /// Same Guid value as its upper-case form; a plain string comparison of the two
            /// spellings would not match.
            /// </summary>
            public static Guid InstanceIDEmpty = Guid.Parse("56585b7f-c07e-4ee2-9628-5f5050732ec4");
        }
    }

}
