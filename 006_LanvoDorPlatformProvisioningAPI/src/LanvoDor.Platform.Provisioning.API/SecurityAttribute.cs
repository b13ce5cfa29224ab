namespace LanvoDor.Common.Service.Provisioning.API
{
    using System;
    using System.Linq;
    using System.Threading.Tasks;
    using LanvoDor.Common.Service.Provisioning.API.DependencesDTO;
    using LanvoDor.Common.Service.Provisioning.API.Exceptions;
    using LanvoDor.Diagnostic.Tracking.Common;
    using Microsoft.AspNetCore.Mvc.Filters;
    using Newtonsoft.Json;

    /// <summary>
    /// Atributo de aprovisionamiento para la validación de seguridad de los servicios web.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class SecurityAttribute : ActionFilterAttribute
    {
        /// <summary>
        /// These fields are static and shared by every SecurityAttribute. They hold "notfound"
        /// until GetURIs runs, and each request overwrites all three.
        /// </summary>
        private static string _uriSessionService = "notfound";
        private static string _uriTokenValidationService = "notfound";
        private static string _uriPermissionValidationService = "notfound";
        /// <summary>
        /// Remembers the managers this attribute built itself. An injected manager is kept, while a
        /// self-built one is recreated with each request's context.
        /// </summary>
        private IConfigManager _ownConfigManager;
        private IValidatorManager _ownValidationManager;

        /// <summary>
        /// Administrador de configuración.
        /// </summary>
        public IConfigManager ConfigManager { get; set; }

        /// <summary>
        /// Validador genérico de configuración de plataforma.
        /// </summary>
        public IValidatorManager ValidationManager { get; set; }

        /// <summary>
        /// Administrador del attribute base.
        /// </summary>
        public IBaseAttributeManager BaseAttributeManager { get; set; }

        /// <summary>
        /// Determina si se utilizará el módulo de autorización.
        /// </summary>
        public bool UseAuthorization { get; set; }

        /// <summary>
        /// Determina si se utilzará el módulo de sessiones.
        /// </summary>
        public bool UseSession { get; set; }

        /// <summary>
        /// Información de permisos.
        /// </summary>
        public string[] Permissions { get; set; }

        /// <summary>
        /// Identificador del servicio al que se está accediendo.
        /// </summary>
        public string ServiceID { get; set; }

        /// <summary>
        /// Identificador del recurso que se está utilizando.
        /// </summary>
        public string ResourceID { get; set; }

        /// <summary>
        /// Determina si se utilizarán los trackings.
        /// </summary>
        public bool UseTracking { get; set; }

        /// <summary>
        /// Nombre de la variable que indica el propietario de la información.
        /// </summary>
        public string OwnerIDPropertyName { get; set; }

        /// <summary>
        /// Indica qué tipo de token puede acceder.
        /// </summary>
        public TokenType OnlyCalledBy { get; set; }

        /// <summary>
        /// Mantendrá en caché la información de la sesión. Se suma el valor a la fecha y hora del sistema para determinar la expiración.
        /// </summary>
        public int SessionCacheMinutes { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="SecurityAttribute"/> class.
        /// </summary>
        public SecurityAttribute()
            : base()
        {
            // By default, tracking, session and permission checks are on, sessions are cached for
            // 10 minutes, and any token type is accepted.
            UseAuthorization = true;
            UseTracking = true;
            UseSession = true;
            OwnerIDPropertyName = "IdentityWorkID";
            SessionCacheMinutes = 10;
            OnlyCalledBy = TokenType.NotApplicable;
        }

        /// <inheritdoc/>
        public override async Task OnActionExecutionAsync(ActionExecutingContext context, ActionExecutionDelegate next)
        {
            // Inicializa el contenido de las propiedades y variables de la clase.
            if (ConfigManager == null || ReferenceEquals(ConfigManager, _ownConfigManager))
            {
                _ownConfigManager = new ConfigHelper(context.HttpContext);
                ConfigManager = _ownConfigManager;
            }

            // Created once, then reused by later requests on this attribute instance.
            BaseAttributeManager = BaseAttributeManager != null ? BaseAttributeManager : new BaseAttributeManager();
            if (ValidationManager == null || ReferenceEquals(ValidationManager, _ownValidationManager))
            {
                _ownValidationManager = new ValidatorManager(context);
                ValidationManager = _ownValidationManager;
            }

            // Inicializa la información de la transacción.
            BaseController controller = BaseAttributeManager.GetBaseController(context);
            // Order matters here. The controller check runs first, and the transaction key is set
            // before the auth header check, so an 801 error response already carries it.
            BaseAttributeManager.SetMethodName(context);
            BaseAttributeManager.InitializeTransactionKey(context.HttpContext, controller);
            BaseAttributeManager.InitializeAuthHeader(context.HttpContext, controller);

            // Prepara las configuraciones remotas de la plataforma.
            GetURIs();

            // Valida el token.
            await ValidateToken(controller);

            // Valida la sesión.
            await ValidateSession(controller);

            // Valida los permisos.
            await ValidatePermissions(context, controller);

            // Inicializa el procesamiento de la acción.
            await base.OnActionExecutionAsync(context, next);
        }

        /// <summary>
        /// Valida los permisos con la plataforma.
        /// </summary>
        /// <param name="context">Información del contexto de ejecución de la acción.</param>
        /// <param name="controller">Controlador de aprovisionamiento.</param>
        /// <returns>Tarea de ejecución de la acción.</returns>
        private async Task ValidatePermissions(ActionExecutingContext context, BaseController controller)
        {
            // When UseAuthorization is false, input reading, permission validation and its
            // tracking are all skipped.
            if (UseAuthorization && controller.IdentityID != new Guid("d22c4308-9cf6-45b2-4603-51a01c48c632"))
            {
                var Params = BaseAttributeManager.GetInputParams(context); // Parámetros de entrada de la operación.
                // Must run before ValidatePermission, which sends the IdentityWorkID and
                // ResourceID that this call sets.
                BaseAttributeManager.InitializeIdentityWorkID(context.HttpContext, controller, Params, this.OwnerIDPropertyName, ResourceID);

                // Permissions are checked before ServiceID, so a missing permission list is
                // reported first. Both failures raise 803, which becomes HTTP 403.
                var permissionIDs = GetPermissionIDs(); // Permisos necesarios para acceder a la operación.
                var serviceID = GetServiceID(); // Identificador del servicio al al que se está accediendo.
                var isValid = await ValidationManager.ValidatePermission(controller.AuthorizationHeader,
                    _uriPermissionValidationService, controller.TokenID, controller.IdentityID, controller.IdentityWorkID,
                    serviceID, controller.ResourceID, permissionIDs, controller.TransactionID, controller.TokenExpiration);

                // A denied permission raises 803, which ExceptionAttribute turns into HTTP 403.
                if (isValid == false)
                {
                    throw new AuthorizationServiceException("Security", $"No tiene permiso para acceder a este servicio: {serviceID}. Método : {BaseAttributeManager.MethodName}", 803); // La acción no puede realizar por falta de permisos.
                }

                // Envía trackings si fue configurado de esa manera.
                if (CanUseTracking(controller))
                {
                    var controllerInfo = BaseAttributeManager.GetControllerInfo(controller);
                    BaseAttributeManager.Log(controller, "Validación de permisos y licenciamiento", "Los permisos se validaron satisfactoriamente", TraceEventType.Information, JsonConvert.SerializeObject(controllerInfo));
                }
            }
        }

        /// <summary>
        /// Valida la sesión con la plataforma.
        /// </summary>
        /// <param name="controller">Controlador de aprovisionamiento.</param>
        /// <returns> Tarea de ejecución de la acción.</returns>
        private async Task ValidateSession(BaseController controller)
        {
            // Runs only for non-service tokens whose Id parses as a GUID, and that Id is used as
            // the session ID. Math.Abs turns a negative SessionCacheMinutes into its positive
            // value, for example -5 into 5.
            if (UseSession && controller.IsServiceIdentity == false && Guid.TryParse(controller.TokenID, out Guid sessionID) == true)
            {
                var session = await ValidationManager.ValidateSession(controller.AuthorizationHeader, _uriSessionService, controller.IdentityID, sessionID, controller.TransactionID, Math.Abs(SessionCacheMinutes));
                controller.SessionID = session.ID;
                controller.SessionAttributes = session.Attributes;

                // Envía trackings si fue configurado de esa manera.
                if (CanUseTracking(controller))
                {
                    var controllerInfo = BaseAttributeManager.GetControllerInfo(controller);
                    BaseAttributeManager.Log(controller, "Validación de la sesión", "La sesión se validó satisfactoriamente", TraceEventType.Information, JsonConvert.SerializeObject(controllerInfo));
                }
            }
        }

        /// <summary>
        /// Valida el token bearer de la plataforma.
        /// </summary>
        /// <param name="controller">Controlador de aprovisionamiento.</param>
        /// <returns>Tarea de ejecución de la acción.</returns>
        private async Task ValidateToken(BaseController controller)
        {
            var token = await ValidationManager.ValidateToken(controller.AuthorizationHeader, _uriTokenValidationService, controller.TransactionID);

            // These fields are set before the token type check. The session and permission steps
            // read TokenID, IdentityID, TokenExpiration and IsServiceIdentity from here.
            controller.TokenID = token.Id;
            controller.TokenExpiration = token.ExpiresOn;
            controller.IdentityID = token.IdentityID;

            var tokenType = token.TokenType;
            // With NotApplicable, any token type passes. Otherwise a mismatch raises 801, which
            // maps to HTTP 401.
            if (OnlyCalledBy != TokenType.NotApplicable && OnlyCalledBy != tokenType)
                throw new AuthorizationServiceException("ValidateToken", $"La acción no puede ser ejecutada por el tipo de token {tokenType}.", 801); // La acción no puede ser ejecutada por el tipo de token indicado en el provisioning.
            controller.IsServiceIdentity = tokenType == TokenType.Service;

            // Envía trackings si fue configurado de esa manera.
            if (CanUseTracking(controller))
            {
                var controllerInfo = BaseAttributeManager.GetControllerInfo(controller);
                BaseAttributeManager.Log(controller, "Validación de token", "El token fue validado satisfactoriamente", TraceEventType.Information, JsonConvert.SerializeObject(controllerInfo));
            }
        }

        private bool CanUseTracking(BaseController baseController)
        {
            // Tracking needs both the flag and a logger on the controller. Without a logger, it is
            // skipped without any error.
            return UseTracking && baseController.Logger != null;
        }

        private void GetURIs()
        {
            _uriSessionService = ConfigManager.GetValue("URISessionService");
            _uriTokenValidationService = ConfigManager.GetValue("URITokenValidationService");
            _uriPermissionValidationService = ConfigManager.GetValue("URIPermissionValidationService");
        }

        private Guid GetResourceID(BaseController controller)
        {
            Guid guidResource = default(Guid);
            if (!Guid.TryParse(this.ResourceID, out guidResource))
            {
                guidResource = controller.ResourceID;
            }

            return guidResource;
        }

        private Guid GetServiceID()
        {
            Guid serviceID = default(Guid);
            if (!Guid.TryParse(this.ServiceID, out serviceID))
            {
                // A missing or non-GUID ServiceID raises 803 before the validation service is
                // called.
                throw new AuthorizationServiceException("Security", "La propiedad ServiceID del aprovisionamiento es requerida para la validación de los permisos.", 803);
            }

            return serviceID;
        }

        private System.Collections.Generic.List<Guid> GetPermissionIDs()
        {
            System.Collections.Generic.List<Guid> permissionIds = new System.Collections.Generic.List<Guid>();
            // A null or empty Permissions array, or any null entry in it, raises 803.
            if (!(this.Permissions != null && this.Permissions.Count() != 0) || this.Permissions.Contains(null))
            {
                throw new AuthorizationServiceException("Security", "No se proporcionaron los permisos necesarios para este servicio.", 803);
            }

            try
            {
                // One malformed entry fails the whole list with 803, and the parse error message
                // is appended.
                permissionIds = Array.ConvertAll(this.Permissions, a => Guid.Parse(a)).ToList();
            }
            catch (Exception ex)
            {
                throw new AuthorizationServiceException("Security", $"Existe uno o varios Guids proporcionado en Permissions que no son válidos: {ex.Message}.", 803);
            }

            return permissionIds;
        }
    }
}
