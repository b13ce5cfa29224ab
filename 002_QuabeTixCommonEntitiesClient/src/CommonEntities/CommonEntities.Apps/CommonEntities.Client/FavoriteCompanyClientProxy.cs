namespace QuabeTix.CommonEntities.Client
{
    using LanvoDor.Common.Config;
    using LanvoDor.Common.Library.Public;
    using LanvoDor.Common.Proxy;
    using QuabeTix.CommonEntities.Schema;
    using System;
    using System.Collections.Generic;
    using System.Linq.Expressions;

    /// <summary>
    /// Every operation is a REST call to the "FavoriteCompanyService" setting followed by the
    /// endpoint name. That value is read once in the constructor.
    /// </summary>
    public class FavoriteCompanyClientProxy : IFavoriteCompanyClient
    {
        /// <summary>
        /// Creacion
        /// Punto de acceso de servicio REST para: Create
        /// </summary>
        private const string CREATEENDPOINT = "Create";

        /// <summary>
        /// Actualización
        /// Punto de acceso de servicio REST para: Update
        /// </summary>
        private const string UPDATEENDPOINT = "Update";

        /// <summary>
        /// Busqueda
        /// Punto de acceso de servicio REST para: Get
        /// </summary>
        private const string FINDENDPOINT = "Get";

        /// <summary>
        /// Eliminación
        /// Punto de acceso de servicio REST para: Delete
        /// </summary>
        private const string DELETEENDPOINT = "Delete";

        /// <summary>
        /// Almacena la cabecera de autorización que se mandara al servicio
        /// </summary>
        private string _authorizationHeader = string.Empty;

        /// <summary>
        /// Almacena la URL donde se encuentra hospedado el servicio proxeado
        /// </summary>
        private string serviceUri = null;

        /// <summary>
        /// Constructor de la clase, inicializa cabecera de autorización
        /// </summary>
        /// <param name="authorizationHeader">Token de autorización necesario para consumir servicio</param>
        public FavoriteCompanyClientProxy(string authorizationHeader)
        {
            // Guardamos el header de autorización
            _authorizationHeader = authorizationHeader;
            // Asignamos los enpoints
            serviceUri = ConfigManager.GetValue("FavoriteCompanyService");
        }

        /// <summary>
        /// Crea una nueva entidad se indica el usuario que se indica.
        /// </summary>
        /// <returns>Resultado de la operacion</returns>
        public CreateFavoriteCompanyResult Create(List<FavoriteCompany> toCreate)
        {
            var createFavoriteCompanyParams = new CreateFavoriteCompanyParams();
            // The list reference is stored as given, not copied. Changes made to it before the
            // call is sent are included.
            createFavoriteCompanyParams.FavoriteCompany = toCreate;
            // Plain concatenation, so the configured URL must end with its separator. A null
            // setting leaves a relative text, and new Uri throws UriFormatException on it.
            CallServiceParams csp = new CallServiceParams(_authorizationHeader, new Uri(serviceUri + CREATEENDPOINT), Guid.NewGuid(), createFavoriteCompanyParams);
            // Each request gets its own new Guid.
            string response = ServiceHelper.CallRestService(csp);
            // An empty or null response becomes a null result rather than an exception, so callers
            // must test for null.
            if (!string.IsNullOrEmpty(response))
            {
                return JsonSerializer.DeserializeObject<CreateFavoriteCompanyResult>(response);
            }
            else
                return null;
        }

        /// <summary>
        /// Actualiza uno o una lista de empresas favoritas
        /// </summary>
        public UpdateFavoriteCompanyResult Update(List<FavoriteCompany> toUpdate)
        {
            var updateFavoriteCompanyParams = new UpdateFavoriteCompanyParams();
            updateFavoriteCompanyParams.FavoriteCompany = toUpdate;
            CallServiceParams csp = new CallServiceParams(_authorizationHeader, new Uri(serviceUri + UPDATEENDPOINT), Guid.NewGuid(), updateFavoriteCompanyParams);
            string response = ServiceHelper.CallRestService(csp);
            if (!string.IsNullOrEmpty(response))
            {
                return JsonSerializer.DeserializeObject<UpdateFavoriteCompanyResult>(response);
            }
            else
                return null;
        }

        /// <summary>
        /// Consulta una o una lista de clase
        /// </summary>
        public GetFavoriteCompanyResult Get(Expression<Func<FavoriteCompany, bool>> expression)
        {
            var getFavoriteCompanyParams = new GetFavoriteCompanyParams();
            // The expression is placed in the params as given. No null check is made here.
            getFavoriteCompanyParams.Expression = expression;
            CallServiceParams csp = new CallServiceParams(_authorizationHeader, new Uri(serviceUri + FINDENDPOINT), Guid.NewGuid(), getFavoriteCompanyParams);
            string response = ServiceHelper.CallRestService(csp);
            if (!string.IsNullOrEmpty(response))
            {
                return JsonSerializer.DeserializeObject<GetFavoriteCompanyResult>(response);
            }
            else
                return null;
        }

        /// <summary>
        /// Delete takes entity IDs, not entities. It follows the same null-on-empty-response rule
        /// as the other operations.
        /// </summary>
        public DeleteFavoriteCompanyResult Delete(List<Guid> toDelete)
        {
            var deleteFavoriteCompanyParams = new DeleteFavoriteCompanyParams();
            deleteFavoriteCompanyParams.FavoriteCompanyIds = toDelete;
            CallServiceParams csp = new CallServiceParams(_authorizationHeader, new Uri(serviceUri + DELETEENDPOINT), Guid.NewGuid(), deleteFavoriteCompanyParams);
            string response = ServiceHelper.CallRestService(csp);
            if (!string.IsNullOrEmpty(response))
            {
                return JsonSerializer.DeserializeObject<DeleteFavoriteCompanyResult>(response);
            }
            else
                return null;
        }
    }
}
