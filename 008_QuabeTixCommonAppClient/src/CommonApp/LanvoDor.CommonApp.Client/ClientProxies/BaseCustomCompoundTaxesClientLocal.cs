/*
 * Serves compound-tax create, update, get, delete and get-all requests inside the same process,
 * with no HTTP or JSON involved. Each method packs its arguments into the matching parameter
 * object and passes it to the CustomCompoundTaxesManager reached through its static Instance
 * member. The manager's result object is returned to the caller as it is. The class implements the
 * same IBaseCustomCompoundTaxesClient interface as the REST proxy, so code written against the
 * interface runs unchanged with either one. No method keeps state between calls, so they can be
 * called in any order.
 */
using System;
using System.Collections.Generic;
using LanvoDor.CommonApp.Core;
using QuabeTix.CommonApp.Schema;
using System.Linq.Expressions;

namespace QuabeTix.CommonApp.Client
{
  public class BaseCustomCompoundTaxesClientLocal : IBaseCustomCompoundTaxesClient
  {
    private string _authorizationHeader = string.Empty;

    public BaseCustomCompoundTaxesClientLocal(string authorizationHeader)
    {
      _authorizationHeader = authorizationHeader;
    }

    /// <summary>
    /// The parameter object holds the caller's list itself rather than a copy, so the manager and
    /// the caller share the same entity instances.
    /// </summary>
    public CreateBaseCustomCompoundTaxesResult Create(List<BaseCustomCompoundTaxes> toCreate, Guid identityWorkID)
    {
      CustomCompoundTaxesManager customCompoundTaxesManager = CustomCompoundTaxesManager.Instance;

      CreateBaseCustomCompoundTaxesParams parameter = new CreateBaseCustomCompoundTaxesParams();
      parameter.CustomCompoundTaxes = toCreate;
      parameter.IdentityWorkID = identityWorkID;

      CreateBaseCustomCompoundTaxesResult customCompoundTaxesManagerResult = customCompoundTaxesManager.Create(parameter);

      return customCompoundTaxesManagerResult;
    }

    public UpdateBaseCustomCompoundTaxesResult Update(List<BaseCustomCompoundTaxes> toUpdate, Guid identityWorkID)
    {
      CustomCompoundTaxesManager customCompoundTaxesManager = CustomCompoundTaxesManager.Instance;

      UpdateBaseCustomCompoundTaxesParams parameter = new UpdateBaseCustomCompoundTaxesParams();
      parameter.CustomCompoundTaxes = toUpdate;
      parameter.IdentityWorkID = identityWorkID;

      UpdateBaseCustomCompoundTaxesResult customCompoundTaxesManagerResult = customCompoundTaxesManager.Update(parameter);

      return customCompoundTaxesManagerResult;
    }

    /// <summary>
    /// The filter stays an expression tree rather than a compiled delegate, which lets the manager
    /// inspect it instead of only running it. instanceID, userID and identityWorkID are passed
    /// alongside it unchanged.
    /// </summary>
    public GetBaseCustomCompoundTaxesResult Get(Guid instanceID, Guid userID, Guid identityWorkID, Expression<Func<BaseCustomCompoundTaxes, bool>> expression)
    {
      CustomCompoundTaxesManager customCompoundTaxesManager = CustomCompoundTaxesManager.Instance;

      GetBaseCustomCompoundTaxesParams parameter = new GetBaseCustomCompoundTaxesParams();
      parameter.InstanceID = instanceID;
      parameter.UserID = userID;
      parameter.IdentityWorkID = identityWorkID;
      parameter.Expression = expression;

      GetBaseCustomCompoundTaxesResult customCompoundTaxesManagerResult = customCompoundTaxesManager.Get(parameter);

      return customCompoundTaxesManagerResult;
    }

    /// <summary>
    /// Deletion is by ID only: the caller sends the record Guids through CustomCompoundTaxesIds,
    /// not the entities.
    /// </summary>
    public DeleteBaseCustomCompoundTaxesResult Delete(List<Guid> toDelete, Guid identityWorkID)
    {
      CustomCompoundTaxesManager customCompoundTaxesManager = CustomCompoundTaxesManager.Instance;

      DeleteBaseCustomCompoundTaxesParams parameter = new DeleteBaseCustomCompoundTaxesParams();
      parameter.CustomCompoundTaxesIds = toDelete;
      parameter.IdentityWorkID = identityWorkID;

      DeleteBaseCustomCompoundTaxesResult customCompoundTaxesManagerResult = customCompoundTaxesManager.Delete(parameter);

      return customCompoundTaxesManagerResult;
    }

    /// <summary>
    /// No filter is supplied here, and the GetAll-specific parameter type is used. The manager
    /// still returns the same GetBaseCustomCompoundTaxesResult type as Get, so callers can handle
    /// both results the same way.
    /// </summary>
    public GetBaseCustomCompoundTaxesResult GetAll(Guid instanceID, Guid userID, Guid identityWorkID)
    {
      CustomCompoundTaxesManager customCompoundTaxesManager = CustomCompoundTaxesManager.Instance;

      GetAllBaseCustomCompoundTaxesParams parameter = new GetAllBaseCustomCompoundTaxesParams()
      {
        IdentityWorkID = identityWorkID,
        InstanceID = instanceID,
        UserID = userID
      };

      GetBaseCustomCompoundTaxesResult customCompoundTaxesManagerResult = customCompoundTaxesManager.GetAll(parameter);

      return customCompoundTaxesManagerResult;
    }
  }
}
