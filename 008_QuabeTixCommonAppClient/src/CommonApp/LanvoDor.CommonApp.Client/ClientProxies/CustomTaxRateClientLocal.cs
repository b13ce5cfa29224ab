/*
 * Serves custom tax rate create, update, get and delete requests inside the same process. Each
 * method fills the matching parameter object and passes it to the CustomTaxRateManager obtained
 * from its static Instance member, then returns the manager's result unchanged. It implements
 * ICustomTaxRateClient, the interface that CustomTaxRateClient forwards to. Unlike the
 * compound-tax local client, it has no GetAll method.
 */
using System;
using System.Linq.Expressions;
using System.Collections.Generic;
using LanvoDor.CommonApp.Core;
using QuabeTix.CommonApp.Schema;

namespace QuabeTix.CommonApp.Client
{
  public class CustomTaxRateClientLocal : ICustomTaxRateClient
  {
    private string _authorizationHeader = string.Empty;

    public CustomTaxRateClientLocal(string authorizationHeader)
    {
      _authorizationHeader = authorizationHeader;
    }

    /// <summary>
    /// The caller's list goes into CustomTaxRate as the same reference, not a copy. identityWorkID
    /// travels with it to the manager.
    /// </summary>
    public CreateBaseCustomTaxRateResult Create(List<BaseCustomTaxRate> toCreate, Guid identityWorkID)
    {
      CustomTaxRateManager customTaxRateManager = CustomTaxRateManager.Instance;

      CreateBaseCustomTaxRateParams parameter = new CreateBaseCustomTaxRateParams();
      parameter.CustomTaxRate = toCreate;
      parameter.IdentityWorkID = identityWorkID;

      CreateBaseCustomTaxRateResult customTaxRateManagerResult = customTaxRateManager.Create(parameter);

      return customTaxRateManagerResult;
    }

    public UpdateBaseCustomTaxRateResult Update(List<BaseCustomTaxRate> toUpdate, Guid identityWorkID)
    {
      CustomTaxRateManager customTaxRateManager = CustomTaxRateManager.Instance;

      UpdateBaseCustomTaxRateParams parameter = new UpdateBaseCustomTaxRateParams();
      parameter.CustomTaxRate = toUpdate;
      parameter.IdentityWorkID = identityWorkID;

      UpdateBaseCustomTaxRateResult customTaxRateManagerResult = customTaxRateManager.Update(parameter);

      return customTaxRateManagerResult;
    }

    /// <summary>
    /// The predicate is passed as an expression tree for the manager to evaluate. A caller wanting
    /// every record of an instance has no GetAll here and must pass a predicate such as one that
    /// always returns true.
    /// </summary>
    public GetBaseCustomTaxRateResult Get(Guid instanceID, Guid userID, Guid identityWorkID, Expression<Func<BaseCustomTaxRate, bool>> expression)
    {
      CustomTaxRateManager customTaxRateManager = CustomTaxRateManager.Instance;

      GetBaseCustomTaxRateParams parameter = new GetBaseCustomTaxRateParams();
      parameter.InstanceID = instanceID;
      parameter.UserID = userID;
      parameter.IdentityWorkID = identityWorkID;
      parameter.Expression = expression;

      GetBaseCustomTaxRateResult customTaxRateManagerResult = customTaxRateManager.Get(parameter);

      return customTaxRateManagerResult;
    }

    /// <summary>
    /// Only Guids are sent. They go into CustomTaxRateIds, and the manager's delete result is
    /// returned as it is.
    /// </summary>
    public DeleteBaseCustomTaxRateResult Delete(List<Guid> toDelete, Guid identityWorkID)
    {
      CustomTaxRateManager customTaxRateManager = CustomTaxRateManager.Instance;

      DeleteBaseCustomTaxRateParams parameter = new DeleteBaseCustomTaxRateParams();
      parameter.CustomTaxRateIds = toDelete;
      parameter.IdentityWorkID = identityWorkID;

      DeleteBaseCustomTaxRateResult customTaxRateManagerResult = customTaxRateManager.Delete(parameter);

      return customTaxRateManagerResult;
    }


  }
}
