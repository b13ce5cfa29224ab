/*
 * Maps policy rule identifiers from CustomerEntityPolicyConstant to prebuilt CustomerException
 * instances, which the static constructor fills once and GetExceptionByPolicyId reads. A caller
 * that knows which rule failed passes that rule's Guid and gets back the matching numbered
 * exception, or null when the Guid has no entry.
 */
using LanvoDor.Common.Base.Schema;
using System;
using System.Collections.Generic;

namespace QuabeTix.CommonApp.Schema.Exceptions
{
    public class CustomerEntityExceptionFactory
    {
        /// <summary>
        /// Shared by all callers, so each lookup hands back the same stored exception object rather
        /// than a new one.
        /// </summary>
        private static Dictionary<Guid, CustomerException> dictionary;

        /// <summary>
        /// Runs once before first use. Dictionary.Add throws if two policy constants share a Guid,
        /// and the type would then fail to initialize.
        /// </summary>
        static CustomerEntityExceptionFactory()
        {
            dictionary = new Dictionary<Guid, CustomerException>();

            dictionary.Add(CustomerEntityPolicyConstant.ID.IDRN, new CustomerException(2801, "", "El identificador del cliente es invalido.", null));
            dictionary.Add(CustomerEntityPolicyConstant.Code.CodeRN, new CustomerException(2807, "", "El RFC proporcionado no tiene una estructura valida.", null));
            dictionary.Add(CustomerEntityPolicyConstant.Name.NameRN, new CustomerException(2809, "", "El nombre proporcionado tiene caracteres inválidos o esta vació.", null));
            dictionary.Add(CustomerEntityPolicyConstant.Company.CompanyRN, new CustomerException(2802, "", "El identificador de la compañía es invalido.", null));
            dictionary.Add(CustomerEntityPolicyConstant.InstanceID.InstanceIDRN, new CustomerException(2803, "", "El identificador de la instancia es invalido.", null));
            dictionary.Add(CustomerEntityPolicyConstant.User.UserRN, new CustomerException(2805, "", "El identificador de la instancia es invalido.", null));
        }

        /// <summary>
        /// TryGetValue leaves result null for an unknown Guid, so callers must check for null
        /// before throwing it.
        /// </summary>
        public static CustomerException GetExceptionByPolicyId(Guid PolicyId)
        {
            CustomerException result;
            dictionary.TryGetValue(PolicyId, out result);
            return result;
        }
    }
}
