using LanvoDor.Common.Base.Schema.Parameters.Base;
using LanvoDor.Common.Config;
using LanvoDor.Common.Library.Public;
using LanvoDor.Common.ManageException;
using LanvoDor.LocalStorage.Common;
using LanvoDor.Storage.CommonApp.Provider;
using QuabeTix.CommonApp.Currency.Validator;
using QuabeTix.CommonApp.Schema;
using QuabeTix.CommonApp.Schema.Params_Results;
using QuabeTix.CommonEntities.Client;
using QuabeTix.CommonEntities.Schema;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;

namespace LanvoDor.CommonApp.Core
{
    /// <summary>
    /// Manages per company and instance overrides of the default currency configuration. At most
    /// one override per currency is expected. A currency without an override is reported with
    /// values copied from its default configuration, flagged IsDefault = true.
    /// </summary>
    public class CurrencyCustomConfigurationManager : RecordBase2<CurrencyCustomConfiguration>
    {
        private int pageSize = 300;
        private int pageNumber = 1;
        private CurrencyCustomConfigurationManager() 
        {
            // On a missing or non-numeric setting, TryParse writes 0 into the field and replaces
            // the initial value, so pageSize is 300 and pageNumber is 1 only until this line runs.
            // The same holds for the next line.
            int.TryParse(ConfigManager.GetValue("CurrencyPageSize"), out pageSize);
            int.TryParse(ConfigManager.GetValue("CurrencyPageNumber"), out pageNumber);
            InitializeContext<BritevexContext>(null);
        }

        /// <summary>
        /// Each read of this property builds a new manager. That rereads both paging settings and
        /// initializes a new context.
        /// </summary>
        public static CurrencyCustomConfigurationManager CreateInstance { get { return new CurrencyCustomConfigurationManager(); } }

        public async Task<CreateCurrencyCustomConfigurationResult> CreateCurrencyCustomConfiguration(List<CurrencyCustomConfiguration> toCreate, Guid identityWorkID = default(Guid))
        {
            BeforeCreate(toCreate);
            await CreateAsync(toCreate, identityWorkID);
            return new CreateCurrencyCustomConfigurationResult();
        }

        public async Task<DeleteCurrencyCustomConfigurationResult> DeleteCurrencyCustomConfiguration(List<Guid> IdEntity, Guid identityWorkID = default(Guid))
        {
            await DeleteAsync(IdEntity, identityWorkID);
            return new DeleteCurrencyCustomConfigurationResult();
        }

        public async Task<List<CurrencyCustomConfiguration>> Find(System.Linq.Expressions.Expression<Func<CurrencyCustomConfiguration, bool>> expression, PagingParams paging, string[] objectsToInclude = null, Guid identityWorkID = default(Guid))
        {
            List <CurrencyCustomConfiguration> result = await repository.FindAsync(expression, objectsToInclude, paging.PageNumber, paging.PageSize, null, identityWorkID);
            FindRelatedData(result);
            return result;
        }

        public async Task<List<CurrencyCustomConfiguration>> FindByExpression(System.Linq.Expressions.Expression<Func<CurrencyCustomConfiguration, bool>> expression, string[] objectsToInclude = null, Guid identityWorkID = default(Guid))
        {
            // Passes 0 for both page number and page size, where Find passes the caller's paging.
            List<CurrencyCustomConfiguration> result = await repository.FindAsync(expression, objectsToInclude, 0, 0, null, identityWorkID);
            FindRelatedData(result);
            return result;
        }

        public override List<CurrencyCustomConfiguration> GetAll(PagingParams paging, string[] objectsToInclude = null, Guid identityWorkID = default(Guid))
        {
            var resultSet = base.GetAll(paging, objectsToInclude, identityWorkID);

            FindRelatedData(resultSet);

            return resultSet;
        }
        public async Task<GetAllCurrencyCustomResult> GetAllCustom(GetAllCurrencyCustomParams getAllCurrencyCustomParams)
        {
            GetAllCurrencyCustomResult result = new GetAllCurrencyCustomResult();            
            // Only the key object is checked for null. Empty company or instance GUIDs are
            // searched as given.
            ValidateCustomKeyParams(getAllCurrencyCustomParams.Params);
            // CompanyId is both part of the criteria and the identityWorkID for the repository
            // call. Sorting by Currency.Code depends on FindRelatedData having set Currency on
            // every entry.
            var currencyParams = getAllCurrencyCustomParams.Params;
            // Expression For the criteria
            System.Linq.Expressions.Expression<Func<CurrencyCustomConfiguration, bool>> criteria = x => x.company == currencyParams.CompanyId && x.InstanceID == currencyParams.InstanceID;

            // Finding the entities
            var resultSet = await FindByExpression(criteria, null, currencyParams.CompanyId);

            // Ordering by Currency Code
            resultSet = resultSet.OrderBy(x => x.Currency.Code).ToList();
            // Setting the result            
            result.CurrencyCustomConfiguration = resultSet;

            return result;

        }

        /// <summary>
        /// This method retrieves all the curret custom Confiuration for a currency
        /// A Custom Configuration is a version of a currency of the client, this means that it modifies the currency to share an specification of the currency AND of the application
        /// if not changes are marked on a currency, the default currency configuration sets the currency, hence modify
        /// a Instance Custom Configuration IS THE SAME as modifying a global configuration
        /// and this method can find them            
        /// </summary>
        /// <param name="getAllCurrencyCustomOrDefaultParams">Key of the company and instance whose configurations are searched</param>
        /// <returns></returns>
        public async Task<GetAllCurrencyCustomOrDefaultResult> GetAllCustomOrDefault(GetAllCurrencyCustomOrDefaultParams getAllCurrencyCustomOrDefaultParams)
        {
            GetAllCurrencyCustomOrDefaultResult result = new GetAllCurrencyCustomOrDefaultResult();
            result.CurrencyConfigurationOrDefault = new List<CurrencyConfigurationOrDefault>();

            CurrencyConfigurationClient configClient = new CurrencyConfigurationClient(String.Empty, ClientConfiguration.ClientAdapter.Internal);
            // Getting the default currency configurations
            var configurations = configClient.GetAll(new PagingParams() {PageSize = pageSize, PageNumber =  pageNumber});

            // Only the one page of defaults selected by pageSize and pageNumber is read.
            // Currencies on other pages get neither a custom nor a default row. When this page is
            // empty, the result list is empty and the key params are not validated.
            if(configurations.CurrencyConfiguration != null && configurations.CurrencyConfiguration.Count > 0)
            {                
                // Calling To get all the currency custom configuration
                // Only with the InstanceID and CompanyID
                GetAllCurrencyCustomParams getAllParams = new GetAllCurrencyCustomParams()
                {
                    Params = getAllCurrencyCustomOrDefaultParams.Params
                };

                // ToDictionary throws ArgumentException if two stored entries for this company and
                // instance share a CurrencyEntityID. The code therefore relies on at most one
                // custom entry per currency.
                var customConfigurations = await GetAllCustom(getAllParams);
                // Creating a dictionary to get the entry, this should bring them O(n) in Time
                Dictionary<Guid, CurrencyCustomConfiguration> customDictionary = customConfigurations.CurrencyCustomConfiguration.ToDictionary(x => x.CurrencyEntityID, x => x);

                // Checking is the custom is enabled, if so, appending them to the list
                foreach(var defConfig in configurations.CurrencyConfiguration)
                {      
                    // If the custo default is in the dictionary, means the custom was enabled
                    if(customDictionary.ContainsKey(defConfig.CurrencyEntityID) )
                    {
                        result.CurrencyConfigurationOrDefault.Add(new CurrencyConfigurationOrDefault()
                        {
                            Configuration = customDictionary[defConfig.CurrencyEntityID],
                            IsDefault = false
                        });
                    }
                    else
                    {
                        // Else, this is default configuration
                        result.CurrencyConfigurationOrDefault.Add(new CurrencyConfigurationOrDefault()
                        {
                            Configuration = CreateCustomCurrencyFromDefaultConfiguration(
                                getAllCurrencyCustomOrDefaultParams.Params.CompanyId, 
                                getAllCurrencyCustomOrDefaultParams.Params.InstanceID, 
                                defConfig
                            ),
                            IsDefault = true
                        });
                    }
                }
                // First the configurations are sorted by its Default enable, means, enabled configurations goes at the top of the list
                // then, the rest of the list is sorted ascendantly by its code
                result.CurrencyConfigurationOrDefault = result.CurrencyConfigurationOrDefault.OrderByDescending(x => !x.IsDefault).ThenBy(x=>x.Configuration.Currency.Code).ToList();
            }
            // Return OK
            return result;

        }        

        public override CurrencyCustomConfiguration GetById(Guid IdEntity, string[] objectsToInclude = null, Guid identityWorkID = default(Guid))
        {
            var result = base.GetById(IdEntity, objectsToInclude, identityWorkID);
            FindRelatedData(new List<CurrencyCustomConfiguration>() { result });

            return result;

        }

        /// <summary>
        /// This method retrieves the curret lista of currency configuration
        /// if the ones enabled, are already in the Database, they are sent
        /// if they are not in the database, the default configuration is send, but it is not saved to the database
        /// after all, is just a backup in case disablement
        /// <b>THE IsDefault flag indicates the following: IF TRUE, THE CONFIGURATION IS SET TO DEFAULT IN ITS CONFIGURATION, IF FALSE THE VALUE THE DEFAULT, ENABLED BY A USER</b>
        /// </summary>
        /// <param name="currencyCustomGetParams"></param>
        /// <returns></returns>
        public async Task<GetAllCurrencyCustomOrDefaultResult> Get(CurrencyCustomGetParams currencyCustomGetParams)
        {

            GetAllCurrencyCustomOrDefaultResult result = new GetAllCurrencyCustomOrDefaultResult();
            result.CurrencyConfigurationOrDefault = new List<CurrencyConfigurationOrDefault>();

            var middleResult = await repository.FindAsync(currencyCustomGetParams.ExpressionToFind, null, 0, 0, null, currencyCustomGetParams.CompanyId);
            FindRelatedData(middleResult);

            CurrencyConfigurationClient configClient = new CurrencyConfigurationClient(String.Empty, ClientConfiguration.ClientAdapter.Internal);
            var configurations = configClient.GetAll(new PagingParams() { PageSize = pageSize, PageNumber = pageNumber });

            // Entries matching ExpressionToFind are keyed by currency, so duplicate
            // CurrencyEntityID values throw here, as in GetAllCustomOrDefault.
            Dictionary<Guid, CurrencyCustomConfiguration> customDictionary = middleResult.ToDictionary(x => x.CurrencyEntityID, x => x);
            foreach (var defConfig in configurations.CurrencyConfiguration)
            {
                // If the custo default is in the dictionary, means the custom was enabled
                if (customDictionary.ContainsKey(defConfig.CurrencyEntityID))
                {
                    result.CurrencyConfigurationOrDefault.Add(new CurrencyConfigurationOrDefault()
                    {
                        Configuration = customDictionary[defConfig.CurrencyEntityID],
                        IsDefault = false
                    });
                }
                else
                {
                    // Else, this is default configuration
                    result.CurrencyConfigurationOrDefault.Add(new CurrencyConfigurationOrDefault()
                    {
                        Configuration = CreateCustomCurrencyFromDefaultConfiguration(
                                currencyCustomGetParams.CompanyId,
                                currencyCustomGetParams.InstanceID,
                                defConfig
                            ),
                        IsDefault = true
                    });
                }
            }
            // Custom rows come first, then defaults, each group in ascending currency code order.
            result.CurrencyConfigurationOrDefault = result.CurrencyConfigurationOrDefault.OrderByDescending(x => !x.IsDefault).ThenBy(x => x.Configuration.Currency.Code).ToList();
            return result;
        }

        /// <summary>
        /// Method to Find a CurrencyConfiguration By Its Primary key (InstanceId, CompanyId and ID)
        /// </summary>
        /// <param name="getCustomByPrimaryKeyParams"></param>
        /// <returns></returns>
        public async Task<GetCustomByPrimaryKeyResult> GetCustomByPrimaryKey(GetCustomByPrimaryKeyParams getCustomByPrimaryKeyParams)
        {
            GetCustomByPrimaryKeyResult result = new GetCustomByPrimaryKeyResult();

            ValidateCustomKeyParams(getCustomByPrimaryKeyParams.Params);
            var currencyParams = getCustomByPrimaryKeyParams.Params;

            // Expression For the criteria
            System.Linq.Expressions.Expression<Func<CurrencyCustomConfiguration, bool>> criteria = x => x.company == currencyParams.CompanyId && x.InstanceID == currencyParams.InstanceID && x.CurrencyEntityID == getCustomByPrimaryKeyParams.CurrencyId;

            // Finding the entities
            var resultSet = await FindByExpression(criteria, null, currencyParams.CompanyId);
            // Null when nothing matches. ServiceId is not part of the criteria, so entries
            // differing only in ServiceID are indistinguishable here and the first one found is
            // returned.
            result.CurrencyCustomConfiguration = resultSet.FirstOrDefault();

            return result;

        }

        public async Task<GetCustomByPrimaryKeyOrDefaultResult> GetCustomByPrimaryKeyOrDefault(GetCustomByPrimaryKeyOrDefaultParams getCustomByPrimaryKeyOrDefaultParams)
        {
            GetCustomByPrimaryKeyOrDefaultResult result = new GetCustomByPrimaryKeyOrDefaultResult();
            result.CurrencyConfigurationWithDefault = new CurrencyConfigurationOrDefault();

            GetCustomByPrimaryKeyParams getPrimaryParams = new GetCustomByPrimaryKeyParams()
            {
                Params = getCustomByPrimaryKeyOrDefaultParams.Params,
                CurrencyId = getCustomByPrimaryKeyOrDefaultParams.CurrencyId
            };

            var resultSet = await GetCustomByPrimaryKey(getPrimaryParams);

            // When neither a custom nor a default configuration exists, Configuration stays null
            // and IsDefault keeps its default of false. Enable checks Configuration for null for
            // this reason.
            if (resultSet.CurrencyCustomConfiguration == null)
            {
                CurrencyConfigurationClient configClient = new CurrencyConfigurationClient(String.Empty, ClientConfiguration.ClientAdapter.Internal);
                Guid ID = getCustomByPrimaryKeyOrDefaultParams.CurrencyId;
                var config = configClient.Get(x => x.CurrencyEntityID == ID);
                if(config != null && config.CurrencyConfiguration.Count > 0)
                {
                    // The built entry is not saved here. Its ID, user and CreationDate are new on
                    // every call.
                    result.CurrencyConfigurationWithDefault.Configuration = CreateCustomCurrencyFromDefaultConfiguration(
                                getPrimaryParams.Params.CompanyId, 
                                getPrimaryParams.Params.InstanceID, 
                                config.CurrencyConfiguration.FirstOrDefault()
                            );
                    result.CurrencyConfigurationWithDefault.IsDefault = true;
                }
            }
            else
            {
                result.CurrencyConfigurationWithDefault.Configuration = resultSet.CurrencyCustomConfiguration;
                result.CurrencyConfigurationWithDefault.IsDefault = false;
            }
            return result;

        }

        /// <summary>
        /// This method enables a currency custom settings
        /// if the value is false, the custom entry is removed and would be set to the default values from DB
        /// or if needed, would be updated, to enable a custom currency, should exist also, a default (to have a default configuration) and thats is checked
        /// On Desabling, the number also should be checked to exist. This validation is checked in the side the client
        /// the isDefault setting comes from the Repostiory logic once it reads the Repository and knowns if the configuration exists or not
        /// if the configuration does not exist, it creates a configuration, based on the DB Setting and that way, the list can be Created
        /// if the configuration exists, it is mapped in the GetAllDefault method
        /// </summary>
        /// <param name="enableParams"></param>
        /// <returns></returns>
        public async Task<EnableResult> Enable(EnableParams enableParams)
        {
            // Its to be enabled
            if (enableParams.Enable)
            {                
                // Validations if the currency exists
                if(!FindCurrency(enableParams.CurrencyId))
                {
                    // Not error because this value is posted from the client, and the client has access to the currencies, unless the configuration has changed 
                    // from the server side
                    ThrowException(nameof(CurrencyCustomKeyParams), CustomCurrencyConfigurationExceptionConstants.ERROR_CODE_CONFIGURATION_CURRENCY_ID_NOT_FOUND,
                        String.Format(CustomCurrencyConfigurationExceptionConstants.MSG_ERROR_CONFIGURATION_CURRENCY_ID_NOT_FOUND, nameof(CurrencyCustomKeyParams)));
                }

                // The currency existence check above runs before this lookup, so an unknown
                // currency is reported even when a stored entry would be found.
                GetCustomByPrimaryKeyOrDefaultParams paramsSearch = new GetCustomByPrimaryKeyOrDefaultParams()
                {
                    Params = enableParams.Params,
                    CurrencyId = enableParams.CurrencyId
                };
                // When no stored entry exists, the default is built with a fresh ID and persisted
                // through CreateAsync directly, so BeforeCreate's validator does not run for it.
                // When a custom entry already exists, or no default exists either, nothing is
                // written.
                var entry = await GetCustomByPrimaryKeyOrDefault(paramsSearch);
                // If the result was enabled or not
                // If its the custom, ignore, if should happen, then there is an error on the client
                if(entry.CurrencyConfigurationWithDefault.Configuration != null && entry.CurrencyConfigurationWithDefault.IsDefault)
                {
                    // If is the default, store in the database, in this case update, can have also an create, depending on the IsDefault                
                    await CreateAsync(new List<CurrencyCustomConfiguration>() { entry.CurrencyConfigurationWithDefault.Configuration}, enableParams.Params.CompanyId);
                }
            }
            else
            {
                GetCustomByPrimaryKeyParams paramsSearch = new GetCustomByPrimaryKeyParams()
                {
                    Params = enableParams.Params,
                    CurrencyId = enableParams.CurrencyId
                };
                // Disabling works by deleting the stored entry. Reads then fall back to the
                // default configuration. Disabling a currency that has no stored entry reaches the
                // error branch below.
                var entry = await GetCustomByPrimaryKey(paramsSearch);
                // If the entry wasn't found, ignore cause the value is from already in te database, else, delete it, this will set it back to the default
                if(entry.CurrencyCustomConfiguration != null)
                {
                    // Deletion is by the stored entry's own ID, not by the company, instance and
                    // currency key.
                    await DeleteCurrencyCustomConfiguration(new List<Guid>() { entry.CurrencyCustomConfiguration.ID }, enableParams.Params.CompanyId);
                }
                else
                {
                    ThrowException(nameof(CurrencyCustomKeyParams), CustomCurrencyConfigurationExceptionConstants.ERROR_CODE_CONFIGURATION_CUSTOM_KEY_NOT_FOUND,
                        String.Format(CustomCurrencyConfigurationExceptionConstants.MSG_ERROR_CONFIGURATION_CUSTOM_KEY_NOT_FOUND, nameof(CurrencyCustomKeyParams)));
                }

            }
            return new EnableResult();
        }

        public async Task<SetCurrencyCustomConfigurationsResult> Set(SetCurrencyCustomConfigurationParams setCurrencyCustomConfigurationParams)
        {
            // First of all, ensure the list to be valid
            if (setCurrencyCustomConfigurationParams.CurrencyCustomConfiguration == null ||
                setCurrencyCustomConfigurationParams.CurrencyCustomConfiguration.Count == 0)
            {
                // Empty List, not valid
                ManagerException.Throw<CurrencyCustomConfigurationException>(
                    MethodBase.GetCurrentMethod(),
                    CustomCurrencyConfigurationExceptionConstants.MSG_ERROR_CONFIGURATION_LIST_EMPTY,
                    CustomCurrencyConfigurationExceptionConstants.ERROR_CODE_CONFIGURATION_LIST_EMPTY);
            }
            List<CurrencyCustomConfiguration> toCreate = new List<CurrencyCustomConfiguration>();
            List<CurrencyCustomConfiguration> toUpdate = new List<CurrencyCustomConfiguration>();            
            
            // Runs the pre logic, all related to validations
            await BeforeSetAsync(setCurrencyCustomConfigurationParams);
            // Check the logic to update or create
            foreach(CurrencyCustomConfiguration customEntry in setCurrencyCustomConfigurationParams.CurrencyCustomConfiguration)
            {
                // If the Company is empty or the InstanceID is Empty, its to create, the value comes from the Enable Method
                if(customEntry.company == Guid.Empty || customEntry.InstanceID == Guid.Empty)
                {
                    // An entry with an empty company or instance is created without a lookup, so
                    // sending it twice creates two rows.
                    toCreate.Add(customEntry);
                    continue;
                }
                
                // Else, find it
                var currencyParams = new CurrencyCustomKeyParams()
                {
                    CompanyId = customEntry.company,
                    InstanceID = customEntry.InstanceID,
                    ServiceId = customEntry.ServiceID
                };

                // If not found, it means its to create,                
                var result = await GetCustomByPrimaryKey(new GetCustomByPrimaryKeyParams()
                {
                    Params = currencyParams,
                    CurrencyId = customEntry.CurrencyEntityID,                    
                });

                // Each remaining entry costs one repository lookup by company, instance and
                // currency.
                if (result.CurrencyCustomConfiguration == null)
                {
                    toCreate.Add(customEntry);
                    continue;
                }

                // Else, update
                customEntry.ID = result.CurrencyCustomConfiguration.ID;
                // This means, will have the previous creationDate
                customEntry.CreationDate = result.CurrencyCustomConfiguration.CreationDate;
                // Copying the stored ID makes the update target the existing row. Copying
                // CreationDate keeps the original creation time instead of the one sent by the
                // caller.
                toUpdate.Add(customEntry);
            }

            // Create -> Done
            if (toCreate.Count > 0)
            {
                // All precision checks in BeforeSetAsync have already run over the whole list, so
                // a bad entry stops the batch before any row is written. Creates run before
                // updates.
                await CreateCurrencyCustomConfiguration(toCreate, setCurrencyCustomConfigurationParams.IdentityWorkID);
            }

            // Update -> Done
            if (toUpdate.Count > 0)
            {
                await UpdateCurrencyCustomConfiguration(toUpdate, setCurrencyCustomConfigurationParams.IdentityWorkID);
            }
            // Result
            return new SetCurrencyCustomConfigurationsResult();
        }
        public async Task<UpdateCurrencyCustomConfigurationResult> UpdateCurrencyCustomConfiguration(List<CurrencyCustomConfiguration> toUpdate, Guid identityWorkID = default(Guid))
        {
            BeforeUpdate(toUpdate);
            await UpdateAsync(toUpdate, identityWorkID);

            return new UpdateCurrencyCustomConfigurationResult();
        }

        protected override string GetRepositoryName()
        {
            return "CurrencyCustomConfigurationRepository";
        }


        /// <summary>
        /// Method to get the Custom info from the default currency
        /// </summary>
        /// <param name="company"></param>
        /// <param name="instance"></param>
        /// <param name="defConfig"></param>
        /// <returns></returns>
        private CurrencyCustomConfiguration CreateCustomCurrencyFromDefaultConfiguration(Guid company, Guid instance, CurrencyConfiguration defConfig)
        {
            CurrencyCustomConfiguration result = new CurrencyCustomConfiguration();
            // A new ID on every call means two reads of the same default produce different IDs.
            // Nothing ties this object to a stored row until Enable or Set saves it.
            result.ID = Guid.NewGuid();
            result.company = company;
            // ServiceID is left empty for entries built from defaults, and GetCustomByPrimaryKey
            // does not filter on it.
            result.ServiceID = Guid.Empty;
            result.InstanceID = instance;
            result.user = Guid.NewGuid();
            result.CreationDate = DateTime.UtcNow;
            result.AmountDescription = defConfig.AmountDescription;
            result.Precision = defConfig.Precision;
            result.ExchangePrecision = defConfig.ExchangePrecision;
            result.PluralName = defConfig.PluralName;
            result.Symbol = defConfig.Symbol;
            result.SymbolPosition = defConfig.SymbolPosition;
            result.SingularName = defConfig.SingularName;
            result.CurrencyEntityID = defConfig.CurrencyEntityID;
            // Currency is the same object as in defConfig, not a copy.
            result.Currency = defConfig.Currency;
            return result;
        }

        /// <summary>
        /// This method builds and throws a Custom Exception thatn can be handled by the upper layers
        /// </summary>
        /// <param name="argument"></param>        
        /// <param name="errorCode"></param>
        /// <param name="errorMessage"></param>
        private void ThrowException<T>(T argument, int errorCode, String errorMessage)
        {
            // Throwing Exception
            var exception = new CurrencyCustomConfigurationException(
                errorCode,
                "",
                errorMessage
            );

            // The argument is serialized as JSON next to the exception. Callers here pass a nameof
            // string, so the payload is that name in quotes.
            ManagerException.Throw<CurrencyCustomConfigurationException>(exception, JsonSerializer.SerializeObject(argument));
        }
        /// <summary>
        /// This method validates a currency exists with a certanin ID
        /// </summary>
        /// <param name="currencyId"></param>
        /// <returns></returns>
        private bool FindCurrency(Guid currencyId)
        {
            CurrencyEntityClient client = new CurrencyEntityClient(String.Empty, ClientConfiguration.ClientAdapter.Internal);
            var resultSet = client.Get(x => x.ID == currencyId);
            // Existence only. Any entity with this ID counts, regardless of its own settings.
            return resultSet.CurrencyEntity.Any();
        }
        /// <summary>
        /// Only a null key throws. A key with empty GUIDs passes.
        /// </summary>
        private void ValidateCustomKeyParams(CurrencyCustomKeyParams parameters)
        {
            // If its null, notification of an error
            if (parameters == null)
            {
                ThrowException(nameof(CurrencyCustomKeyParams), CustomCurrencyConfigurationExceptionConstants.ERROR_CODE_CONFIGURATION_CUSTOM_KEY_NULL,
                            String.Format(CustomCurrencyConfigurationExceptionConstants.MSG_ERROR_CONFIGURATION_CUSTOM_KEY_NULL, nameof(CurrencyCustomKeyParams)));
            }
        }

        private List<CurrencyEntity> GetAllCurrencies()
        {
            CurrencyConfigurationClient configClient = new CurrencyConfigurationClient(String.Empty, ClientConfiguration.ClientAdapter.Internal);
            var configurations = configClient.GetAll(new PagingParams() { PageSize = pageSize, PageNumber = pageNumber });
            // The list only holds currencies from the configured page of default configurations.
            // The create and update validators receive exactly this list.
            return configurations.CurrencyConfiguration.Select(x => x.Currency).ToList();
        }

        private void FindRelatedData(List<CurrencyCustomConfiguration> entities)
        {
            if (entities == null || entities.Count == 0) return;

            CurrencyEntityClient client = new CurrencyEntityClient(String.Empty, ClientConfiguration.ClientAdapter.Internal);
            // One client call covers all IDs in the list, instead of one call per entity.
            IDictionary<Guid, CurrencyEntity> entityDictionary = FindRelatedData(entities.ConvertAll(x => x.CurrencyEntityID), client);
            foreach (CurrencyCustomConfiguration entity in entities)
            {
                CurrencyEntity relatedResult = null;
                entityDictionary.TryGetValue(entity.CurrencyEntityID, out relatedResult);

                // A currency not found by the client becomes an empty CurrencyEntity instead of
                // null. Callers that sort by Currency.Code can then read Code without a null
                // check, and such rows sort first because the default comparer orders null strings
                // first.
                entity.Currency = relatedResult == null ? new CurrencyEntity() : relatedResult;
            }
        }

        /// <summary>
        /// This method search for the relation between entities and a Britevex Nube Client
        /// </summary>
        /// <param name="entities">List of Guid's to search on the client</param>
        /// <param name="client">Client to search for the entry</param>
        /// <returns>A Dictiary with a GUID KEY and the Entity as value</returns>
        private IDictionary<Guid, CurrencyEntity> FindRelatedData(List<Guid> entities, CurrencyEntityClient client)
        {
            Dictionary<Guid, CurrencyEntity> result = new Dictionary<Guid, CurrencyEntity>();
            var IDs = entities;
            // IDs is captured by the expression passed to the client. Duplicate IDs in the list
            // are harmless for Contains.
            var foundRelation = client.Get(x => IDs.Contains(x.ID));
            {
                // A null entity list from the client yields an empty dictionary, so every caller's
                // lookup misses and gets an empty CurrencyEntity.
                if (foundRelation.CurrencyEntity != null)
                {
                    result = foundRelation.CurrencyEntity.ToDictionary(x => x.ID, x => x);
                }
            }
            return result;
        }

        /// <summary>
        /// This method is executed before anything happens in the create, its to validate the objects to be inserted
        /// </summary>
        /// <param name="toCreate">List of entries to be created</param>
        /// <exception cref="Guid.Empty">If the Currency Does not exist. would raise an inner exceptions with a list of Entries with Currrency not found</exception>
        private void BeforeCreate(List<CurrencyCustomConfiguration> toCreate)
        {            
            CurrencyCustomConfigurationCreateValidator validator = new CurrencyCustomConfigurationCreateValidator();
            CurrencyCustomConfigValidatorCreateParams validatorParams = new CurrencyCustomConfigValidatorCreateParams();
            validatorParams.CurrencyConfigurations = toCreate;            
            // The currency list is fetched again on every create call, before the validator runs.
            validatorParams.ActualCurrencies = GetAllCurrencies();
            validator.Validate(validatorParams);
        }

        /// <summary>
        /// This method is executed before anything happens in the update, its to validate the objects to be inserted
        /// </summary>
        /// <param name="toUpdate">List of entries to be updated</param>
        /// <exception cref="Guid.Empty">If the Currency Does not exist. would raise an inner exceptions with a list of Entries with Currrency not found</exception>
        private void BeforeUpdate(List<CurrencyCustomConfiguration> toUpdate)
        {
            CurrencyCustomConfigurationUpdateValidator validator = new CurrencyCustomConfigurationUpdateValidator();
            CurrencyCustomConfigValidatorUpdateParams validatorParams = new CurrencyCustomConfigValidatorUpdateParams();
            validatorParams.CurrencyConfigurations = toUpdate;
            // The currency list is fetched again on every update call, before the validator runs.
            validatorParams.ActualCurrencies = GetAllCurrencies();
            validator.Validate(validatorParams);

        }

        /// <summary>
        /// Execute the validations in order to set a entry, includes:
        /// - The Precission value for the Exchange and pesos, should be #d.dd 
        ///     - d is digit
        ///     - the amount of d's depends on the precision
        /// - The value of Base Currency is Fix the value is 2
        /// </summary>
        /// <param name="setCurrencyCustomConfigurationParams"></param>
        /// <returns></returns>
        private async Task BeforeSetAsync(SetCurrencyCustomConfigurationParams setCurrencyCustomConfigurationParams)
        {
            // Getting the Base currency value
            Guid baseCurrency = await GetCurrencyBaseAsync(setCurrencyCustomConfigurationParams.IdentityWorkID, ((IInstanceIDParams)setCurrencyCustomConfigurationParams).InstanceID);

            // Foreach entry, check the value to be
            foreach(CurrencyCustomConfiguration item in setCurrencyCustomConfigurationParams.CurrencyCustomConfiguration)
            {
                // Validating the Precission
                // If is the base
                if (baseCurrency == item.CurrencyEntityID)
                {
                    // Two precissions rule, for the currency with the base id
                    if (item.Precision != 2)
                    {
                        // The base currency must have exactly 2 decimals. If no base currency is
                        // configured, GetCurrencyBaseAsync returns Guid.Empty, and every item
                        // falls to the 2 to 6 rule below unless its CurrencyEntityID is itself
                        // empty.
                        ManagerException.Throw<CurrencyCustomConfigurationException>(
                        MethodBase.GetCurrentMethod(),
                        CustomCurrencyConfigurationExceptionConstants.MSG_ERROR_CONFIGURATION_PRECISION_BASECURRENCY,
                        CustomCurrencyConfigurationExceptionConstants.ERROR_CODE_CONFIGURATION_PRECISION_BASECURRENCY);
                    }
                    
                }
                else // If not, it should be 2 to 6
                {                  
                    // Both bounds are inclusive: 2 and 6 pass, 1 and 7 are rejected.
                    // ExchangePrecision follows the same range for every currency, including the
                    // base one.
                    if (item.Precision > 6 || item.Precision < 2)
                    {
                        ManagerException.Throw<CurrencyCustomConfigurationException>(
                        MethodBase.GetCurrentMethod(),
                        CustomCurrencyConfigurationExceptionConstants.MSG_ERROR_CONFIGURATION_PRECISION_CURRENCY,
                        CustomCurrencyConfigurationExceptionConstants.ERROR_CODE_CONFIGURATION_PRECISION_CURRENCY);
                    }
                }
                // Two precissions rule, for the Exchange, should be between 2 to 6
                if (item.ExchangePrecision > 6 || item.ExchangePrecision < 2)
                {
                    ManagerException.Throw<CurrencyCustomConfigurationException>(
                    MethodBase.GetCurrentMethod(),
                    CustomCurrencyConfigurationExceptionConstants.MSG_ERROR_CONFIGURATION_PRECISION_EXCHANGE_CURRENCY,
                    CustomCurrencyConfigurationExceptionConstants.ERROR_CODE_CONFIGURATION_PRECISION_EXCHANGE_CURRENCY);
                }

            }
        }

        /// <summary>
        /// This method retrieves the BaseCurrencyValue from the Database
        /// </summary>
        /// <returns></returns>
        private async Task<Guid> GetCurrencyBaseAsync(Guid company, Guid instanceID)
        {
            // Stays Guid.Empty when the config call returns nothing or the stored value is not a
            // Guid, because Guid.TryParse also writes Guid.Empty on failure.
            Guid idcurrency = Guid.Empty;
            // Ask of the ID Currency
            GetListConfigParams getConfigParams = new GetListConfigParams();
            // Making the call to the configuration
            getConfigParams.Company = company;
            getConfigParams.InstanceID = instanceID;
            // Filtering the result by Currency.Base
            getConfigParams.FilterKeys = new List<string>() { "Currency.Base" };
            GetListConfigResult result = await CompanyConfigManager.CreateInstance.GetListConfig(getConfigParams);
            if (result != null && result.lstConfig.Count > 0)
            {
                // Only the first "Currency.Base" entry is used when several are returned.
                Guid.TryParse(result.lstConfig.FirstOrDefault().Value, out idcurrency);
            }
            return idcurrency;
        }
    }
}
