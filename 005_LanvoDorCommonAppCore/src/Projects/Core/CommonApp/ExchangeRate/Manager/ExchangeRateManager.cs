/*
 * Manages exchange-rate records through RecordBase2, adding validation before writes, translation
 * of storage errors into ExchangeRateException, and queries by currency pair, instance and date.
 * Create and Update run their private Before step, then the base write; a LocalStorageException is
 * checked for known duplicate-key messages before being rethrown. GetExchangeRateCurrenciesDate
 * and GetExchangeHistory build expressions on base currency, currency, instance and date, fetch
 * all matches in one page, and project rows into SimpleExchangeRate. Delete validates the ID list
 * before the base delete.
 */
using LanvoDor.Common.Base.Schema.Parameters.Base;
using LanvoDor.Common.ManageException;
using LanvoDor.Common.Library.Public;
using LanvoDor.Common.Proxy;
using LanvoDor.LocalStorage.Common;
using LanvoDor.LocalStorage.ManageException;
using QuabeTix.CommonApp.Schema;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq.Expressions;
using LanvoDor.LocalStorage;
using QuabeTix.CommonApp.Validator;
using LanvoDor.Common.Base.Schema;
using System.Linq;
using Serialize.Linq.Nodes;

namespace LanvoDor.CommonApp.Core
{
    public class ExchangeRateManager : RecordBase2<ExchangeRate>
    {
        private const string IDNULLOREMPTY = "MustNotBeNullOrEmpty";

        /// <summary>
        /// Not cached: each read calls the private constructor again, which initialises a new
        /// context of type BritevexContext.
        /// </summary>
        public static ExchangeRateManager Instance
        {
            get
            {
                return new ExchangeRateManager();
            }
        }

        private ExchangeRateManager()
        {
            InitializeContext<LanvoDor.Storage.CommonApp.Provider.BritevexContext>(null);
        }

        /// <summary>
        /// Realiza el create del catalogo Exchange
        /// </summary>
        /// <param name="parameters">Lista de catalogos Exchange</param>
        /// <returns></returns>
        public CreateExchangeRateResult Create(CreateExchangeRateParams parameters)
        {
            // Validation runs outside the try, so its failures never pass through
            // ProcessLocalStorageException.
            this.BeforeCreate(parameters);

            try
            {
                base.Create(parameters.ExchangeRate, parameters.IdentityWorkID);
            }
            catch (LocalStorageException ex)
            {
                // Known duplicate-key messages are turned into an ExchangeRateException here; for
                // any other message this call raises nothing and the throw below rethrows the
                // original LocalStorageException.
                this.ProcessLocalStorageException(ex, parameters.ExchangeRate);
                throw;
            }

            return new CreateExchangeRateResult();
        }

        /// <summary>
        /// Realiza el update del catalogo Exchange
        /// </summary>
        /// <param name="parameters">Lista de catalogos Exchange</param>
        /// <returns></returns>
        public UpdateExchangeRateResult Update(UpdateExchangeRateParams parameters)
        {
            // Unlike Create, the update path does not cut the Date to year, month and day, so any
            // time part is validated and stored as sent.
            this.BeforeUpdate(parameters);

            try
            {
                base.Update(parameters.ExchangeRate, parameters.IdentityWorkID);
            }
            catch (LocalStorageException ex)
            {
                this.ProcessLocalStorageException(ex, parameters.ExchangeRate);
                throw;
            }

            return new UpdateExchangeRateResult();
        }

        /// <summary>
        /// Realiza el get por expresión del catalogo Exchange 
        /// </summary>
        /// <returns></returns>
        public GetExchangeRateResult Get(GetExchangeRateParams parameters)
        {
            //Para la consulta normal no hacece ningun filtro conceptual.
            List<ExchangeRate> listDataBase = base.Find(parameters.Expression, null, null, null, parameters.IdentityWorkID);

            // The list comes from the caller's expression alone, with null paging and includes; no
            // date or instance condition is added.
            return new GetExchangeRateResult
            {
                ExchangeRate = listDataBase
            };
        }
        
        /// <summary>
        /// Realiza el get del historico de tipo de cambio entre las dos divisas
        /// </summary>
        /// <param name="parameters">Parametros de busqueda</param>
        /// <returns>La lista de tipos de cambio</returns>
        public GetExchangeRateCurrenciesDateResult GetExchangeRateCurrenciesDate(GetExchangeRateCurrenciesDateParams parameters)
        {
            var result = new GetExchangeRateCurrenciesDateResult();

            // All four conditions must hold, with Date compared for equality against the converted
            // parameter date, so the result holds every rate Type for that one pair, instance and
            // date.
            Expression<Func<ExchangeRate, bool>> expression = e =>
                e.BaseCurrencyEntityID == parameters.BaseCurrencyEntityID
                && e.CurrencyEntityID == parameters.CurrencyEntityID
                && e.Date == parameters.Date.ToChingonDate()
                && e.InstanceID == parameters.InstanceID;

            var activeTypes = this.Find(expression, GetDefaultPaging(), null, identityWorkID: parameters.IdentityWorkID);

            // Only ID, Rate and Type are copied; unlike the history projections below, Date is
            // left out.
            var activeSimpleTypes = activeTypes.Select(dbRate => new SimpleExchangeRate
            {
                ID = dbRate.ID,
                Rate = dbRate.Rate,
                Type = dbRate.Type
            }).ToList();

            result.Rates = activeSimpleTypes;

            return result;
        }

        public GetExchangeHistoryResult GetExchangeHistory(GetExchangeHistoryParams parameters) 
        {
            var result = new GetExchangeHistoryResult();

            // Sort works in place, so the caller's Years list is reordered; afterwards the first
            // and last elements are the lowest and highest years, e.g. [2021, 2019] becomes [2019,
            // 2021].
            parameters.Years.Sort();
            var firstYear = parameters.Years.FirstOrDefault();
            var lastYear = parameters.Years.LastOrDefault();

            // The range runs from midnight on 1 January of the first year to 23:59:59.999 on 31
            // December of the last. An empty Years list gives year 0, which the DateTime
            // constructor rejects with ArgumentOutOfRangeException.
            DateTime firstDate = new DateTime(firstYear, 1, 1, 0, 0, 0);
            DateTime lastDate = new DateTime((lastYear), 12, 31, 23, 59, 59, 999);

            Expression<Func<ExchangeRate, bool>> expression = e =>
                e.BaseCurrencyEntityID == parameters.BaseCurrencyEntityID
                && e.CurrencyEntityID == parameters.CurrencyEntityID
                && e.InstanceID == parameters.InstanceID
                && e.Date >= firstDate.ToChingonDate()
                && e.Date <= lastDate.ToChingonDate();
                

            // One query covers the whole range, so years lying between requested ones are fetched
            // too: Years [2019, 2021] also loads 2020 rows, but the loop below builds entries only
            // for 2019 and 2021.
            var ExchangeRecords = this.Find(expression, GetDefaultPaging(), null, identityWorkID: parameters.IdentityWorkID);

            // Type 2 rows feed BankingHistory and Type 1 rows feed AccountingHistory; rows of any
            // other Type are fetched but end up in neither list.
            var bankingRecords = ExchangeRecords.Where(x => x.Type is 2).ToList(); // siempre debe tener filtro por banking
            var accountingRecords = ExchangeRecords.Where(x => x.Type is 1).ToList(); // siempre debe tener filtro por accounting

            List<ExchangeHistory> accountingHistory = new List<ExchangeHistory>();
            List<ExchangeHistory> bakingHistory = new List<ExchangeHistory>();

            // Each requested year gets one entry in both lists, in sorted order, even when it has
            // no rates (its Rates list is then empty); a year listed twice appears twice.
            foreach (var year in parameters.Years)
            {
                var banking = new ExchangeHistory
                {
                    Year = year
                };
                // Rates keep the order Find returned them in and, unlike
                // GetExchangeRateCurrenciesDate, carry the Date.
                banking.Rates = bankingRecords.Where(dbRate => dbRate.Date.Year == year).Select(dbRate => new SimpleExchangeRate
                {
                    ID = dbRate.ID,
                    Rate = dbRate.Rate,
                    Type = dbRate.Type,
                    Date = dbRate.Date
                }).ToList();

                var acounting = new ExchangeHistory
                {
                    Year = year
                };

                acounting.Rates = accountingRecords.Where(dbRate => dbRate.Date.Year == year).Select(dbRate => new SimpleExchangeRate
                {
                    ID = dbRate.ID,
                    Rate = dbRate.Rate,
                    Type = dbRate.Type,
                    Date = dbRate.Date
                }).ToList();

                accountingHistory.Add(acounting);
                bakingHistory.Add(banking);
            }

            result.AccountingHistory = accountingHistory;
            result.BankingHistory = bakingHistory;
            return result;
        }
        /// <summary>
        /// Elimina el catalogo Exchange por Id.
        /// </summary>
        /// <param name="parameters">Lista de catalogos Exchange a eliminar</param>
        public DeleteExchangeRateResult Delete(DeleteExchangeRateParams parameters)
        {
            //Valida entrada de datos
            this.BeforeDelete(parameters);

            // The ids reach the base delete only after ValidateArgumentList has accepted them.
            base.Delete(parameters.ExchangeRateIds, parameters.IdentityWorkID);

            return new DeleteExchangeRateResult();
        }

        #region Métodos redefinidos para eventos

        /// <summary>
        /// These four overrides, like GetById and GetAll below, only call the base implementation,
        /// so their behaviour is that of RecordBase2.
        /// </summary>
        protected override void BeforeCreateUpdate(List<ExchangeRate> objectsToCreate)
        {
            base.BeforeCreateUpdate(objectsToCreate);
        }

        protected override void AfterCreateUpdateRecord(List<ExchangeRate> objectToCreate)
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
        #endregion

        public override ExchangeRate GetById(Guid IdEntity, string[] objectsToInclude = null, Guid identityWorkID = new Guid())
        {
            return base.GetById(IdEntity, objectsToInclude, identityWorkID);
        }

        public override List<ExchangeRate> GetAll(PagingParams paging, string[] objectsToInclude = null, Guid identityWorkID = new Guid())
        {
            return base.GetAll(paging, objectsToInclude, identityWorkID);
        }

        /// <summary>
        /// Realiza el get del catalogo ExchangeRate por una expresion
        /// </summary>
        /// <param name="expression">Expresión lanmda para filtrar</param>
        /// <param name="objectsToInclude"></param>
        /// <param name="identityWorkID"></param>
        /// <returns></returns>
        public List<ExchangeRate> FindByExpression(Expression<Func<ExchangeRate, bool>> expression, string[] objectsToInclude = null, Guid identityWorkID = new Guid())
        {
            // Goes to the repository directly rather than through base.Find, passing 0 and 0 for
            // its two numeric arguments and null before identityWorkID.
            return repository.Find(expression, objectsToInclude, 0, 0, null, identityWorkID);
        }

        protected override string GetRepositoryName()
        {
            return "ExchangeRateRepository";
        }

        /// <summary>
        /// Verifica el formato de los elementos a crear
        /// </summary>
        /// <param name="objectsToCreate">Lista de Objetos a registrar</param>
        private void BeforeCreate(CreateExchangeRateParams objectsToCreate)
        {
            // Cambiamos la fecha a formato corto, la reference de las actualizaciones por ahora se guarda con la hora, y la pantalla genera un valor
            // diferente a lo que se envia aqui, no deberia actualizarse si ya existe en lugar del rate.
            objectsToCreate.ExchangeRate.ForEach(x => x.Date = new DateTime(x.Date.Year, x.Date.Month, x.Date.Day));

            // The validator sees the dates already cut to year, month and day, so validation and
            // the stored row use the same date.
            var validateParams = new ValidateExchangeRateParams(objectsToCreate.ExchangeRate);


            var validator = new ExchangeRateCreateValidator();
            validator.Validate(validateParams);
        }

        private void BeforeUpdate(UpdateExchangeRateParams objectsToCreate)
        {
            var validateParams = new ValidateExchangeRateParams(objectsToCreate.ExchangeRate);
           
            // Update uses its own validator class on the same ValidateExchangeRateParams wrapper
            // that Create builds.
            var validator = new ExchangeRateUpdateValidator();
            validator.Validate(validateParams);
        }

        protected void BeforeDelete(DeleteExchangeRateParams parameters)
        {
            ValidateArgumentList(parameters.ExchangeRateIds);
        }

        public void ValidateArgumentList(List<Guid> listToValidate)
        {
            // Rejects a null list, an empty list, or a list holding Guid.Empty in any position;
            // e.g. a list with one valid id and one Guid.Empty fails.
            if (listToValidate == null || listToValidate.Count == 0 || listToValidate.Any(x=>x == Guid.Empty))
            {
                this.BuildException<ExchangeRateException, List<Guid>>(
                    ExchangeRateExceptionConstants.CODE_ERROR_EXCHANGE_RATE_DELETE_NULL_LIST_EMTOY_EMPTY_ELEMENT,
                     ExchangeRateExceptionConstants.MSG_ERROR_EXCHANGE_RATE_DELETE_NULL_LIST_EMTOY_EMPTY_ELEMENT,
                     listToValidate);
            }
        }

        #region ErrorMercator
        /// <summary>
        /// Lanza la excepción
        /// </summary>
        /// <param name="ex">Excepción recibida del almacenamiento</param>
        /// <param name="parameters">Tipos de cambio enviados en la petición</param>
        private void ProcessLocalStorageException(LocalStorageException ex, List<ExchangeRate> parameters)
        {
            // Matching is by text in the inner exception's message: the named index is checked
            // before the PRIMARY KEY text, and a null InnerException skips both checks.
            if (ex.InnerException != null && ex.InnerException.Message.Contains("IX_BaseCurre_Currency_Date_Type"))
            {
                //Error en creacion de ExchangeRate cuando se repite la llave conceptual
                this.BuildException<ExchangeRateException, List<ExchangeRate>>(
                    ExchangeRateExceptionConstants.CODE_ERROR_EXCHANGE_RATE_DUPLICATE_CONCEPTUAL_KEY,
                    ExchangeRateExceptionConstants.MSG_ERROR_EXCHANGE_RATE_DUPLICATE_CONCEPTUAL_KEY,
                    parameters);
            }
            else if (ex.InnerException != null && ex.InnerException.Message.Contains("PRIMARY KEY")) 
            {
               //Error en creacion de ExchangeRate cuando se repite un mismo ID
                this.BuildException<ExchangeRateException, List<ExchangeRate>>(
                    ExchangeRateExceptionConstants.CODE_ERROR_EXCHANGE_RATE_DUPLICATE_ID,
                    ExchangeRateExceptionConstants.MSG_ERROR_EXCHANGE_RATE_DUPLICATE_ID,
                    parameters);
            }
        }

        /// <summary>
        /// Realiza la creación de errores y la despacha a traves de una inserción en el contexto
        /// </summary>
        /// <param name="errorCode"></param>
        /// <param name="message"></param>
        /// <param name="data"></param>
        private void BuildException<TException, T>(int errorCode, string message, T data) where TException : BaseException, IBaseException, new()
        {
            // Error code and message go into a new ExchangeRateException with an empty code and no
            // inner exception; the data is serialised to JSON and passed with it to
            // ManagerException.Throw.
            BaseException exception = new ExchangeRateException(
                                                                 errorCode: errorCode,
                                                                 code: string.Empty,
                                                                 message: message,
                                                                 innerException: null
                                                             );
            ManagerException.Throw<TException>(exception as ExchangeRateException, JsonSerializer.SerializeObject<T>(data));
        }

        #endregion

        /// <summary>
        /// Page 1 with int.MaxValue as the page size lets a single page hold every matching row,
        /// which both date queries rely on to return complete results.
        /// </summary>
        private PagingParams GetDefaultPaging()
        {
            var paging = new PagingParams();
            paging.PageNumber = 1;
            paging.PageSize = int.MaxValue;
            return paging;
        }
    }
}
