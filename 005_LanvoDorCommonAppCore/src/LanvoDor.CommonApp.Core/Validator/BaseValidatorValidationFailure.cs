using System;
using System.Collections.Generic;
using LanvoDor.Common.ManageException;
using QuabeTix.CommonApp.Schema.Validation;

namespace QuabeTix.CommonApp.Validator
{
    public abstract partial class BaseValidator<T>
    {
        /// <summary>
        /// Obtiene la falla de validación de una regla de negocio: el código y mensaje de su excepción.
        /// </summary>
        /// <param name="policyId">Identificador de la regla de negocio</param>
        protected virtual ValidationFailure GetValidationFailureFromPolicyId(Guid policyId)
        {
            BaseException exception = GetExceptionFromPolicyId(policyId);

            // A policy with no exception gives null, not an empty failure. Otherwise the failure
            // has an empty list plus the exception's ErrorCode and Message.
            return exception == null ? null : new ValidationFailure(new List<string>(), exception.ErrorCode, exception.Message);
        }
    }
}
