using LanvoDor.CommonApp.Core;
using QuabeTix.CommonApp.Schema;
using System;
using System.Collections.Generic;

namespace QuabeTix.CommonApp.Client
{
    /// <summary>
    /// Clase para implementar las operaciones Locales de Custom User Setting.
    /// </summary>
    /// <remarks>
    /// Nota: Esta prueba ejecuta el método <see cref="CustomUserSettingManager"/> en el <see cref="CommonApp.Core"/>
    /// </remarks>
    public class CustomUserSettingClientLocal : ICustomUserSettingClient
    {
        #region "Variables"
        /// <summary>
        /// Registro del header de autorizacion.
        /// </summary>
        private string _authorizationHeader = string.Empty;
        #endregion

        #region "Constructores"
        /// <summary>
        /// Inicializa una nueva instancia de la clase
        /// </summary>
        /// <param name="authorizationHeader">Token de autorización para la persona.</param>
        public CustomUserSettingClientLocal(string authorizationHeader)
        {
            _authorizationHeader = authorizationHeader;
        }
        #endregion
        #region "Operación Create"
        /// <summary>
        /// Se crea Custom User Setting usando el método local
        /// </summary>
        /// <param name="listCustomUserSetting"> Declaramos los parámetros para buscar si es que hay alguna Configuración  usuario (currencyEntity). </param>
        /// <param name="identityWorkID"> id de la persona que realiza la búsqueda. </param>
        public CreateCustomUserSettingResult Create(List<CustomUserSetting> listCustomUserSetting, Guid identityWorkID)
        {
            // The manager from CreateInstance is disposed when the using block exits, and this
            // also happens if Create throws. The return value is read before Dispose runs, so the
            // result must not rely on the manager staying alive.
            using (var lm = CustomUserSettingManager.CreateInstance )
            {
                // The list and identity are wrapped in the params object as given, with no copy or
                // validation here.
                return lm.Create(new CreateCustomUserSettingParams() { ListCustomUserSetting = listCustomUserSetting, IdentityWorkID = identityWorkID });
            }
        }
        #endregion

        #region "Operación GetByKey"
        /// <summary>
        /// Se obtiene Custom User Setting usando el método local
        /// </summary>
        /// <param name="key"> clave de KEY a buscar dentro de la tabla </param> 
        /// <param name="InstanceID"> id de la instancia a buscar dentro de la tabla</param> <param name="identityID"> declaramos los parámetros para buscar si es que hay alguna configuración de propiedades  usuario id (identityID). </param>
        public GetCustomUserSettingResult GetByKey(string key, Guid InstanceID, Guid identityID)
        {
            // This follows the same pattern as Create: the manager is disposed after GetByKey
            // returns its result.
            using (var lm = CustomUserSettingManager.CreateInstance)
            {
                // The identityID argument is placed in IdentityWorkID. Fields are set by name, so
                // their order here has no effect.
                return lm.GetByKey(new GetbyKeyCustomUserSettingParams()
                {
                    Key = key,
                    IdentityWorkID = identityID,
                    InstanceID = InstanceID
                });

            }
        }
        #endregion

        #region "Operación Update"
        /// <summary>
        /// Se actualizan los elementos de la lista
        /// </summary>
        /// <param name="listCustomUserSetting"> lista a actualizar </param>
        /// <param name="identityWorkID"> usuario que pide la actualización </param>
        public UpdateCustomUserSettingResult Update(List<CustomUserSetting> listCustomUserSetting, Guid identityWorkID)
        {
            // The manager is disposed after Update returns, as in Create.
            using (var lm = CustomUserSettingManager.CreateInstance)
            {
                return lm.Update(new UpdateCustomUserSettingParams() { ListCustomUserSetting = listCustomUserSetting, IdentityWorkID = identityWorkID });

            }
        }
        #endregion
    }
}
