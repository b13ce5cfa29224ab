/*
 * Stores and reads per-company configuration key/value records, each tied to an instance ID.
 * Writes go through the base record class's CreateAsync, UpdateAsync and DeleteAsync. Reads by key
 * skip the repository and query the vwConfig view directly, over a SQL connection chosen by the
 * company's work ID. Create and Update can encrypt each value in place, using the KeySeed setting
 * as the key and the work ID as the salt, so the same work ID is needed to read a value back.
 * UpdateByKey and UpdateByInstance act as upserts: they look keys up with GetFromView, send found
 * records to Update and missing ones to Create.
 */
using System;
using LanvoDor.Common.Config;
using LanvoDor.Common.Library.Public;
using LanvoDor.LocalStorage.Common;
using LanvoDor.Storage.CommonApp.Provider;
using System.Collections.Generic;
using LanvoDor.Common.Base.Schema;
using QuabeTix.CommonApp.Schema;
using System.Linq.Expressions;
using System.Linq;
using System.Reflection;
using LanvoDor.Common.ManageException;
using System.Threading.Tasks;
using LanvoDor.Common.Base.Schema.Parameters.Base;
using System.Data;
using System.Data.SqlClient;
using QuabeTix.CommonApp.Schema.Params_Results;

namespace LanvoDor.CommonApp.Core
{
    public class CompanyConfigManager : RecordBase2<Config>
    {
        private static Guid identityWorkID = Guid.Parse("07D0554C-9889-441F-9F5D-F11DF8E0CFF5");
        private const string NOTEXISTS_KEY_CONFIG = "No existe el key proporcionado en la configuracion de la compañia.";

        #region Membresía del patrón 
        static volatile CompanyConfigManager instance;
        static object syncRoot = new object();
        /// <summary>
        /// Each read builds a new manager with its own database context; no instance is cached by
        /// this property.
        /// </summary>
        public static CompanyConfigManager CreateInstance
        {
            get
            {
                return new CompanyConfigManager();
            }
        }
        private CompanyConfigManager()
        {
            //Inicializando el contexto de la base de datos (CommonApp)
            InitializeContext<BritevexContext>();
        }
        #endregion
        #region Constantes generales
        /// <summary>
        /// Read once from configuration when the type is first initialized, then shared by Create
        /// and Update as the encryption key.
        /// </summary>
        private static string keySeed = ConfigManager.GetValue("KeySeed");
        #endregion

        #region Métodos asincronos

        /// <summary>
        /// Permite crear una configuración de compañía
        /// </summary>
        /// <param name="parameters"></param>
        /// <returns></returns>
        public async Task<CreateConfigResult> Create(CreateConfigParams parameters)
        {
            // Every record must carry a non-null, non-empty InstanceID; the first one without it
            // raises ConfigException 5005 before anything is encrypted or stored.
            parameters.Config.ForEach(p =>
            {
                if (p.InstanceID is null || (Guid)p.InstanceID == Guid.Empty)
                    ManagerException.Throw<ConfigException>(MethodBase.GetCurrentMethod(), "Es necesario especificar la instancia para la operación solicitada.", 5005);
            });

            var toCreate = parameters.Config;
            var identityWorkID = parameters.IdentityWorkID;

            // Encryption overwrites Value on the caller's own Config objects, so afterwards the
            // passed list holds ciphertext; salting with the work ID string ties that ciphertext
            // to the company.
            if (parameters.Encrypted == true)
            {
                SymCryptography symCrypt = new SymCryptography();
                symCrypt.Key = keySeed;
                symCrypt.Salt = identityWorkID.ToString();

                toCreate.ForEach(i => i.Value = symCrypt.Encrypt(i.Value));
            }

            await CreateAsync(toCreate, identityWorkID);
            return new CreateConfigResult();
        }

        /// <summary>
        /// Actualiza la configuración dada una key
        /// </summary>
        /// <param name="parameters"></param>
        /// <returns></returns>
        public async Task<UpdateByKeyResult> UpdateByKey(UpdateByKeyParams parameters)
        {
            if (parameters.InstanceID == Guid.Empty)
                ManagerException.Throw<ConfigException>(MethodBase.GetCurrentMethod(), "Es necesario especificar la instancia para la operación solicitada.", 5005);

            //Obteniendo parametros de entrada
            var key = parameters.Key;
            var value = parameters.Value;
            var identityWorkID = parameters.IdentityWorkID;
            var encrypted = parameters.Encrypted;

            UpdateByKeyResult result = new UpdateByKeyResult();

            // Validar que exista un registro para la key que queremos actualizar
            var lstConfigs = await GetFromView(parameters.IdentityWorkID, parameters.InstanceID, new string[] { key });

            // No stored record yet, so a new one is built and sent through Create, which repeats
            // the instance check and applies the optional encryption.
            if (lstConfigs.Count <= 0)
            {
                // instanciar objeto para insertar la configuracion
                var toCreate = getConfigObject(key, value, identityWorkID, parameters.InstanceID);

                var crParams = new CreateConfigParams() { Config = new List<Config>() { toCreate } };
                crParams.IdentityWorkID = identityWorkID;
                crParams.Encrypted = encrypted;
                await Create(crParams);
            }
            else
            {
                // If several rows match, only the first is changed; its Value is set in plain text
                // here, and Update encrypts it when the flag asks for that.
                Config toUpdate = lstConfigs.FirstOrDefault();
                toUpdate.Value = value;

                var upParams = new UpdateConfigParams() { Config = new List<Config>() { toUpdate } };
                upParams.IdentityWorkID = identityWorkID;
                upParams.Encrypted = encrypted;
                await Update(upParams);
            }
            return result;
        }

        /// <summary>
        /// Permite actualizar el elemento
        /// </summary>
        /// <param name="parameters"></param>
        /// <returns></returns>
        public async Task<UpdateConfigResult> Update(UpdateConfigParams parameters)
        {
            var toUpdate = parameters.Config;
            var identityWorkID = parameters.IdentityWorkID;

            // Same in-place encryption as Create, but no InstanceID check is made on this path.
            if (parameters.Encrypted == true)
            {
                SymCryptography symCrypt = new SymCryptography()
                {
                    Key = keySeed,
                    Salt = identityWorkID.ToString()
                };

                toUpdate.ForEach(i => i.Value = symCrypt.Encrypt(i.Value));
            }

            await UpdateAsync(toUpdate, identityWorkID);

            return new UpdateConfigResult();
        }

        /// <summary>
        /// Permite obtener un elemento de la entidad por un filtro especificado.
        /// </summary>
        /// <param name="parameters"></param>
        /// <returns></returns>
        public async Task<GetConfigResult> Get(GetConfigParams parameters)
        {
            var identityWorkID = parameters.IdentityWorkID;
            // The caller's expression reaches the repository unchanged, so any instance or company
            // filter must be part of that expression.
            var result = await repository.FindAsync(parameters.Expression, identityWorkID: identityWorkID);

            return new GetConfigResult() { Config = result };
        }

        public async Task<GetListConfigResult> GetListConfig(GetListConfigParams getListConfigParams)
        {
            var result = new GetListConfigResult();
            // The Company field serves as the work ID for the query, and InstanceID is passed as
            // given, without the empty check made by GetListConfigByInstance.
            var lstConfig = await GetFromView(getListConfigParams.Company, getListConfigParams.InstanceID, getListConfigParams.FilterKeys.ToArray());
            result.lstConfig = lstConfig;

            return result;
        }

        public async Task<GetListConfigResult> GetListConfigByInstance(GetListConfigParams getListConfigParams)
        {
            // Unlike GetListConfig, an empty InstanceID is rejected with ConfigException 5005
            // before any query runs.
            if (getListConfigParams.InstanceID == Guid.Empty)
                ManagerException.Throw<ConfigException>(MethodBase.GetCurrentMethod(), "Es necesario especificar la instancia para la operación solicitada.", 5005);

            var result = new GetListConfigResult();
            var lstConfig = await GetFromView(getListConfigParams.Company, getListConfigParams.InstanceID, getListConfigParams.FilterKeys.ToArray());
            result.lstConfig = lstConfig;

            return result;
        }

        public async Task<GetAllListConfigResult> GetAllListConfig(GetAllListConfigParams getAllListConfigParams)
        {
            var result = new GetAllListConfigResult();
            // The single Key is wrapped in an array, so the result holds every record of the
            // instance that has that key.
            var lstConfig = await GetFromView(getAllListConfigParams.IdentityWorkID, getAllListConfigParams.InstanceID, new string[] { getAllListConfigParams.Key });
            result.LstConfig = lstConfig;

            return result;
        }
        #endregion

        public async Task<UpdateByInstanceResult> UpdateByInstance(UpdateByInstanceParams parameters)
        {
            var listUpdateKeyParams = parameters.ListUpdateByKeyParams;
            var InstanceID = parameters.InstanceID;
            var identityWorkID = parameters.IdentityWorkID;

            UpdateByInstanceResult result = new UpdateByInstanceResult();

            // The Encrypted flag of the first entry is applied to the whole batch, both to updated
            // and to created keys.
            var encrypted = listUpdateKeyParams.FirstOrDefault().Encrypted;

            List<string> lstUpdateKeys= listUpdateKeyParams.Select(p => p.Key).ToList();

            // One query fetches the stored records for all requested keys, which then split the
            // batch into updates and creates.
            var configs = await GetFromView(identityWorkID, InstanceID, lstUpdateKeys.ToArray());

            if (configs.Any())
            {
                // actualizar llaves que ya existen
                configs.ForEach(i => {
                    // Each found record takes the value of the first request entry with the same
                    // key, so with duplicate keys in the request the first one wins.
                    i.Value = listUpdateKeyParams.FirstOrDefault(p => p.Key == i.Key).Value;
                });

                var upParams = new UpdateConfigParams() { Config = configs };
                upParams.IdentityWorkID = identityWorkID;
                upParams.Encrypted = encrypted;
                await Update(upParams);
            }

            // Requested keys that the view did not return are created, and Except also drops
            // repeated keys. Example: request keys A, B and C with only A stored updates A, then
            // creates B and C.
            List<string> toCreateList = lstUpdateKeys.Except(configs.Select(p => p.Key)).ToList();
            
            if (toCreateList.Any())
            {
                // crear llaves que aun no existen
                var lstToCreate = new List<Config>();
                toCreateList.ForEach(p => {
                    var newKey = listUpdateKeyParams.FirstOrDefault(i => i.Key == p);
                    lstToCreate.Add(getConfigObject(newKey.Key, newKey.Value, identityWorkID, InstanceID));
                });

                var crParams = new CreateConfigParams() { Config = lstToCreate };
                crParams.IdentityWorkID = identityWorkID;
                crParams.Encrypted = encrypted;
                await Create(crParams);
            }


            return result;
        }
        public async Task<List<Config>> GetFromView(Guid identityWorkID, Guid instanceID, string[] keys)
        {
            List<Config> configs = new List<Config>();

            // Obtener conexión
            using (SqlConnection connection = GetConnection(identityWorkID))
            {
                // The connection is opened only if GetConnection did not return it already open;
                // the using block disposes it when the method returns.
                if (connection.State != ConnectionState.Open)
                    connection.Open();

                using (SqlCommand command = connection.CreateCommand())
                {
                    // One named parameter per key keeps key values out of the SQL text. Example:
                    // keys ["x","y"] give the clause IN (@key0,@key1).
                    var keyParameterNames = keys.Select((p, index) => "@key" + index).ToArray();
                    var keysSplitted = string.Join(",", keyParameterNames);

                    var sqlString = "SELECT ID, [user], company, [name], [description], [key], [value], statusid, CreationDate, Active, DeleteDate, [Timestamp], InstanceID " +
                    $"FROM vwConfig WHERE InstanceID = @instanceID AND [Key] IN ({keysSplitted})";
                    command.CommandText = sqlString;
                    command.CommandType = CommandType.Text;
                    command.Parameters.AddWithValue("@instanceID", instanceID);
                    for (int index = 0; index < keys.Length; index++)
                        command.Parameters.AddWithValue(keyParameterNames[index], keys[index] ?? string.Empty);

                    // Ejecutar query
                    SqlDataReader reader = await command.ExecuteReaderAsync();

                    // Columns are read by ordinal, so this loop depends on the exact column order
                    // of the SELECT above. Active, DeleteDate and Timestamp are selected but not
                    // read, and Active is simply set to true.
                    while (await reader.ReadAsync())
                    {
                        Config config = new Config();

                        // Schema: BaseEntity
                        config.ID = reader.GetGuid(0);                        
                        // Schema: IdentityCatalogEntity
                        config.user = reader.GetGuid(1);
                        config.company = reader.GetGuid(2);
                        // Schema: CatalogEntity
                        config.Name = reader.GetString(3);
                        config.Description = reader.GetString(4);
                        config.Key = reader.GetString(5);
                        // Value is returned as stored, so a record saved with encryption comes
                        // back as ciphertext.
                        config.Value = reader.GetString(6);
                        config.StatusID = reader.GetInt32(7);
                        config.CreationDate = reader.GetDateTime(8);
                        // Schema: BaseEntity
                        config.Active = true;
                        config.InstanceID = reader.GetGuid(12); 

                        configs.Add(config);
                    }
                }

                // An empty list is returned when no row matches.
                return configs;
            }
        }
        #region Métodos base
        /// <summary>
        /// Permite eliminar un elemento o sólo desactivarlo
        /// </summary>
        /// <param name="parameters"></param>
        /// <returns></returns>
        public async Task<DeleteConfigResult> Delete(DeleteConfigParams parameters)
        {
            // The IDs go to the base DeleteAsync, which decides whether records are removed or
            // only deactivated.
            var toDelete = parameters.ConfigIds;
            var identityWorkID = parameters.IdentityWorkID;

            await DeleteAsync(toDelete, identityWorkID);

            return new DeleteConfigResult();
        }

        /// <summary>
        /// These hook and query overrides only call the base implementation and leave its behavior
        /// unchanged.
        /// </summary>
        protected override void BeforeCreateUpdate(List<Config> objectsToCreate)
        {
            base.BeforeCreateUpdate(objectsToCreate);
        }

        protected override void AfterCreateUpdateRecord(List<Config> objectToCreate)
        {
            base.AfterCreateUpdateRecord(objectToCreate);
        }

        protected override void BeforeDelete(List<Guid> IdEntity)
        {
            base.BeforeDelete(IdEntity);
        }

        protected override void AfterDelete(List<Guid> IdEntity)
        {
            base.AfterDelete(IdEntity);
        }

        public override Config GetById(Guid IdEntity, string[] objectsToInclude = null, Guid identityWorkID = default(Guid))
        {
            return base.GetById(IdEntity, objectsToInclude, identityWorkID);
        }

        public override List<Config> GetAll(PagingParams paging, string[] objectsToInclude = null, Guid identityWorkID = default(Guid))
        {
            return base.GetAll(paging, objectsToInclude, identityWorkID);
        }

        public List<Config> FindByExpression(Expression<Func<Config, bool>> expression, string[] objectsToInclude = null, Guid identityWorkID = default(Guid))
        {
            // Runs the repository's synchronous Find with the given includes and work ID, and zero
            // or null for the remaining arguments.
            return repository.Find<Config>(expression, objectsToInclude, 0, 0, null, identityWorkID);
        }

        private Config getConfigObject(string key, string value, Guid identityWorkID, Guid instanceID)
        {

            // Builds an unsaved record for one key. Name is the key, Description is "Configuration
            // " plus the key, StatusID is 1, and both company and user are the work ID. Value
            // stays plain text because Create applies any encryption later.
            Config toCreate = new Config();

            // atributos hererados de entitybase
            toCreate.ID = Guid.NewGuid();
            toCreate.Active = true;

            // atributos heredados de identitycatalogentity
            toCreate.company = identityWorkID;

            // atributos heredados de catalogentity
            toCreate.CreationDate = DateTime.Now;
            toCreate.DeleteDate = null;
            toCreate.Description = "Configuration " + key;
            toCreate.Name = key;
            toCreate.StatusID = 1;
           
            // CreationDate and Timestamp both take local time from DateTime.Now.
            toCreate.Timestamp = DateTime.Now;

            // atributos de entity Config
            toCreate.user = identityWorkID;
            toCreate.InstanceID = instanceID;
            toCreate.Key = key;
            toCreate.Value = value;

            return toCreate;
        }
        #endregion

        /// <summary>
        /// Nombre del repositorio
        /// </summary>
        /// <returns></returns>
        protected override string GetRepositoryName()
        {
            // Returned to the base record class as the name of the repository it works with.
            return "ConfigRepository";
        } 
    }
}
