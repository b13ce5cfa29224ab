using QuabeTix.CommonApp.Schema;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace QuabeTix.CommonApp.Client
{
    /// <summary>
    /// Facade over IBaseAddressClient. Every method forwards its arguments unchanged to the adapter
    /// chosen in the constructor, so results, including null ones, are whatever that adapter
    /// returns.
    /// </summary>
    public class BaseAddressClient : IBaseAddressClient
    {
        #region Propiedades

        private IBaseAddressClient clientAdapter = null;

        #endregion Propiedades
        /// <summary>
        /// Constructor general del cliente base.
        /// </summary>
        /// <param name="authorizationHeader">Header de autorización (jwt).</param>
        /// <param name="clientadapter">Especifica el modo de ejecución del cliente (proxy, local).</param>
        public BaseAddressClient(string authorizationHeader, ClientConfiguration.ClientAdapter clientadapter = ClientConfiguration.ClientAdapter.Proxy)
        {
            // The adapter is resolved once per instance from this type, the header and the mode.
            // If no mode is given, Proxy is used.
            clientAdapter = ClientAdapterFactory.GetInstance<IBaseAddressClient>(GetType(), authorizationHeader, clientadapter);
        }

        /// <summary>
        /// Método que permite crear direcciones en la base de datos.
        /// </summary>
        /// <param name="toCreate">Parámetros de las direcciones a crear.</param>
        /// <returns>Resultado de la creación de las direcciones.</returns>
        public CreateAddressResult Create(CreateAddressParams toCreate)
        {
            // Create and Update take a full params object, while Get and Delete take loose
            // arguments that the adapters wrap themselves.
            return clientAdapter.Create(toCreate);
        }

        /// <summary>
        /// Método que permite actualizar direcciones en la base de datos.
        /// </summary>
        /// <param name="toUpdate">Parámetros de las direcciones a actualizar.</param>
        /// <returns>Resultado de la actualización de las direcciones.</returns>
        public UpdateAddressResult Update(UpdateAddressParams toUpdate)
        {
            return clientAdapter.Update(toUpdate);
        }

        /// <summary>
        /// Método que permite consultar direcciones de la base de datos.
        /// </summary>
        /// <param name="expression">Filtros del catálogo</param>
        /// <param name="identityWorkID">Identificador de trabajo realizado por el usuario.</param>
        /// <returns>Resultado de la consulta de las direcciones.</returns>
        public GetAddressResult Get(Expression<Func<BaseAddress, bool>> expression, Guid identityWorkID)
        {
            return clientAdapter.Get(expression, identityWorkID);
        }

        /// <summary>
        /// Método que permite eliminar direcciones de la base de datos.
        /// </summary>
        /// <param name="toDelete">Direcciones a eliminar.</param>
        /// <param name="identityWorkID">Identificador de trabajo realizado por el usuario.</param>
        /// <returns>Resultado de la eliminación de las direcciones.</returns>
        public DeleteAddressResult Delete(List<Guid> toDelete, Guid identityWorkID)
        {
            return clientAdapter.Delete(toDelete, identityWorkID);
        }
    }
}
