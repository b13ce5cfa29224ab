using LanvoDor.Common.Base.Schema.Parameters.Base;
using QuabeTix.CommonApp.Schema;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace QuabeTix.CommonApp.Client
{
    /// <summary>
    /// Clase que se encarga de elegir el adaptador correcto para hacer la comunicación (proxy o local)
    /// </summary>
    public class CustomCompoundTaxesTaxRateClient : ICustomCompoundTaxesTaxRateClient
    {
        #region Variables Globales

        private ICustomCompoundTaxesTaxRateClient clientAdapter = null;

        #endregion Variables Globales

        /// <summary>
        /// Defaults to the proxy adapter. The header is handed to the factory as given.
        /// </summary>
        public CustomCompoundTaxesTaxRateClient(string authorizationHeader, ClientConfiguration.ClientAdapter clientadapter = ClientConfiguration.ClientAdapter.Proxy)
        {
            // Resolved once here, so using another adapter mode needs a new client instance. The
            // factory receives this instance's runtime type.
            clientAdapter = ClientAdapterFactory.GetInstance<ICustomCompoundTaxesTaxRateClient>(GetType(), authorizationHeader, clientadapter);
        }

        /// <summary>
        /// <para>Crea un registro en base de datos de CustomCompoundTaxesTaxRate con una operacion sincrona</para>
        /// </summary>
        /// <param name="toCreate"></param>
        /// <param name="identityWorkID"></param>
        /// <returns></returns>
        public CreateBaseCustomCompoundTaxesTaxRateResult Create(List<BaseCustomCompoundTaxesTaxRate> toCreate, Guid identityWorkID)
        {
            return clientAdapter.Create(toCreate, identityWorkID);
        }

        /// <summary>
        /// <para>Actualiza la información en la base de datos de CustomCompoundTaxesTaxRate con una operacion sincrona</para>
        /// </summary>
        /// <param name="toUpdate"></param>
        /// <param name="identityWorkID"></param>
        /// <returns></returns>
        public UpdateBaseCustomCompoundTaxesTaxRateResult Update(List<BaseCustomCompoundTaxesTaxRate> toUpdate, Guid identityWorkID)
        {
            return clientAdapter.Update(toUpdate, identityWorkID);
        }

        /// <summary>
        /// <para>Obtiene información en la base de datos de CustomCompoundTaxesTaxRate con una operacion sincrona</para>
        /// </summary>
        /// <param name="expression"></param>
        /// <param name="identityWorkID"></param>
        /// <returns></returns>
        public GetBaseCustomCompoundTaxesTaxRateResult Get(Guid instanceID, Guid userID, Guid identityWorkID, Expression<Func<BaseCustomCompoundTaxesTaxRate, bool>> expression)
        {
            return clientAdapter.Get(instanceID,userID,identityWorkID,expression);
        }

        /// <summary>
        /// <para>Elimina un registro en base de datos de CustomCompoundTaxesTaxRate con una operacion sincrona</para>
        /// </summary>
        /// <param name="toDelete"></param>
        /// <param name="identityWorkID"></param>
        /// <returns></returns>
        public DeleteBaseCustomCompoundTaxesTaxRateResult Delete(List<Guid> toDelete, System.Guid identityWorkID)
        {
            return clientAdapter.Delete(toDelete, identityWorkID);
        }

        /// <summary>
        /// Get Base Custom Compound Taxes Tax Rates by CustomCompoundTaxesTaxRate ID
        /// </summary>
        /// <param name="ids"></param>
        /// <param name="instanceID"></param>
        /// <param name="userID"></param>
        /// <param name="identityWorkID"></param>
        /// <returns></returns>
        public GetBaseCustomCompoundTaxesTaxRateResult GetByCustomCompoundTaxesID(List<Guid> ids, Guid instanceID, Guid userID, Guid identityWorkID)
        {
            return clientAdapter.GetByCustomCompoundTaxesID(ids, instanceID, userID, identityWorkID);
        }
    }
}
