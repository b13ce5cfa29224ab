/*
 * Maps currency-configuration policy Guids to prebuilt exceptions, and holds the Spanish messages
 * and numeric codes those exceptions are built from. A static constructor fills the lookup once
 * with three entries, for an empty configuration ID, service ID and company ID, each built from
 * one error code and its matching message. Callers pass a policy Guid to GetExceptionByPolicyId
 * and get the stored exception back, or null when that policy has no entry.
 */
using System;
using System.Collections.Generic;
using LanvoDor.Common.ManageException;
using QuabeTix.CommonApp.Constants;

namespace QuabeTix.CommonApp.Schema
{
    public class CustomCurrencyConfigExceptionFactory
    {
        /// <summary>
        /// Shared by all callers and written only in the static constructor, so lookups always see
        /// the same three entries.
        /// </summary>
        static Dictionary<Guid, BaseException> dictionary;

        static CustomCurrencyConfigExceptionFactory()
        {
            dictionary = new Dictionary<Guid, BaseException>();

            // Dictionary.Add throws on a duplicate key, so if two of these policy Guids were equal
            // the type initializer would fail and every later use of the class would throw
            // TypeInitializationException.
            dictionary.Add(CustomCurrencyConfigPolicyConstants.CurrencyID.IDEmpty, new CurrencyCustomConfigurationException(CustomCurrencyConfigurationExceptionConstants.ERROR_CODE_CONFIGURATION_ID_EMPTY, "",
               CustomCurrencyConfigurationExceptionConstants.MSG_ERROR_CONFIGURATION_ID_EMPTY));

            dictionary.Add(CustomCurrencyConfigPolicyConstants.CurrencyServiceID.ServiceIDEmpty, new CurrencyCustomConfigurationException(CustomCurrencyConfigurationExceptionConstants.ERROR_CODE_CONFIGURATION_SERVICE_ID_EMPTY, "",
               CustomCurrencyConfigurationExceptionConstants.MSG_ERROR_CONFIGURATION_SERVICE_ID_EMPTY));

            dictionary.Add(CustomCurrencyConfigPolicyConstants.CurrencyCompanyID.CompanyIDEmpty, new CurrencyCustomConfigurationException(CustomCurrencyConfigurationExceptionConstants.ERROR_CODE_CONFIGURATION_COMPANY_ID_EMPTY, "",
               CustomCurrencyConfigurationExceptionConstants.MSG_ERROR_CONFIGURATION_COMPANY_ID_EMPTY));
        }

        /// <summary>
        /// Unlike the message and code fields, this goes through the lookup and so covers only the
        /// three policies registered above.
        /// </summary>
        public static BaseException GetExceptionByPolicyId(Guid PolicyId)
        {
            BaseException exception;
            // TryGetValue leaves exception null when the Guid is not a key, so an unknown policy
            // yields null instead of throwing; check the result before throwing it.
            dictionary.TryGetValue(PolicyId, out exception);
            // The same stored instance is returned on every call for a given policy, so all
            // callers share one exception object.
            return exception;
        }
    }

    /// <summary>
    /// Messages and codes are public static fields, not const, so they are read at run time and any
    /// code can reassign them.
    /// </summary>
    public class CustomCurrencyConfigurationExceptionConstants
    {
        public CustomCurrencyConfigurationExceptionConstants()
        { }

        
        public static string MSG_ERROR_CONFIGURATION_COMPANY_ID_EMPTY = "El Id de la empresa no puede ser nulo o vacío";
        public static string MSG_ERROR_CONFIGURATION_SERVICE_ID_EMPTY = "El Id de servicio no puede ser nulo o vacío";

        public static string MSG_ERROR_CONFIGURATION_INSTANCE_ID_EMPTY = "El Id de instancia no puede ser nulo o vacío";

        public static string MSG_ERROR_CONFIGURATION_COMPANY_ID_NOT_FOUND = "La empresa asociada a la configuración de moneda no existe";
        public static string MSG_ERROR_CONFIGURATION_SERVICE_ID_NOT_FOUND = "El servicio asociado a la configuración de moneda no existe";
        public static string MSG_ERROR_CONFIGURATION_INSTANCE_ID_NOT_FOUND = "La instancia asociada a la configuración de moneda no existe";
        /// <summary>
        /// The {0} placeholder is filled with string.Format; the duplicated-entries,
        /// custom-key-null and custom-key-not-found messages below also take one argument.
        /// </summary>
        public static string MSG_ERROR_CONFIGURATION_CURRENCY_ID_NOT_FOUND = "La moneda asociada a la configuración de moneda no existe {0}";
        public static string MSG_ERROR_CONFIGURATION_CURRENCY_DUPLICATED_ENTRIES = "Debe haber solo una configuración de moneda por empresa, duplicados: [{0}]";
        public static string MSG_ERROR_CONFIGURATION_ID_EMPTY = "El Id no puede ser nulo o vacío";
        public static string MSG_ERROR_CONFIGURATION_CUSTOM_KEY_NULL = "El objeto {0} es requerido para obtener la configuración de la moneda";
        public static string MSG_ERROR_CONFIGURATION_CUSTOM_KEY_NOT_FOUND = "No se encontró la configuración de moneda a eliminar {0}";
        public static string MSG_ERROR_CONFIGURATION_LIST_EMPTY = "La lista de configuraciones no es valida.";
        public static string MSG_ERROR_CONFIGURATION_PRECISION_BASECURRENCY = "La precisión de la moneda base no es valida.";
        public static string MSG_ERROR_CONFIGURATION_PRECISION_CURRENCY = "La precisión de la moneda no es valida.";
        public static string MSG_ERROR_CONFIGURATION_PRECISION_EXCHANGE_CURRENCY = "La precisión del tipo de cambio no es valido.";



        /// <summary>
        /// Codes run from 4001 to 4015, one per message, and pair with them by name, not by order:
        /// company is 4001, instance 4002 and service 4003, while the messages list service before
        /// instance.
        /// </summary>
        public static int ERROR_CODE_CONFIGURATION_COMPANY_ID_EMPTY = 4001;
        public static int ERROR_CODE_CONFIGURATION_INSTANCE_ID_EMPTY = 4002;
        public static int ERROR_CODE_CONFIGURATION_SERVICE_ID_EMPTY = 4003;
        public static int ERROR_CODE_CONFIGURATION_COMPANY_ID_NOT_FOUND = 4004;
        public static int ERROR_CODE_CONFIGURATION_SERVICE_ID_NOT_FOUND = 4005;
        public static int ERROR_CODE_CONFIGURATION_INSTANCE_ID_NOT_FOUND = 4006;
        public static int ERROR_CODE_CONFIGURATION_CURRENCY_ID_NOT_FOUND = 4007;
        public static int ERROR_CODE_CONFIGURATION_CURRENCY_DUPLICATED_ENTRIES = 4008;
        public static int ERROR_CODE_CONFIGURATION_ID_EMPTY = 4009;
        public static int ERROR_CODE_CONFIGURATION_CUSTOM_KEY_NULL = 4010;
        public static int ERROR_CODE_CONFIGURATION_CUSTOM_KEY_NOT_FOUND = 4011;
        public static int ERROR_CODE_CONFIGURATION_LIST_EMPTY = 4012;
        public static int ERROR_CODE_CONFIGURATION_PRECISION_BASECURRENCY = 4013;
        public static int ERROR_CODE_CONFIGURATION_PRECISION_CURRENCY = 4014;
        public static int ERROR_CODE_CONFIGURATION_PRECISION_EXCHANGE_CURRENCY = 4015;
    }

}
