/*
 * Sends compound-tax create, update, get, delete and get-all requests to a REST service. The base
 * URI is read from configuration once, in the constructor. Each method builds its parameter
 * object, wraps it with the authorization header, an endpoint URI and a fresh Guid in a
 * CallServiceParams, and calls ServiceHelper.CallRestService. A non-empty JSON reply is
 * deserialized into the result type. A null or empty reply makes the method return null, so
 * callers must check for null before reading the result.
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
  public class BaseCustomCompoundTaxesClientProxy : IBaseCustomCompoundTaxesClient
  {
    /// <summary>
    /// Api del serivcio.
    /// </summary>
    private const string CREATEENDPOINT = "Create";
    private const string UPDATEENDPOINT = "Update";
    private const string FINDENDPOINT = "Get";
    private const string DELETEENDPOINT = "Delete";
    private const string GETALLENDPOINT = "GetAll";

    /// <summary>
    /// The header is stored once here and then attached to every outgoing call.
    /// </summary>
    private string _authorizationHeader = string.Empty;
    /// <summary>
    /// This is the base address to which each endpoint name is appended. It stays null if the
    /// constructor's config lookup yields nothing.
    /// </summary>
    private string serviceUri = null;

    public BaseCustomCompoundTaxesClientProxy(string authorizationHeader)
    {
      _authorizationHeader = authorizationHeader;
      // The configured value must be an absolute URI that ends with a separator. The endpoint name
      // is concatenated directly, so a base ending in "/" followed by Create becomes ".../Create",
      // while a base without the slash would merge with the endpoint name.
      serviceUri = LanvoDor.Common.Config.ConfigManager.GetValue("CustomCompoundTaxesService");
    }

    public CreateBaseCustomCompoundTaxesResult Create(List<BaseCustomCompoundTaxes> toCreate, Guid identityWorkID)
    {
      CreateBaseCustomCompoundTaxesParams parameters = new CreateBaseCustomCompoundTaxesParams();
      parameters.CustomCompoundTaxes = toCreate;
      parameters.IdentityWorkID = identityWorkID;

      // A new Guid is generated for each call, so every request carries its own identifier. The
      // parameter object is the only element of the argument array.
      CallServiceParams callServiceParams = new CallServiceParams(_authorizationHeader, new Uri($"{serviceUri}{CREATEENDPOINT}"), Guid.NewGuid(),
        new object[] {
            parameters
        });

      string jsonResult = ServiceHelper.CallRestService(callServiceParams);

      // An empty or null reply is not treated as an error: the method simply returns null instead
      // of throwing.
      if (!string.IsNullOrEmpty(jsonResult))
      {
        return JsonSerializer.DeserializeObject<CreateBaseCustomCompoundTaxesResult>(jsonResult);
      }

      return null;
    }

    public UpdateBaseCustomCompoundTaxesResult Update(List<BaseCustomCompoundTaxes> toUpdate, Guid identityWorkID)
    {
      UpdateBaseCustomCompoundTaxesParams parameters = new UpdateBaseCustomCompoundTaxesParams();
      parameters.CustomCompoundTaxes = toUpdate;
      parameters.IdentityWorkID = identityWorkID;

      CallServiceParams callServiceParams = new CallServiceParams(_authorizationHeader, new Uri($"{serviceUri}{UPDATEENDPOINT}"), Guid.NewGuid(),
        new object[] {
            parameters
        });

      string jsonResult = ServiceHelper.CallRestService(callServiceParams);

      if (!string.IsNullOrEmpty(jsonResult))
      {
        return JsonSerializer.DeserializeObject<UpdateBaseCustomCompoundTaxesResult>(jsonResult);
      }

      return null;
    }

    public GetBaseCustomCompoundTaxesResult Get(Guid instanceID, Guid userID, Guid identityWorkID, Expression<Func<BaseCustomCompoundTaxes, bool>> expression)
    {
      GetBaseCustomCompoundTaxesParams parameters = new GetBaseCustomCompoundTaxesParams();
      parameters.InstanceID = instanceID;
      parameters.UserID = userID;
      parameters.IdentityWorkID = identityWorkID;
      parameters.Expression = expression;

      // Get goes to the "Get" endpoint. The filter expression is sent as part of the parameter
      // object, so how it crosses the wire is decided by ServiceHelper.CallRestService.
      CallServiceParams callServiceParams = new CallServiceParams(_authorizationHeader, new Uri($"{serviceUri}{FINDENDPOINT}"), Guid.NewGuid(),
        new object[] {
            parameters
        });

      string jsonResult = ServiceHelper.CallRestService(callServiceParams);

      if (!string.IsNullOrEmpty(jsonResult))
      {
        return JsonSerializer.DeserializeObject<GetBaseCustomCompoundTaxesResult>(jsonResult);
      }

      return null;
    }

    public DeleteBaseCustomCompoundTaxesResult Delete(List<Guid> toDelete, Guid identityWorkID)
    {
      DeleteBaseCustomCompoundTaxesParams parameters = new DeleteBaseCustomCompoundTaxesParams();
      parameters.CustomCompoundTaxesIds = toDelete;
      parameters.IdentityWorkID = identityWorkID;

      CallServiceParams callServiceParams = new CallServiceParams(_authorizationHeader, new Uri($"{serviceUri}{DELETEENDPOINT}"), Guid.NewGuid(),
        new object[] {
            parameters
        });

      string jsonResult = ServiceHelper.CallRestService(callServiceParams);

      if (!string.IsNullOrEmpty(jsonResult))
      {
        return JsonSerializer.DeserializeObject<DeleteBaseCustomCompoundTaxesResult>(jsonResult);
      }

      return null;
    }

    public GetBaseCustomCompoundTaxesResult GetAll(Guid instanceID, Guid userID, Guid identityWorkID)
    {
      // GetAll sends only the three identifying Guids. The reply deserializes into the same result
      // type as Get.
      GetAllBaseCustomCompoundTaxesParams parameters = new GetAllBaseCustomCompoundTaxesParams()
      {
        IdentityWorkID = identityWorkID,
        InstanceID = instanceID,
        UserID = userID
      };
      CallServiceParams callServiceParams = new CallServiceParams(_authorizationHeader, new Uri($"{serviceUri}{GETALLENDPOINT}"), Guid.NewGuid(),
        new object[] {
            parameters
        });

      string jsonResult = ServiceHelper.CallRestService(callServiceParams);

      if (!string.IsNullOrEmpty(jsonResult))
      {
        return JsonSerializer.DeserializeObject<GetBaseCustomCompoundTaxesResult>(jsonResult);
      }

      return null;
    }
  }
}
