using QuabeTix.CommonEntities.Schema;
using System.Linq.Expressions;

namespace QuabeTix.CommonEntities.Client
{
    /// <summary>
    /// Define las operaciones de casos de uso locales
    /// </summary>
    public interface IBaseExchangeRateClient
    {
        /// <summary>
        /// Define el método Create BaseExchangeRate  model
        /// </summary>
        /// <param name="CreateParams"></param>
        CreateBaseExchangeRateResult Create(CreateBaseExchangeRateParams CreateParams);
        /// <summary>
        /// Define el método Update BaseExchangeRate  model
        /// </summary>
        /// <param name="UpdateParams"></param>
        UpdateBaseExchangeRateResult Update(UpdateBaseExchangeRateParams UpdateParams);
        /// <summary>
        /// Define el método Find BaseExchangeRate  model
        /// </summary>
        GetAllBaseExchangeRateResult GetAll();
        /// <summary>
        /// Define el método Load BaseExchangeRate  model
        /// </summary>
        /// <param name="GetParams"></param>
        GetBaseExchangeRateResult Get(GetBaseExchangeRateParams GetParams);
    }
}
