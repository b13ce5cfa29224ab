/*
 * Sends create, update, get, delete and lookup-by-parent requests for the links between compound
 * taxes and tax rates to a REST service. The base URI is read once from the
 * "CustomCompoundTaxesTaxRateService" configuration key. Every method follows the same steps: fill
 * a parameter object, wrap it with the stored authorization header, the base URI plus an endpoint
 * name, and a new Guid, then call ServiceHelper.CallRestService. A non-empty JSON reply is
 * deserialized into the method's result type, and an empty or null reply yields null. Instead of
 * the GetAll endpoint that the compound-tax proxy has, this client offers
 * GetByCustomCompoundTaxesID.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using LanvoDor.Common.Base.Schema.Parameters.Base;
using LanvoDor.Common.Config;
using LanvoDor.Common.Library.Public;
using LanvoDor.Common.Proxy;
using QuabeTix.CommonApp.Schema;

namespace QuabeTix.CommonApp.Client
{
  public class CustomCompoundTaxesTaxRateClientProxy : ICustomCompoundTaxesTaxRateClient
  {
    /// <summary>
    /// Api del serivcio.
    /// </summary>
    private const string CREATEENDPOINT = "Create";
    private const string UPDATEENDPOINT = "Update";
    private const string FINDENDPOINT = "Get";
    private const string DELETEENDPOINT = "Delete";
    /// <summary>
    /// The name is appended to the base URI just like the other constants. It selects the operation
    /// that takes a list of compound-tax IDs rather than a filter expression.
    /// </summary>
    private const string GETBYLISTENDPOINT = "GetByCustomCompoundTaxesID";

    private string _authorizationHeader = string.Empty;
    private string serviceUri = null;

    public CustomCompoundTaxesTaxRateClientProxy(string authorizationHeader)
    {
      _authorizationHeader = authorizationHeader;
      // The base value should end with a separator, because each endpoint name is concatenated to
      // it without one. If the key yields nothing, the URI string is just the endpoint name, and
      // new Uri rejects such a relative string with UriFormatException.
      serviceUri = ConfigManager.GetValue("CustomCompoundTaxesTaxRateService");
    }

    public CreateBaseCustomCompoundTaxesTaxRateResult Create(List<BaseCustomCompoundTaxesTaxRate> toCreate, Guid identityWorkID)
    {
      CreateBaseCustomCompoundTaxesTaxRateParams parameters = new CreateBaseCustomCompoundTaxesTaxRateParams();
      parameters.CustomCompoundTaxesTaxRate = toCreate;
      parameters.IdentityWorkID = identityWorkID;

      // Every call gets its own new Guid, so two identical Create calls still carry different
      // identifiers.
      CallServiceParams callServiceParams = new CallServiceParams(_authorizationHeader, new Uri($"{serviceUri}{CREATEENDPOINT}"), Guid.NewGuid(),
        new object[] {
            parameters
        });

      // The call's reply arrives as raw JSON text. Turning it into a typed result happens only in
      // the non-empty branch below.
      string jsonResult = ServiceHelper.CallRestService(callServiceParams);

      // A null or empty reply returns null rather than an empty result object, so callers must
      // test for null.
      if (!string.IsNullOrEmpty(jsonResult))
      {
        return JsonSerializer.DeserializeObject<CreateBaseCustomCompoundTaxesTaxRateResult>(jsonResult);
      }

      return null;
    }

    public UpdateBaseCustomCompoundTaxesTaxRateResult Update(List<BaseCustomCompoundTaxesTaxRate> toUpdate, Guid identityWorkID)
    {
      UpdateBaseCustomCompoundTaxesTaxRateParams parameters = new UpdateBaseCustomCompoundTaxesTaxRateParams();
      parameters.CustomCompoundTaxesTaxRate = toUpdate;
      parameters.IdentityWorkID = identityWorkID;

      CallServiceParams callServiceParams = new CallServiceParams(_authorizationHeader, new Uri($"{serviceUri}{UPDATEENDPOINT}"), Guid.NewGuid(),
        new object[] {
            parameters
        });

      string jsonResult = ServiceHelper.CallRestService(callServiceParams);

      if (!string.IsNullOrEmpty(jsonResult))
      {
        return JsonSerializer.DeserializeObject<UpdateBaseCustomCompoundTaxesTaxRateResult>(jsonResult);
      }

      return null;
    }

    public GetBaseCustomCompoundTaxesTaxRateResult Get(Guid instanceID, Guid userID, Guid identityWorkID, Expression<Func<BaseCustomCompoundTaxesTaxRate, bool>> expression)
    {
      GetBaseCustomCompoundTaxesTaxRateParams parameters = new GetBaseCustomCompoundTaxesTaxRateParams();
      parameters.InstanceID = instanceID;
      parameters.UserID = userID;
      parameters.IdentityWorkID = identityWorkID;
      parameters.Expression = expression;

      CallServiceParams callServiceParams = new CallServiceParams(_authorizationHeader, new Uri($"{serviceUri}{FINDENDPOINT}"), Guid.NewGuid(),
        new object[] {
            parameters
        });

      string jsonResult = ServiceHelper.CallRestService(callServiceParams);

      if (!string.IsNullOrEmpty(jsonResult))
      {
        return JsonSerializer.DeserializeObject<GetBaseCustomCompoundTaxesTaxRateResult>(jsonResult);
      }

      return null;
    }

    /// <summary>
    /// Only link IDs are sent, through CustomCompoundTaxesTaxRateIds, and the reply deserializes
    /// into the delete result type.
    /// </summary>
    public DeleteBaseCustomCompoundTaxesTaxRateResult Delete(List<Guid> toDelete, Guid identityWorkID)
    {
      DeleteBaseCustomCompoundTaxesTaxRateParams parameters = new DeleteBaseCustomCompoundTaxesTaxRateParams();
      parameters.CustomCompoundTaxesTaxRateIds = toDelete;
      parameters.IdentityWorkID = identityWorkID;

      CallServiceParams callServiceParams = new CallServiceParams(_authorizationHeader, new Uri($"{serviceUri}{DELETEENDPOINT}"), Guid.NewGuid(),
        new object[] {
            parameters
        });

      string jsonResult = ServiceHelper.CallRestService(callServiceParams);

      if (!string.IsNullOrEmpty(jsonResult))
      {
        return JsonSerializer.DeserializeObject<DeleteBaseCustomCompoundTaxesTaxRateResult>(jsonResult);
      }

      return null;
    }

    /// <summary>
    /// Fetches the links that belong to the given compound taxes. For example, passing two
    /// compound-tax IDs returns, in one reply, the tax-rate links for both. The reply uses the same
    /// result type as Get, so both can be handled the same way.
    /// </summary>
    public GetBaseCustomCompoundTaxesTaxRateResult GetByCustomCompoundTaxesID(List<Guid> ids, Guid instanceID, Guid userID, Guid identityWorkID)
    {
      GetByBaseCustomCompoundTaxesIDParams parameters = new GetByBaseCustomCompoundTaxesIDParams();
      parameters.CustomCompoundTaxesIDs = ids;
      parameters.IdentityWorkID = identityWorkID;
      parameters.InstanceID = instanceID;
      parameters.UserID = userID;

      // The GetByCustomCompoundTaxesID endpoint receives the ID list together with the instance,
      // user and identity-work Guids in a single parameter object.
      CallServiceParams callServiceParams = new CallServiceParams(_authorizationHeader, new Uri($"{serviceUri}{GETBYLISTENDPOINT}"), Guid.NewGuid(),
        new object[] {
            parameters
        });

      string jsonResult = ServiceHelper.CallRestService(callServiceParams);

      if (!string.IsNullOrEmpty(jsonResult))
      {
        return JsonSerializer.DeserializeObject<GetBaseCustomCompoundTaxesTaxRateResult>(jsonResult);
      }

      return null;
    }

  }
}
