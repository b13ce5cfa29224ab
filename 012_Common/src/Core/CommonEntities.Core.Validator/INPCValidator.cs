using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using LanvoDor.Common.ManageException;
using QuabeTix.CommonEntities.Schema;
using LanvoDor.Common.Library.Public;
using LanvoDor.Security.Policy;
using LanvoDor.Security.Policy.Schema;

namespace QuabeTix.CommonEntities.Validator
{
    /// <summary>
    /// Clase para validar las reglas de negocio de las entidades <see cref="YearMonthINPCValue"/>
    /// </summary>
    public class INPCValidator : BaseValidator
    {
        #region Private Methods
        /// <summary>
        /// Checks run in this order and the first failure wins. All failures share code 8004 and
        /// differ only in the message.
        /// </summary>
        private static void ValidateMandatoryFields(IEnumerable<YearMonthINPCValue> inpcValueList)
        {
            // Every Any below enumerates the sequence again, so a lazy sequence is evaluated once
            // per check.
            ValidateList(inpcValueList, nameof(inpcValueList));
            // Zero is accepted. For example, Year 0 passes and Year -1 fails.
            if (inpcValueList.Any(y => y.Year < 0)) throw new CommonEntitiesException(8004, nameof(INPCValidator), "Alguno de los elementos contiene un año incorrecto", null);
            // Only values that are defined members of MonthEnum pass.
            if (inpcValueList.Any(y => !Enum.IsDefined(typeof(MonthEnum), y.Month))) throw new CommonEntitiesException(8004, nameof(INPCValidator), "Alguno de los elementos contiene un mes incorrecto", null);
            // A value of 0m passes; only negative values fail.
            if (inpcValueList.Any(y => y.Value < 0m)) throw new CommonEntitiesException(8004, nameof(INPCValidator), "Alguno de los elementos contiene un valor incorrecto", null);
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Valida que los campos obligatorios sean diferentes de vacios o nulos.
        /// </summary>
        /// <param name="inpcValueList">Lista con los valores a validar</param>
        /// <exception cref="CommonEntitiesException">
        /// Excepción que se lanza al existir campos erroneos en la entidad
        /// </exception>
        public static void ValidateCreationUpdateFields(IEnumerable<YearMonthINPCValue> inpcValueList)
        {

            //Validación de campos obligatorios.
            ValidateMandatoryFields(inpcValueList);
        }
        #endregion
    }
}
