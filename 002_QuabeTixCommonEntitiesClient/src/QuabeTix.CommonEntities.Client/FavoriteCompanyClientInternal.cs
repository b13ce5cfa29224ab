namespace QuabeTix.CommonEntities.Client
{
    using LanvoDor.CommonEntities.Core;
    using QuabeTix.CommonEntities.Schema;
    using System;
    using System.Collections.Generic;
    using System.Linq.Expressions;

    /// <summary>
    /// Runs in process through FavoriteCompanyManager rather than over HTTP. The stored
    /// authorization header is never passed to the manager.
    /// </summary>
    public class FavoriteCompanyClientInternal : IFavoriteCompanyClient
    {

        /// <summary>
        /// Almacena la cabecera de autorización que se mandara al servicio
        /// </summary>
        private string _authorizationHeader = string.Empty;

        public FavoriteCompanyClientInternal(string authorizationHeader)
        {
            _authorizationHeader = authorizationHeader;
        }

        /// <summary>
        /// Crea una nueva entidad se indica el usuario que se indica.
        /// </summary>
        /// <returns>Resultado de la operacion</returns>
        public CreateFavoriteCompanyResult Create(List<FavoriteCompany> toCreate)
        {
            // A new manager is created per call and disposed when the using block exits. That
            // includes the return path and any exception, so the result handed back must not need
            // the manager to stay alive.
            using (FavoriteCompanyManager manager = FavoriteCompanyManager.CreateInstance)
            {
                CreateFavoriteCompanyResult result = manager.Create(new CreateFavoriteCompanyParams { FavoriteCompany = toCreate});
                return result;
            }
        }

        /// <summary>
        /// Actualiza uno o una lista de empresas favoritas
        /// </summary>
        public UpdateFavoriteCompanyResult Update(List<FavoriteCompany> toUpdate)
        {
            using (FavoriteCompanyManager manager = FavoriteCompanyManager.CreateInstance)
            {
                UpdateFavoriteCompanyResult result = manager.Update(new UpdateFavoriteCompanyParams{ FavoriteCompany = toUpdate});
                return result;
            }
        }

        /// <summary>
        /// Consulta una o una lista de clase
        /// </summary>
        public GetFavoriteCompanyResult Get(Expression<Func<FavoriteCompany, bool>> expression)
        {
            // Same per-call manager lifetime as Create. The expression goes to the manager as
            // given.
            using (FavoriteCompanyManager manager = FavoriteCompanyManager.CreateInstance)
            {
                GetFavoriteCompanyResult result = manager.Get(new GetFavoriteCompanyParams { Expression = expression });
                return result;
            }
        }

        public DeleteFavoriteCompanyResult Delete(List<Guid> toDelete)
        {
            using (FavoriteCompanyManager manager = FavoriteCompanyManager.CreateInstance)
            {
                // IDs are passed through unchanged. Empty or duplicate lists are handled, if at
                // all, by the manager.
                DeleteFavoriteCompanyResult result = manager.Delete(new DeleteFavoriteCompanyParams { FavoriteCompanyIds = toDelete });
                return result;
            }
        }
    }
}
