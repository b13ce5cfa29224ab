using LanvoDor.Common.Base.Schema;
using LanvoDor.CommonApp.Core;
using LanvoDor.Common.Base.Schema.Enums;
using LanvoDor.Common.Base.Schema.Parameters.Base;
using LanvoDor.Common.Proxy;
using QuabeTix.CommonApp.Schema;
using System;
using System.Collections.Generic;
using static QuabeTix.CommonApp.Client.ClientConfiguration;

namespace QuabeTix.CommonApp.Client
{
    /// <summary>
    /// Clase para implementar las operaciones básicas de Customuser.
    /// </summary>
    /// <remarks>
    /// Esta implementación consulta el servicio mediante Proxy, para llamadas locales en lugar de proxy se ocupa <see cref="CustomUserSettingManager"/>
    /// </remarks>
    public class CustomUserSettingClient : ICustomUserSettingClient
    {
        #region "Variables"
        /// <summary>
        /// Adaptador de ICustomUserSettingClient. 
        /// </summary>
        private ICustomUserSettingClient clientAdapter = null;
        #endregion

        #region "Constructores"
        /// <summary>
        /// Inicializa una nueva instancia de la clase
        /// </summary>
        /// <param name="authorizationHeader">Token de autorización para la persona.</param>
        /// <param name="clientadapter"> Tipo de Cliente </param>
        public CustomUserSettingClient(string authorizationHeader, ClientAdapter clientadapter = ClientAdapter.Local)
        {
            // The adapter is chosen once here and kept for the life of the instance. This client
            // defaults to Local, so without an argument every call below runs in process instead
            // of going through the service.
            clientAdapter = ClientAdapterFactory.GetInstance<ICustomUserSettingClient>(GetType(), authorizationHeader, clientadapter);
        }
        #endregion
        #region "Operación Create"
        /// <summary>
        /// Se crea Custom user setting usando el método proxy
        /// </summary>
        /// <param name="listCustomUserSetting"> declaramos los parámetros para buscar si es que hay alguna  usuario  (listCustomUserSetting). </param>
        /// <param name="identityWorkID"> id de la persona que realiza la búsqueda. </param>
        public CreateCustomUserSettingResult Create(List<CustomUserSetting> listCustomUserSetting, Guid identityWorkID)
        {
            // The list and identity go to the adapter as they are. This method does no null or
            // empty check on the list.
            return clientAdapter.Create(listCustomUserSetting, identityWorkID);
        }
        #endregion
        #region "Operación GetbyKey"
        /// <summary>
        /// Se obtiene Option Setting Entity usando el método proxy
        /// </summary>
        /// <param name="key"> clave de KEY a buscar dentro de la tabla </param> 
        /// <param name="InstanceID"> id de la instancia a buscar dentro de la tabla</param> <param name="identityID"> declaramos los parámetros para buscar si es que hay alguna  usuario  (identityID). </param>
        public GetCustomUserSettingResult GetByKey(string key, Guid InstanceID, Guid identityID)
        {
            // The arguments pass in the same order as this signature: key, instance, identity.
            return clientAdapter.GetByKey(key, InstanceID, identityID);
        }
        #endregion

        #region "Operación Update "

        /// <summary>
        /// se actualizan los elementos de la lista
        /// </summary>
        /// <param name="listCustomUserSetting"> lista a actualizar </param>
        /// <param name="identityWorkID"> usuario que pide la actualización </param>
        public UpdateCustomUserSettingResult Update(List<CustomUserSetting> listCustomUserSetting, Guid identityWorkID)
        {
            // The list is forwarded as it is, like Create.
            return clientAdapter.Update(listCustomUserSetting, identityWorkID);
        }

        #endregion
        #region "Objecto sample"

        /// <summary>
        /// Obtenemos el objeto custom User setting por default
        /// </summary>
        /// <returns> retornamos custom user setting por default </returns>
        public CustomUserSetting GenerateCustomUserSettingObject()
        {

            // Each call returns a new sample in which ID, InstanceID and user are fresh random
            // Guids, so no two samples share them. Only company is fixed, taken from
            // IDENTITYWORKID in ClientConfiguration. Key and Value are constant literals, and
            // ConfigurationType holds the enum as an int.
            return new CustomUserSetting()
            {
                ID = Guid.NewGuid(),
                ConfigurationType = (int)ConfigurationViewType.Personal,
                InstanceID = Guid.NewGuid(),
                company = IDENTITYWORKID,
                user = Guid.NewGuid(),
                Key = @"Exce7900eae73d4420b3d6fc430a03da9b",
                Value = @"Exa2386d0b5505421286e891ad3310f01b"
            };

        }
        #endregion
    }
}
