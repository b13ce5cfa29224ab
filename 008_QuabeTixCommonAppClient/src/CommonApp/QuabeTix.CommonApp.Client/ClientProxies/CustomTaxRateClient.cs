/*
 * Gives callers a custom tax rate client whose transport is chosen once, in the constructor,
 * through ClientAdapterFactory. Each of its four methods forwards its arguments unchanged to the
 * ICustomTaxRateClient instance the factory returned, and returns that instance's result.
 */
using System;
using System.Linq.Expressions;
using System.Collections.Generic;
using LanvoDor.Common.Config;
using QuabeTix.CommonApp.Schema;

namespace QuabeTix.CommonApp.Client
{
  public class CustomTaxRateClient : ICustomTaxRateClient
  {
    private ICustomTaxRateClient clientAdapter = null;

    /// <summary>
    /// The adapter kind defaults to Proxy. Passing a different ClientConfiguration.ClientAdapter
    /// value lets the factory return another implementation.
    /// </summary>
    public CustomTaxRateClient(string authorizationHeader, ClientConfiguration.ClientAdapter clientadapter = ClientConfiguration.ClientAdapter.Proxy)
    {
      clientAdapter = ClientAdapterFactory.GetInstance<ICustomTaxRateClient>(this.GetType(), authorizationHeader, clientadapter);
    }

    public CreateBaseCustomTaxRateResult Create(List<BaseCustomTaxRate> toCreate, Guid identityWorkID)
    {
      return clientAdapter.Create(toCreate, identityWorkID);
    }

    public UpdateBaseCustomTaxRateResult Update(List<BaseCustomTaxRate> toUpdate, Guid identityWorkID)
    {
      return clientAdapter.Update(toUpdate, identityWorkID);
    }

    public GetBaseCustomTaxRateResult Get(Guid instanceID, Guid userID, Guid identityWorkID, Expression<Func<BaseCustomTaxRate, bool>> expression)
    {
      return clientAdapter.Get(instanceID, userID, identityWorkID, expression);
    }

    public DeleteBaseCustomTaxRateResult Delete(List<Guid> toDelete, Guid identityWorkID)
    {
      return clientAdapter.Delete(toDelete, identityWorkID);
    }
  }
}
