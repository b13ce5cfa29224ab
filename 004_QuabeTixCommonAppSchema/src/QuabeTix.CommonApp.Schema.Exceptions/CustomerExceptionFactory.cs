/*
 * Maps each rule Guid in CustomerPolicyConstant to a prebuilt CustomerException carrying a numeric
 * code and a Spanish message. It works like the entity factory but has nine rules, adding RFC,
 * CLABE and creation date, and Code has its own entry. The static constructor fills the map once.
 * GetExceptionByPolicyId then returns the stored exception for a Guid, or null if none is
 * registered.
 */
using LanvoDor.Common.Base.Schema;
using System;
using System.Collections.Generic;

namespace QuabeTix.CommonApp.Schema.Exceptions
{
    public class CustomerExceptionFactory
    {
        /// <summary>
        /// Shared static map. The same exception instance comes back on every lookup of a given
        /// Guid.
        /// </summary>
        private static Dictionary<Guid, CustomerException> dictionary;

        /// <summary>
        /// Runs once per application domain before first access. A duplicate Guid among the policy
        /// constants would make Add throw and the type fail to initialize.
        /// </summary>
        static CustomerExceptionFactory()
        {
            dictionary = new Dictionary<Guid, CustomerException>();

            // The numeric codes here are literals that equal the CODE_ERROR_ values in
            // CustomerExceptionConstant, so change both together.
            dictionary.Add(CustomerPolicyConstant.ID.IDRN, new CustomerException(2801, "", "El identificador del cliente es invalido.", null));
            dictionary.Add(CustomerPolicyConstant.Code.CodeRN, new CustomerException(2806, "", "El código del cliente es invalido.", null));
            dictionary.Add(CustomerPolicyConstant.RFC.RfcRN, new CustomerException(2807, "", "El RFC proporcionado no tiene una estructura valida.", null));
            dictionary.Add(CustomerPolicyConstant.Name.NameRN, new CustomerException(2809, "", "El nombre proporcionado tiene caracteres inválidos o esta vació.", null));
            dictionary.Add(CustomerPolicyConstant.CLABE.ClabeRN, new CustomerException(2810, "", "La CLABE proporcionada no tiene una estructura valida.", null));
            dictionary.Add(CustomerPolicyConstant.Company.CompanyRN, new CustomerException(2802, "", "El identificador de la compañía es invalido.", null));
            dictionary.Add(CustomerPolicyConstant.InstanceID.InstanceIDRN, new CustomerException(2803, "", "El identificador de la instancia es invalido.", null));
            dictionary.Add(CustomerPolicyConstant.CreationDate.CreationDateRN, new CustomerException(2004, "", "La fecha de creación es invalida.", null));
            dictionary.Add(CustomerPolicyConstant.User.UserRN, new CustomerException(2805, "", "El identificador de la instancia es invalido.", null));
        }

        /// <summary>
        /// Returns null for an unregistered Guid because TryGetValue leaves result at its default
        /// value.
        /// </summary>
        public static CustomerException GetExceptionByPolicyId(Guid PolicyId)
        {
            CustomerException result;
            dictionary.TryGetValue(PolicyId, out result);
            return result;
        }
    }
}
