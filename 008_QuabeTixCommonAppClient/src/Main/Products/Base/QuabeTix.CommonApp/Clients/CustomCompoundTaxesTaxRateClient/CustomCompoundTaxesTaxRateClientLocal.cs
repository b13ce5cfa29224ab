using LanvoDor.Common.Base.Schema.Parameters.Base;
using LanvoDor.CommonApp.Core;
using QuabeTix.CommonApp.Schema;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace QuabeTix.CommonApp.Client
{
    /// <summary>
    /// Clase que define al adaptador local
    /// </summary>
    public class CustomCompoundTaxesTaxRateClientLocal : ICustomCompoundTaxesTaxRateClient
    {
        private string _authorizationHeader = string.Empty;
        public CustomCompoundTaxesTaxRateClientLocal(string authorizationHeader)
        {
            _authorizationHeader = authorizationHeader;
        }

        /// <summary>
        /// <para>Crea un registro en base de datos de BaseCustomCompoundTaxesTaxRate con una operacion sincrona</para>
        /// </summary>
        /// <param name="toCreate"></param>
        /// <param name="identityWorkID"></param>
        /// <returns></returns>
        public CreateBaseCustomCompoundTaxesTaxRateResult Create(List<BaseCustomCompoundTaxesTaxRate> toCreate, Guid identityWorkID)
        {
            // Each call wraps its arguments in one command for the manager. The whole list goes in
            // a single Create call, and the manager's result is returned without changes.
            var manager = CustomCompoundTaxesTaxRateManager.Instance;
            var command = new CreateBaseCustomCompoundTaxesTaxRateParams() { CustomCompoundTaxesTaxRate = toCreate, IdentityWorkID = identityWorkID };
            var result = manager.Create(command);
            return result;
        }

        /// <summary>
        /// <para>Actualiza la información en la base de datos de BaseCustomCompoundTaxesTaxRate con una operacion sincrona</para>
        /// </summary>
        /// <param name="toUpdate"></param>
        /// <param name="identityWorkID"></param>
        /// <returns></returns>
        public UpdateBaseCustomCompoundTaxesTaxRateResult Update(List<BaseCustomCompoundTaxesTaxRate> toUpdate, Guid identityWorkID)
        {
            var manager = CustomCompoundTaxesTaxRateManager.Instance;
            var command = new UpdateBaseCustomCompoundTaxesTaxRateParams() { CustomCompoundTaxesTaxRate = toUpdate, IdentityWorkID = identityWorkID };
            var result = manager.Update(command);
            return result;
        }

        /// <summary>
        /// <para>Obtiene información en la base de datos de BaseCustomCompoundTaxesTaxRate con una operacion sincrona</para>
        /// </summary>
        /// <param name="expression"></param>
        /// <param name="identityWorkID"></param>
        /// <returns></returns>
        public GetBaseCustomCompoundTaxesTaxRateResult Get(Guid instanceID, Guid userID, Guid identityWorkID, Expression<Func<BaseCustomCompoundTaxesTaxRate, bool>> expression)
        {
            var manager = CustomCompoundTaxesTaxRateManager.Instance;
            // The expression is handed over as an expression tree and is never compiled or run
            // here. The manager decides how it is evaluated.
            var command = new GetBaseCustomCompoundTaxesTaxRateParams() {InstanceID = instanceID, UserID = userID, IdentityWorkID = identityWorkID, Expression = expression };
            var result = manager.Get(command);
            return result;
        }

        /// <summary>
        /// <para>Elimina un registro en base de datos de BaseCustomCompoundTaxesTaxRate con una operacion sincrona</para>
        /// </summary>
        /// <param name="toDelete"></param>
        /// <param name="identityWorkID"></param>
        /// <returns></returns>
        public DeleteBaseCustomCompoundTaxesTaxRateResult Delete(List<Guid> toDelete, System.Guid identityWorkID)
        {
            var manager = CustomCompoundTaxesTaxRateManager.Instance;
            // toDelete holds tax rate record IDs and goes into CustomCompoundTaxesTaxRateIds.
            var command = new DeleteBaseCustomCompoundTaxesTaxRateParams() { CustomCompoundTaxesTaxRateIds = toDelete, IdentityWorkID = identityWorkID};
            var result = manager.Delete(command);
            return result;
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
            CustomCompoundTaxesTaxRateManager manager = CustomCompoundTaxesTaxRateManager.Instance;
            // These ids go into CustomCompoundTaxesIDs, so the lookup is keyed on
            // CustomCompoundTaxes IDs rather than on tax rate IDs.
            var command = new GetByBaseCustomCompoundTaxesIDParams() { CustomCompoundTaxesIDs = ids, IdentityWorkID = identityWorkID, InstanceID = instanceID, UserID = userID };

            return manager.GetByCustomCompoundTaxesID(command);
        }
    }
}
