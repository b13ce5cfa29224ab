/*
 * Holds process-wide client settings in static members: fixed IDs used when building sample
 * records, credentials read once from configuration, the choice between the Proxy and Local
 * adapters, and error message texts. GetAdapterFromConfig falls back to Local whenever the
 * configured value is missing, unreadable or unparseable, so a bad setting never throws to the
 * caller.
 */
using LanvoDor.Common.Config;
using System;
using System.Collections.Concurrent;
using System.Net.Http;
using LanvoDor.Common.Proxy;
using QuabeTix.CommonApp.Client;
using ClientConfiguration = QuabeTix.CommonApp.Client.ClientConfiguration;
using LanvoDor.Common.Base.Schema;

namespace QuabeTix.CommonApp.Client
{
	public class ClientConfiguration
	{
        /// <summary>
        /// These are public static and not readonly, so any code can reassign them and change the
        /// IDs that are later stamped into generated Config objects.
        /// </summary>
        public static Guid IDENTITYWORKID = Guid.Parse("f0271603-cd78-416e-8430-8a9c6a750fe9");
		public static Guid INSTANCEID = Guid.Parse("3384381b-9fdd-4d27-ab80-04c3b648e956");
		public static Guid SERVICEID = Guid.Parse("202c7c2b-f6fa-4e35-a909-fa09f56910c0");

        [Serializable]
        class ClientConfigHelper
        {
            public string User { get; set; }
            public string Password { get; set; }
        }

        [Serializable]
        class ClientConfigHelperValues
        {
            public string Token { get; set; }
            public DateTime ExpiresOn { get; set; }
        }


        private static ConcurrentDictionary<ClientConfigHelper, ClientConfigHelperValues> ClientConfigHelpers = new ConcurrentDictionary<ClientConfigHelper, ClientConfigHelperValues>();
        private static string username, password;
        /// <summary>
        /// Runs once before the class is first used. If a configuration read throws, the exception
        /// is swallowed and any field not yet assigned stays null, so a missing setting never stops
        /// the type from loading.
        /// </summary>
        static ClientConfiguration()
        {
            try
            {
                username = ConfigManager.GetValue("serviceUserCommonApp");
                password = ConfigManager.GetValue("servicePasswordCommonApp");
            }
            catch
            {
            }

        }


        #region Enumerators
        /// <summary>
        /// ClientAdapterFactory appends these names to client type names, so renaming a member
        /// changes which adapter class is loaded.
        /// </summary>
        public enum ClientAdapter
        {
            Proxy,
            Local
        }
        #endregion
        /// <summary>
        /// Uses a strict comparison against UTC now, so a token whose ExpiresOn equals the current
        /// instant already counts as expired; ExpiresOn must be stored in UTC for the check to
        /// hold.
        /// </summary>
        private static bool isValidToken(ClientConfigHelperValues clientConfigHelper)
        {
            return DateTime.UtcNow < clientConfigHelper.ExpiresOn;
        }

        private static ClientConfigHelperValues getExistsToken(string user, string pass)
        {
            ClientConfigHelperValues clientConfigHelperValuest = null;
            ClientConfigHelper clientConfigHelper = new ClientConfigHelper
            {
                User = user,
                Password = pass
            };

            ClientConfigHelpers.TryGetValue(clientConfigHelper, out clientConfigHelperValuest);

            if (clientConfigHelperValuest != null)
            {
                if (!isValidToken(clientConfigHelperValuest))
                {
                    clientConfigHelperValuest = null;
                }
            }

            return clientConfigHelperValuest;
        }

        private static void createCacheToken(string user, string pass, DateTime expiresOn, string token)
        {
            ClientConfigHelper clientConfigHelper = new ClientConfigHelper
            {
                User = user,
                Password = pass
            };

            ClientConfigHelperValues clientConfigHelperValues = new ClientConfigHelperValues
            {
                ExpiresOn = expiresOn,
                Token = token
            };

            ClientConfigHelpers.TryAdd(clientConfigHelper, clientConfigHelperValues);
        }

        public static string GetAuthorizationHeader()
        {
            return string.Empty;
        }


        #region Errors
        /// <summary>
        /// Because these are const, their values are copied into every referencing assembly at
        /// compile time, and changing one means rebuilding those callers.
        /// </summary>
        public const string CONNECTIONNOTEXISTS = "No se ha podido establecer la conexión con su repositorio." +
                                                   "Por favor de contactar con soporte.";
        public const string DELETESTORAGEERROR = "Uno o más Ids no se encuentran registrados en la base de datos";
        public const string DUPLICATEDSTORAGEERROR = "Cannot insert duplicate key in object";
        public const string NONEXISTENTSTORAGEERROR = "Uno o más Ids no se encuentran registrados en la base de datos";
        public const string IDNULLOREMPY = "Se ingresaron uno o más identificadores repetidos y/o vacíos";
        public const string IDREQUIRED = "El campo ID es requerido";
        public const string NOTEXISTENT = "Los registros proporcionados no existen";
        public const string REGISTERERROR = "Error en el registro";
        public const string IDNULLOREMPTY = "MustNotBeNullOrEmpty";
        public const string CURPNOTMATH = "El CURP no tiene un formato correcto.";
        public const string PHONENOTMATH = "El teléfono no tiene un formato correcto.";
        public const string EMAILNOTMATH = "El correo electrónico no tiene un formato correcto.";
        public const string WEBSITENOTMATH = "El sitio Web no tiene un formato correcto.";
        public const string ZIPCODENOTVALID = "ZipCode";
        public const string REGISTRYNOTFOUNDTOUPDATE = "Data may have been modified or deleted since entities were loaded";
		
        #endregion

        /// <summary>
        /// Enum.TryParse here is case-sensitive and also accepts numeric text: "Proxy" gives Proxy,
        /// "proxy" or an empty value falls back to Local, and "0" gives Proxy. An exception from
        /// the config read also yields Local.
        /// </summary>
        public static ClientAdapter GetAdapterFromConfig()
        {
            try
            {
                string configValue = ConfigManager.GetValue("clientAppAdapter");
                ClientConfiguration.ClientAdapter type;
                return Enum.TryParse(configValue, out type) ? type : ClientAdapter.Local;
            }
            catch
            {
                return ClientAdapter.Local;
            }
        }
    }

}
