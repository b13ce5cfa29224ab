using QuabeTix.CommonApp.Schema;
using LanvoDor.Common.ManageException;

namespace QuabeTix.CommonApp.Validator
{
    public class ExchangeRateUpdateValidator : ExchangeRateValidatorBase
    {
        /// <summary>
        /// Valida el armado del objeto de Actualizar Tipos de Cmabios
        /// </summary>
        /// <param name="parameters">Tipos de Cmabios a actualizar</param>
        public void Validate(ValidateExchangeRateParams parameters)
        {
            ValidateMandatoryFields(parameters);
            ValidateGenerarlBR(parameters);
        }
    }
}
