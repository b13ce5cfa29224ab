using QuabeTix.CommonApp.Schema;
using LanvoDor.Common.ManageException;

namespace QuabeTix.CommonApp.Validator
{
    public class ExchangeRateCreateValidator : ExchangeRateValidatorBase
    {
        /// <summary>
        /// Valida el armado del objeto de crear Tipos de Cambios
        /// </summary>
        /// <param name="parameters">Tipos de Cambios para ser validados</param>
        public void Validate(ValidateExchangeRateParams parameters)
        {
            ValidateMandatoryFields(parameters);
            ValidateGenerarlBR(parameters);
        }
    }
}
