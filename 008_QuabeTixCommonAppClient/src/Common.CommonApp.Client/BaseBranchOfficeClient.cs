using QuabeTix.CommonApp.Schema;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace QuabeTix.CommonApp.Client
{
    /// <summary>
    /// Cliente del módulo CommonApp.Core.
    /// </summary>
    public class BaseBranchOfficeClient : IBaseBranchOfficeClient
    {
        #region Propiedades

        private IBaseBranchOfficeClient clientAdapter = null;

        #endregion Propiedades
        /// <summary>
        /// Constructor general del cliente base.
        /// </summary>
        /// <param name="authorizationHeader">Header de autorización (jwt).</param>
        /// <param name="clientadapter">Especifica el modo de ejecución del cliente (proxy, local).</param>
        public BaseBranchOfficeClient(string authorizationHeader, ClientConfiguration.ClientAdapter clientadapter = ClientConfiguration.ClientAdapter.Proxy)
        {
            // The adapter is picked once per instance, and every call below shares it. With no
            // mode given, Proxy is used, as in BaseAddressClient.
            clientAdapter = ClientAdapterFactory.GetInstance<IBaseBranchOfficeClient>(GetType(), authorizationHeader, clientadapter);
        }

        /// <summary>
        /// Método que permite crear sucursales en la base de datos.
        /// </summary>
        /// <param name="toCreate">Sucursales a crear.</param>
        /// <param name="identityWorkID">Identificador de trabajo realizado por el usuario.</param>
        /// <returns>Resultado de la creación de las sucursales.</returns>
        public CreateBaseBranchOfficeResult Create(List<BranchOffice> toCreate, Guid identityWorkID)
        {
            // Create, Update and Delete take lists, so one call can carry several branch offices.
            // The adapter decides what an empty list yields.
            return this.clientAdapter.Create(toCreate, identityWorkID);
        }

        /// <summary>
        /// Método que permite actualizar sucursales en la base de datos.
        /// </summary>
        /// <param name="toUpdate">Sucursales a actualizar.</param>
        /// <param name="identityWorkID">Identificador de trabajo realizado por el usuario.</param>
        /// <returns>Resultado de la actualización de las sucursales.</returns>
        public UpdateBaseBranchOfficeResult Update(List<BranchOffice> toUpdate, Guid identityWorkID)
        {
            return this.clientAdapter.Update(toUpdate, identityWorkID);
        }

        /// <summary>
        /// Método que permite eliminar sucursales de la base de datos.
        /// </summary>
        /// <param name="toDelete">Sucursales a eliminar.</param>
        /// <param name="identityWorkID">Identificador de trabajo realizado por el usuario.</param>
        /// <returns>Resultado de la eliminación de las sucursales.</returns>
        public DeleteBaseBranchOfficeResult Delete(List<Guid> toDelete, Guid identityWorkID)
        {
            return this.clientAdapter.Delete(toDelete, identityWorkID);
        }

        /// <summary>
        /// Método que permite obtener una o varias sucursales que cumplan con los filtros enviados.
        /// </summary>
        /// <param name="instanceID">Identificador de la empresa que hace la consulta.</param>
        /// <param name="userID">usuario que realiza la consulta</param>
        /// <param name="identityWorkID">Identificador del trabajo que realiza el usuario.</param>
        /// <param name="expression">Filtros de la consulta.</param>
        /// <returns>Resultado de la consulta.</returns>
        public GetBaseBranchOfficeResult Get(Guid instanceID, Guid userID, Guid identityWorkID, Expression<Func<BranchOffice, bool>> expression)
        {
            // This Get also needs the instance and user IDs, and takes the filter last. The
            // address and bank clients take only the expression and the work ID.
            return this.clientAdapter.Get(instanceID, userID, identityWorkID, expression);
        }

        /// <summary>
        /// Método que permite obtener todas las sucursales de la base de datos.
        /// </summary>
        /// <param name="instanceID">Identificador de la empresa que hace la consulta.</param>
        /// <param name="userID">usuario que realiza la consulta</param>
        /// <param name="identityWorkID">Identificador del trabajo que realiza el usuario.</param>
        /// <returns>Resultado de la consulta de todas las sucursales.</returns>
        public GetBaseBranchOfficeResult GetAll(Guid instanceID, Guid userID, Guid identityWorkID)
        {
            // GetAll passes neither a filter nor paging parameters to the adapter.
            return this.clientAdapter.GetAll(instanceID, userID, identityWorkID);
        }
    }
}
