/*
 * Holds shared values for request validation: the header that carries the token, numeric error
 * codes, message templates, and log titles and messages for token, session and permission checks.
 */
namespace LanvoDor.Common.Service.Provisioning.API
{
    public static class ProvisioningConstants
    {
        public const string AUTHHEADERNAME = "Authorization";
        /// <summary>
        /// These GUIDs are stored as strings, because a const cannot be a Guid, so they must be
        /// parsed before any comparison with a Guid.
        /// </summary>
        public const string RESOURCEID = "FEF12C41-BEE6-43A3-A477-4769DB5A6FA0";
        public const string PERMISSIONVALIDATIONIDENTITY = "d22c4308-9cf6-45b2-4603-51a01c48c632";
        public const string BRITEVEXIDENTITY = "07d0554c-9889-441f-9f5d-f11df8e0cff5";

        /// <summary>
        /// The codes 801, 802 and 803 belong to token, session and permission failures, in that
        /// order.
        /// </summary>
        public const int TOKENERRORCODE = 801;
        public const int SESSIONERRORCODE = 802;
        public const int PERMISSIONERRORCODE = 803;
        public const string NOHEADERERRORMESSAGE = "No se proporcionó un token para este servicio.";
        public const string EMPTYTOKENVALIDATIONMESSAGE = "El token proporcionado es nulo o está vacío.";

        public const string NOPERMISSIONSERROR = "No se proporcionaron los permisos necesarios para este servicio.";
        /// <summary>
        /// This is a string.Format template, and {0} is filled with the Permissions values that
        /// failed to parse as Guids.
        /// </summary>
        public const string PERMISSIONARRAYNOGUIDS = "Existe uno o varios Guids proporcionado en Permissions que no son válidos: {0}.";
        public const string SERVICEIDINCORRECT = "La propiedad ServiceID del aprovisionamiento es requerida para la validación de los permisos.";
        public const string RESOURCEIDINCORRECT = "La propiedad ResourceID del aprovisionamiento es requerida para la validación de los permisos.";
        /// <summary>
        /// There are two placeholders: {0} is the service and {1} is the method name.
        /// </summary>
        public const string NOPERMISSIONS = "No tiene permiso para acceder a este servicio: {0}. Método : {1}";

        /// <summary>
        /// {0} is the token type that may not run the action.
        /// </summary>
        public const string CONSUMED_BY_INCORRECT_TOKEN_TYPE = "La acción no puede ser ejecutada por el tipo de token {0}.";
        /// <summary>
        /// Each of these three messages names the appsetting that must hold a valid URI for its
        /// validation call.
        /// </summary>
        public const string URIINVALIDPERMISSION = "Favor de especificar una URI válida para el appsetting URIPermissionValidationService";
        public const string URIINVALIDSESSION = "Favor de especificar una URI válida para el appsetting URISessionService";
        public const string URIINVALIDTOKEN = "Favor de especificar una URI válida para el appsetting URITokenValidationService";
        public const string VALIDATEMETHOD = "Validate";

        /// <summary>
        /// The title and message constants below come in pairs, one pair for each validation step,
        /// for logging a success.
        /// </summary>
        public const string CALLINGSERVICEERROR = "Error al consumir el servicio";
        public const string SESSIONVALIDATIONTITLE = "Validación de la sesión";
        public const string SESSIONVALIDATIONMESSAGE = "La sesión se validó satisfactoriamente";

        public const string TOKENVALIDATIONTITLE = "Validación de token";
        public const string TOKENVALIDATIONMESSAGE = "El token fue validado satisfactoriamente";

        public const string VALIDATEPERMISSIONTITLE = "Validación de permisos y licenciamiento";
        public const string VALIDATEPERMISSIONMESSAGE = "Los permisos se validaron satisfactoriamente";
    }
}
