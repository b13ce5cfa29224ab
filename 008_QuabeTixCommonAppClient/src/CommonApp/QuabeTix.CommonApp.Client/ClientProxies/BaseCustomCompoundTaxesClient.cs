/*
 * Gives callers a single compound-tax client whose concrete transport is chosen once, in the
 * constructor. ClientAdapterFactory returns an IBaseCustomCompoundTaxesClient for the requested
 * adapter kind, and every method then forwards its arguments unchanged to that instance, returning
 * its result directly.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using LanvoDor.Common.Config;
using QuabeTix.CommonApp.Schema;

namespace QuabeTix.CommonApp.Client
{
  public class BaseCustomCompoundTaxesClient : IBaseCustomCompoundTaxesClient
  {
    private IBaseCustomCompoundTaxesClient clientAdapter = null;

    /// <summary>
    /// The adapter kind defaults to Proxy. this.GetType() and the authorization header are handed
    /// to the factory, which builds the concrete client. The choice is fixed for the life of the
    /// object.
    /// </summary>
    public BaseCustomCompoundTaxesClient(string authorizationHeader, ClientConfiguration.ClientAdapter clientadapter = ClientConfiguration.ClientAdapter.Proxy)
    {
      clientAdapter = ClientAdapterFactory.GetInstance<IBaseCustomCompoundTaxesClient>(this.GetType(), authorizationHeader, clientadapter);
    }

    public CreateBaseCustomCompoundTaxesResult Create(List<BaseCustomCompoundTaxes> toCreate, Guid identityWorkID)
    {
      return clientAdapter.Create(toCreate, identityWorkID);
    }

    public UpdateBaseCustomCompoundTaxesResult Update(List<BaseCustomCompoundTaxes> toUpdate, Guid identityWorkID)
    {
      return clientAdapter.Update(toUpdate, identityWorkID);
    }

    public GetBaseCustomCompoundTaxesResult Get(Guid instanceID, Guid userID, Guid identityWorkID, Expression<Func<BaseCustomCompoundTaxes, bool>> expression)
    {
      return clientAdapter.Get(instanceID, userID, identityWorkID, expression);
    }

    public DeleteBaseCustomCompoundTaxesResult Delete(List<Guid> toDelete, Guid identityWorkID)
    {
      return clientAdapter.Delete(toDelete, identityWorkID);
    }

    public GetBaseCustomCompoundTaxesResult GetAll(Guid instanceID, Guid userID, Guid identityWorkID)
    {
      return clientAdapter.GetAll(instanceID, userID, identityWorkID);
    }
  }
}
