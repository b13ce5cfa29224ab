namespace QuabeTix.CommonEntities.Client
{
    using QuabeTix.CommonEntities.Schema;
    using System;
    using System.Linq.Expressions;
    using Cache;
    using LanvoDor.Auth.Client;
    using LanvoDor.Auth.Schema;

    /// <summary>
    /// Representa el cliente de empresas favoritas
    /// </summary>
    public partial class FavoriteCompanyClient : IFavoriteCompanyClient
    {
        /// <summary>
        /// Cliente Adapter
        /// </summary>
        private IFavoriteCompanyClient clientAdapter = null;

        /// <summary>
        /// Constructor de clase
        /// </summary>
        public FavoriteCompanyClient(string authorizationHeader, ClientConfiguration.ClientAdapter clientadapter = ClientConfiguration.ClientAdapter.Local)
        {
            // The factory receives the runtime type, not a fixed type. When no adapter is given,
            // the Local kind is requested.
            clientAdapter = ClientAdapterFactory.GetInstance<IFavoriteCompanyClient>(this.GetType(), authorizationHeader, clientadapter);
        }
        /// <summary>
        /// Genera un objeto posible por el contenido de cada uno de sus tipos de datos
        /// base.
        /// </summary>
        /// <returns>Regresa un objeto con contenido o valor por default no
        /// precisamente valido o posible.</returns>
        public FavoriteCompany GenerateFavoriteCompanyObject()
        {
            // Each call returns new random IDs for the entity, user, instance and service. Only
            // company is fixed, and it comes from ClientConfiguration.IDENTITYWORKID.
            return new FavoriteCompany()
            {
                ID = Guid.NewGuid(),
                company = ClientConfiguration.IDENTITYWORKID,
                user = Guid.NewGuid(),
                InstanceId = Guid.NewGuid(),
                ServiceId = Guid.NewGuid()
            };
        }

        /// <summary>
        /// Consulta una o una lista de clase
        /// </summary>
        [Cache]
        public GetFavoriteCompanyResult Get(Expression<Func<FavoriteCompany, bool>> expression)
        {
            // The expression reaches the adapter untouched. Any null or filtering rule is up to
            // the adapter.
            return clientAdapter.Get(expression);
        }

    }
}
