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
    /// Every operation is sent as a REST call to the "FiscalAcountingAccountService" setting
    /// followed by the endpoint name.
    /// </summary>
    public class FiscalAcountingAccountClientProxy : IFiscalAcountingAccountClient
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
        /// Read once in the constructor. Endpoint names are appended by concatenation, so the
        /// setting must end with its separator.
        /// </summary>
        private string serviceUri = null;

        /// <summary>
        /// Constructor de la clase, inicializa cabecera de autorización
        /// </summary>
        /// <param name="authorizationHeader">Token de autorización necesario para consumir servicio</param>
        public FiscalAcountingAccountClientProxy(string authorizationHeader)
        {
            // Guardamos el header de autorización
            _authorizationHeader = authorizationHeader;
            // Asignamos los enpoints
            serviceUri = ConfigManager.GetValue("FiscalAcountingAccountService");
        }

       
        /// <summary>
        /// Crea una nueva entidad se indica el usuario que se indica.
        /// </summary>
        /// <returns>Resultado de la operacion</returns>
        public CreateFiscalAcountingAccountResult Create(List<FiscalAcountingAccount> toCreate)
        {
            var createFiscalAcountingAccountParams = new CreateFiscalAcountingAccountParams();
            // The list reference is stored, not copied.
            createFiscalAcountingAccountParams.FiscalAcountingAccount = toCreate;
            // If the setting is null, only the endpoint name remains and new Uri throws
            // UriFormatException. A new Guid is generated for each request.
            CallServiceParams csp = new CallServiceParams(_authorizationHeader, new Uri(serviceUri + CREATEENDPOINT), Guid.NewGuid(), createFiscalAcountingAccountParams);
            string response = ServiceHelper.CallRestService(csp);
            // A null or empty response returns null instead of throwing. Callers must check for
            // it.
            if (!string.IsNullOrEmpty(response))
            {
                return JsonSerializer.DeserializeObject<CreateFiscalAcountingAccountResult>(response);
            }
            else
                return null;
        }
        /// <summary>
        /// Actualiza uno o una lista de Cuentas Contables Fiscales
        /// </summary>
        public UpdateFiscalAcountingAccountResult Update(List<FiscalAcountingAccount> toUpdate)
        {
            var updateFiscalAcountingAccountParams = new UpdateFiscalAcountingAccountParams();
            updateFiscalAcountingAccountParams.FiscalAcountingAccount = toUpdate;
            // Same URL and per-request Guid rules as Create.
            CallServiceParams csp = new CallServiceParams(_authorizationHeader, new Uri(serviceUri + UPDATEENDPOINT), Guid.NewGuid(), updateFiscalAcountingAccountParams);
            string response = ServiceHelper.CallRestService(csp);
            if (!string.IsNullOrEmpty(response))
            {
                return JsonSerializer.DeserializeObject<UpdateFiscalAcountingAccountResult>(response);
            }
            else
                return null;
        }
        
        /// <summary>
        /// Consulta una o una lista de clase
        /// </summary>
        public GetFiscalAcountingAccountResult Get(Expression<Func<FiscalAcountingAccount, bool>> expression)
        {
            var getFiscalAcountingAccountParams = new GetFiscalAcountingAccountParams();
            // The expression is placed in the params as given, without a null check.
            getFiscalAcountingAccountParams.Expression = expression;
            CallServiceParams csp = new CallServiceParams(_authorizationHeader, new Uri(serviceUri + FINDENDPOINT), Guid.NewGuid(), getFiscalAcountingAccountParams);
            string response = ServiceHelper.CallRestService(csp);
            if (!string.IsNullOrEmpty(response))
            {
                return JsonSerializer.DeserializeObject<GetFiscalAcountingAccountResult>(response);
            }
            else
                return null;
        }

        /// <summary>
        /// Delete sends only IDs. An empty reply yields null, as in the other operations.
        /// </summary>
        public DeleteFiscalAcountingAccountResult Delete(List<Guid> toDelete)
        {
            var deleteFiscalAcountingAccountParams = new DeleteFiscalAcountingAccountParams();
            deleteFiscalAcountingAccountParams.FiscalAcountingAccountIds = toDelete;
            CallServiceParams csp = new CallServiceParams(_authorizationHeader, new Uri(serviceUri + DELETEENDPOINT), Guid.NewGuid(), deleteFiscalAcountingAccountParams);
            string response = ServiceHelper.CallRestService(csp);
            if (!string.IsNullOrEmpty(response))
            {
                return JsonSerializer.DeserializeObject<DeleteFiscalAcountingAccountResult>(response);
            }
            else
                return null;
        }
    }
}
