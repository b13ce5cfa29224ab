/*
 * Generic base for validators of one entity type. Derived classes supply three hooks: a
 * required-data check, a follow-up check, and a mapping from policy id to exception. The public
 * methods call these hooks in a fixed order. The policy methods run the inherited policy engine on
 * an entity and throw the exception mapped to the first policy whose result reads true.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LanvoDor.Common.ManageException;
using LanvoDor.Common.Library.Public;
using LanvoDor.Security.Policy;
using LanvoDor.Security.Policy.Schema;

namespace QuabeTix.CommonEntities.Validator
{
    /// <summary>
    /// Clase que se utiliza como plantilla para la validación de entidades de base de datos.
    /// </summary>
    /// <typeparam name="T">
    /// Tipo de entidad a validar.
    /// </typeparam>
    public abstract class DataBaseValidator<T> : BaseValidator
    {
        #region Metodos Abstractos

        #region Métodos Públicos
        public void ValidateBussinessRules(List<T> toEvaluate)
        {
            // GetType().Name of a List<T> is "List`1", not the variable's name. A null list fails
            // here with NullReferenceException before ValidateList runs.
            ValidateList(toEvaluate, toEvaluate.GetType().Name);

            foreach (var item in toEvaluate)
            {
                // For each item, ValidateRequiredData runs before AfterValidateData. The first
                // exception ends the loop, so later items go unchecked.
                ValidateRequiredData(item);
                AfterValidateData(item);
            }
        }

        public void ValidateBussinessRules(T data)
        {
            ValidateRequiredData(data);
            AfterValidateData(data);
        }

        public void ExcecutePolicies<TException>(T data, Guid policyId, string alias)
            where TException : BaseException, new()
        {
            var validPolicies = ExecutePolicy(data, policyId, alias);

            // bool.Parse runs on each result's text. The first result that reads true wins and
            // later ones are ignored. Text that is not a boolean throws FormatException.
            ObjectToReturn policyToApply = validPolicies.FirstOrDefault(x => bool.Parse(x.ResultToReturn.ToString()));

            if (policyToApply != null)
            {
                var exception = GetExceptionFromPolicyId(policyToApply.PolicyID);
                ManagerException.Throw<TException>(exception, JsonSerializer.SerializeObject<T>(data));
            }
        }

        public void ExcecutePolicies<TException>(T data, string polciyFileContent, string alias)
            where TException : BaseException, new()
        {
            // Same flow as the id overload, except that the policies come from the file content
            // passed in.
            var validPolicies = ExecutePolicy(data, polciyFileContent, alias);

            ObjectToReturn policyToApply = validPolicies.FirstOrDefault(x => bool.Parse(x.ResultToReturn.ToString()));

            if (policyToApply != null)
            {
                var exception = GetExceptionFromPolicyId(policyToApply.PolicyID);
                ManagerException.Throw<TException>(exception, JsonSerializer.SerializeObject<T>(data));
            }
        } 
        #endregion

        #region Abstract Methods
        protected abstract void AfterValidateData(T data);

        protected abstract BaseException GetExceptionFromPolicyId(Guid policyId);

        protected abstract void ValidateRequiredData(T data); 
        #endregion

        #endregion
    }
}
