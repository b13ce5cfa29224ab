/*
 * Declares the contract for reading, enabling and setting CurrencyCustomConfiguration data, with
 * every operation offered synchronously and as a Task-returning twin. Apart from the
 * expression-based Get, each call takes a single parameter object, so inputs travel in Params
 * types and outputs in matching Result types. Several reads come in two forms, a plain name and an
 * OrDefault variant, each with its own params and result type.
 */
using LanvoDor.Common.Base.Client;
using LanvoDor.Common.Base.Entity;
using LanvoDor.CommonApp.Core;
using QuabeTix.CommonApp.Schema;
using System;
using System.Linq.Expressions;
using System.Threading.Tasks;

namespace QuabeTix.CommonApp.Client
{
    public interface ICurrencyCustomConfigurationClient
    {
        /// <summary>
        /// Unlike the other Get, this overload takes an expression tree over
        /// CurrencyCustomConfiguration plus identityWorkId, instanceID and serviceId. It returns
        /// the same type as GetAllCustomOrDefault, not GetCurrencyCustomConfigurationResult.
        /// </summary>
        GetAllCurrencyCustomOrDefaultResult Get(Expression<Func<CurrencyCustomConfiguration, bool>> expressionToFind, Guid identityWorkId, Guid instanceID, Guid serviceId);

        GetCurrencyCustomConfigurationResult Get(GetCurrencyCustomConfigurationParams getCurrencyCustomConfigurationParams);

        GetAllCurrencyCustomResult GetAllCustom(GetAllCurrencyCustomParams getAllCurrencyCustomParams);

        GetAllCurrencyCustomOrDefaultResult GetAllCustomOrDefault(GetAllCurrencyCustomOrDefaultParams getAllCurrencyCustomWithDefaultParams);

        GetCustomByPrimaryKeyResult GetCustomByPrimaryKey(GetCustomByPrimaryKeyParams getCustomByPrimaryKeyParams);

        GetCustomByPrimaryKeyOrDefaultResult GetCustomByPrimaryKeyOrDefault(GetCustomByPrimaryKeyOrDefaultParams getCustomByPrimaryKeyWithDefaultParams);

        EnableResult Enable(EnableParams enableParams);

        SetCurrencyCustomConfigurationsResult Set(SetCurrencyCustomConfigurationParams setCurrencyCustomConfigurationParams);

        /// <summary>
        /// Async twin of the expression-based Get, sharing that overload's parameters and its
        /// GetAllCurrencyCustomOrDefaultResult return type.
        /// </summary>
        Task<GetAllCurrencyCustomOrDefaultResult> GetAsync(Expression<Func<CurrencyCustomConfiguration, bool>> expressionToFind, Guid identityWorkId, Guid instanceID, Guid serviceId);

        Task<GetCurrencyCustomConfigurationResult> GetAsync(GetCurrencyCustomConfigurationParams getCurrencyCustomConfigurationParams);

        Task<GetAllCurrencyCustomResult> GetAllCustomAsync(GetAllCurrencyCustomParams getAllCurrencyCustomParams);

        Task<GetAllCurrencyCustomOrDefaultResult> GetAllCustomOrDefaultAsync(GetAllCurrencyCustomOrDefaultParams getAllCurrencyCustomWithDefaultParams);

        Task<GetCustomByPrimaryKeyResult> GetCustomByPrimaryKeyAsync(GetCustomByPrimaryKeyParams getCustomByPrimaryKeyParams);

        Task<GetCustomByPrimaryKeyOrDefaultResult> GetCustomByPrimaryKeyOrDefaultAsync(GetCustomByPrimaryKeyOrDefaultParams getCustomByPrimaryKeyWithDefaultParams);
        Task<EnableResult> EnableAsync(EnableParams enableParams);
        Task<SetCurrencyCustomConfigurationsResult> SetAsync(SetCurrencyCustomConfigurationParams setCurrencyCustomConfigurationParams);
    }
}
