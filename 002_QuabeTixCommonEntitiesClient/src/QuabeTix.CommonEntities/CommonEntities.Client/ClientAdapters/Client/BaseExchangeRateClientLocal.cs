/*
 * Serves base exchange rate operations in-process by calling BaseExchangeRateManager directly.
 * Each of the four methods takes a new manager from CreateInstance and passes its argument through
 * unchanged. The using block then disposes the manager once the result is obtained, so no manager
 * is shared between calls.
 */
using LanvoDor.Common.Base.Schema.Parameters.Base;
using QuabeTix.CommonEntities.Core;
using QuabeTix.CommonEntities.Schema;

namespace QuabeTix.CommonEntities.Client
{
    public class BaseExchangeRateClientLocal : IBaseExchangeRateClient
    {
        string _authorizationHeader = string.Empty;
        
        public BaseExchangeRateClientLocal(string authorizationHeader)
        {
            _authorizationHeader = authorizationHeader;
        }

        public CreateBaseExchangeRateResult Create(CreateBaseExchangeRateParams CreateParams)
        {
            using (BaseExchangeRateManager instance = BaseExchangeRateManager.CreateInstance)
            {
                // The value is captured first, and the manager is disposed as control leaves the
                // block. The caller therefore always receives a result from a manager that has
                // already been disposed.
                CreateBaseExchangeRateResult createResult = instance.Create(CreateParams);
                return createResult;
            }
        }

        public GetBaseExchangeRateResult Get(GetBaseExchangeRateParams GetParams)
        {
            using (BaseExchangeRateManager instance = BaseExchangeRateManager.CreateInstance)
            {
                GetBaseExchangeRateResult getResult = instance.Get(GetParams);
                return getResult;
            }
        }

        public GetAllBaseExchangeRateResult GetAll()
        {
            using (BaseExchangeRateManager instance = BaseExchangeRateManager.CreateInstance)
            {
                GetAllBaseExchangeRateResult getResults = instance.GetAll();
                return getResults;
            }
        }

        public UpdateBaseExchangeRateResult Update(UpdateBaseExchangeRateParams UpdateParams)
        {
            using (BaseExchangeRateManager instance = BaseExchangeRateManager.CreateInstance)
            {
                UpdateBaseExchangeRateResult updateResult = instance.Update(UpdateParams);
                return updateResult;
            }
        }
    }
}
