/*
 * Stores, validates, queries and deletes customer records, each scoped by an instance ID and a
 * company (IdentityWorkID), on top of a generic record base. Most write paths run a Before* check
 * first: it loads the instance's stored customers and runs a validator, checks instance IDs or
 * checks that the records exist. ValidateParams then fills defaults and may create an address, and
 * the base Create/Update/Delete stores the batch. Storage errors whose text reports a primary or
 * unique key violation become a duplicate-customer error with code 2814. The import variants
 * collect errors into a result list instead of throwing. Most reads filter by instance through
 * LINQ expressions, while GetCustomerEntityData calls a stored procedure and maps codes to names
 * through the four catalog clients.
 */
using LanvoDor.CommonApp.Validator;
using LanvoDor.Common.Base.Schema.Parameters.Base;
using LanvoDor.Common.Library.Public.ExpressionLambda;
using LanvoDor.Common.ManageException;
using LanvoDor.LocalStorage;
using LanvoDor.LocalStorage.Common;
using LanvoDor.LocalStorage.ManageException;
using LanvoDor.Storage.CommonApp.Provider;
using QuabeTix.CommonApp.Constants;
using QuabeTix.CommonApp.Schema;
using QuabeTix.CommonApp.Schema.Exceptions;
using QuabeTix.CommonApp.Validator;
using QuabeTix.CommonEntities.Client;
using QuabeTix.CommonEntities.Schema;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Threading.Tasks;


namespace LanvoDor.CommonApp.Core
{

    /// <summary>
    /// Clase manejadora de los registros de Cliente
    /// </summary>
    public class CustomerEntityManager : RecordBase2<CustomerEntity>
    {
        /// <summary>
        /// Passed as statusId to the status-filtered CustomerWithRelatedInvoices in
        /// ValidateHasChangeRFC, so only invoices with this status count when deciding whether a
        /// customer may be edited.
        /// </summary>
        const int InvoiceStampedStatus = 3;
        /// <summary>
        /// Collaborators set by the constructors: the address manager stores default addresses from
        /// ValidateParams, the four catalog clients feed the code-to-name lookups in
        /// GetCustomersFromSP, and the account segment manager is used by AfterCreate.
        /// </summary>
        private IAddressBaseManager _addressManager;
        private ICurrencyClient _currencyClient;
        private IInvoicePurposeClient _invoicePurposeClient;
        private IPaymentFormClient _paymentFormClient;
        private IPaymentMethodClient _paymentMethodClient;
        private ICommonAppAccountSegmentManager _accountSegmentManager;

        /// <summary>
        /// Obtiene una nueva instancia de la clase CustomerEntityManager
        /// </summary>
        public static CustomerEntityManager Instance
        {
            // Every read of this property builds a new manager with the default collaborators, so
            // callers never share one manager's fields.
            get
            {
                return new CustomerEntityManager();
            }
        }

        private CustomerEntityManager()
        {
            // Initializes the context with null and then wires the default address and segment
            // managers. It builds the four catalog clients with an empty service URL and the Local
            // adapter.
            InitializeContext<BritevexContext>(null);
            _addressManager = AddressBaseManager.Instance;
            _accountSegmentManager = CommonAppAccountSegmentManager.Instance;
            var urlService = string.Empty;
            _currencyClient = new CurrencyClient(urlService, ClientConfiguration.ClientAdapter.Local);
            _invoicePurposeClient = new InvoicePurposeClient(urlService, ClientConfiguration.ClientAdapter.Local);
            _paymentMethodClient = new PaymentMethodClient(urlService, ClientConfiguration.ClientAdapter.Local);
            _paymentFormClient = new PaymentFormClient(urlService, ClientConfiguration.ClientAdapter.Local);
        }

        /// <summary>
        /// Constructor para pruebas
        /// </summary>
        /// <param name="repository"></param>
        /// <param name="context"></param>
        /// <param name="currencyClient"></param>
        /// <param name="invoicePurposeClient"></param>
        /// <param name="paymentMethodClient"></param>
        /// <param name="addressBaseManager"></param>
        /// <param name="commonAppAccountSegmentManager"></param>
        public CustomerEntityManager(IRepository3<CustomerEntity> repository, BritevexContext context, ICurrencyClient currencyClient, IInvoicePurposeClient invoicePurposeClient, IPaymentMethodClient paymentMethodClient, IAddressBaseManager addressBaseManager, ICommonAppAccountSegmentManager commonAppAccountSegmentManager)
        {
            // Lets callers inject the repository, the context and the collaborators in place of
            // the defaults. The repository field is assigned directly, after InitializeContext has
            // run.
            InitializeContext(context);
            this.repository = repository;
            _addressManager = addressBaseManager;
            _currencyClient = currencyClient;
            _invoicePurposeClient = invoicePurposeClient;
            _paymentMethodClient = paymentMethodClient;
            _accountSegmentManager = commonAppAccountSegmentManager;
        }

        /// <summary>
        /// Codes that ValidateHasChangeRFC treats specially. A same-code update to either of them
        /// skips the stamped-invoice check. A stored record holding either of them may change its
        /// Code, subject only to a duplicate Code-and-Name check.
        /// </summary>
        public static string RFC_FOREIGN = "XEXX010101000";
        public static string RFC_NATIONAL = "XAXX010101000";

        /// <summary>
        /// Main create path. It passes false to BeforeCreate, so each Number keeps its incoming
        /// value. Each item then gets the name check, the defaults, the bank-account link and an
        /// upper-cased Code before the batch is stored, and AfterCreate registers account segments.
        /// </summary>
        public CreateUpdateCustomerEntityResult Create(CreateUpdateCustomerEntityParams createUpdateCustomerEntityParams)
        {
            var assignedCode = false;
            // BeforeCreate runs outside the try, so its validation and instance-ID errors reach
            // the caller as raised, not wrapped as code 2816.
            BeforeCreate(createUpdateCustomerEntityParams, assignedCode);
            try
            {

                foreach (var item in createUpdateCustomerEntityParams.CustomerEntities)
                {
                    ValidateName(item);
                    ValidateParams(item);
                    if (item.ThirdPartyBankAccount != null)
                    {
                        // Links the bank account to the customer in both directions. This path
                        // generates no ID, so the account gets whatever ID the item already
                        // carries.
                        item.ThirdPartyBankAccount.CustomerID = item.ID;
                        item.ThirdPartyBankAccountID = item.ThirdPartyBankAccount.ID;
                    }
                   
                    // Upper-casing comes after ValidateName. That check lets Code be blank when
                    // Name is set, so a null Code throws NullReferenceException here, and the
                    // catch below turns it into code 2816.
                    item.Code = item.Code.ToUpper();
                }

                // The whole batch is stored in one call. AfterCreate runs only when that call
                // returns, so segments are created only for customers that were stored.
                Create(createUpdateCustomerEntityParams.CustomerEntities, createUpdateCustomerEntityParams.IdentityWorkID);
                AfterCreate(createUpdateCustomerEntityParams.CustomerEntities, createUpdateCustomerEntityParams.IdentityWorkID, createUpdateCustomerEntityParams.InstanceID);
            }
            catch (LocalStorageException e)
            {
                // Detects duplicates by searching the exception's full ToString text, including
                // inner exceptions, for the SQL Server constraint messages. A match is reported as
                // code 2814. An exception raised inside this catch is not caught by the sibling
                // catch (Exception) below.
                if (e.ToString().Contains("Violation of PRIMARY KEY constraint")) ManagerException.Throw<CustomerException>(MethodBase.GetCurrentMethod(), "Ya existe un cliente con este RFC y/o Nombre.", 2814, null, false);
                if (e.ToString().Contains("Violation of UNIQUE KEY constraint")) ManagerException.Throw<CustomerException>(MethodBase.GetCurrentMethod(), "Ya existe un cliente con este RFC y/o Nombre.", 2814, null, false);

                // Any storage error that is not a key violation is wrapped as code 2816, with the
                // original kept as the inner exception.
                throw new CustomerException(2816.ToString(), "Ocurrió un error al crear el cliente.", e);
            }
            catch (Exception e)
            {
                // Every other failure becomes code 2816 with the original as inner exception:
                // ValidateName, ValidateParams and address creation, AfterCreate, null references.
                // The specific codes 2825 and 2826 therefore reach callers only as inner
                // exceptions.
                throw new CustomerException(2816.ToString(), "Ocurrió un error al crear el cliente.", e);
            }
            return new CreateUpdateCustomerEntityResult();
        }

        /// <summary>
        /// Unlike Create, this path skips ValidateName and does not upper-case Code or set
        /// ThirdPartyBankAccountID. It gives a fresh ID to a customer whose ID is Guid.Empty, but
        /// only when that customer has a bank account.
        /// </summary>
        public CreateUpdateCustomerEntityResult CreateWithThirdPartyBankAccount(CreateUpdateCustomerEntityParams createUpdateCustomerEntityParams)
        {
            BeforeCreate(createUpdateCustomerEntityParams, false);
            try
            {
                foreach (var item in createUpdateCustomerEntityParams.CustomerEntities)
                {
                    ValidateParams(item);
                    if (item.ThirdPartyBankAccount != null)
                    {
                        // The ID is generated before linking. Otherwise the account's CustomerID
                        // would be Guid.Empty and would not point at the stored customer.
                        if (Guid.Empty == item.ID)
                        {
                            item.ID = Guid.NewGuid();
                        }
                        item.ThirdPartyBankAccount.CustomerID = item.ID;
                    }
                }

                Create(createUpdateCustomerEntityParams.CustomerEntities, createUpdateCustomerEntityParams.IdentityWorkID);
                AfterCreate(createUpdateCustomerEntityParams.CustomerEntities, createUpdateCustomerEntityParams.IdentityWorkID, createUpdateCustomerEntityParams.InstanceID);

            }
            catch (LocalStorageException e)
            {
                if (e.ToString().Contains("Violation of PRIMARY KEY constraint")) ManagerException.Throw<CustomerException>(MethodBase.GetCurrentMethod(), "Ya existe un cliente con este RFC y/o Nombre.", 2814, null, false);
                if (e.ToString().Contains("Violation of UNIQUE KEY constraint")) ManagerException.Throw<CustomerException>(MethodBase.GetCurrentMethod(), "Ya existe un cliente con este RFC y/o Nombre.", 2814, null, false);

                throw new CustomerException(2816.ToString(), "Ocurrió un error al crear el cliente.", e);
            }
            catch (Exception e)
            {
                throw new CustomerException(2816.ToString(), "Ocurrió un error al crear el cliente.", e);
            }
            return new CreateUpdateCustomerEntityResult();
        }

        /// <summary>
        /// Adds ValidateName to the steps of CreateWithThirdPartyBankAccount. It does not call
        /// AfterCreate, so customers created here get no account segments.
        /// </summary>
        public CreateUpdateCustomerEntityResult CreateFromImport(CreateUpdateCustomerEntityParams createUpdateCustomerEntityParams)
        {
            BeforeCreate(createUpdateCustomerEntityParams, false);
            try
            {
                foreach (var item in createUpdateCustomerEntityParams.CustomerEntities)
                {
                    ValidateName(item);
                    ValidateParams(item);
                    if (item.ThirdPartyBankAccount != null)
                    {
                        if (Guid.Empty == item.ID)
                        {
                            item.ID = Guid.NewGuid();
                        }
                        item.ThirdPartyBankAccount.CustomerID = item.ID;
                    }
                }

                Create(createUpdateCustomerEntityParams.CustomerEntities, createUpdateCustomerEntityParams.IdentityWorkID);
            }
            catch (LocalStorageException e)
            {
                if (e.ToString().Contains("Violation of PRIMARY KEY constraint")) ManagerException.Throw<CustomerException>(MethodBase.GetCurrentMethod(), "Ya existe un cliente con este RFC y/o Nombre.", 2814, null, false);
                if (e.ToString().Contains("Violation of UNIQUE KEY constraint")) ManagerException.Throw<CustomerException>(MethodBase.GetCurrentMethod(), "Ya existe un cliente con este RFC y/o Nombre.", 2814, null, false);

                throw new CustomerException(2816.ToString(), "Ocurrió un error al crear el cliente.", e);
            }
            catch (Exception e)
            {
                throw new CustomerException(2816.ToString(), "Ocurrió un error al crear el cliente.", e);
            }
            return new CreateUpdateCustomerEntityResult();
        }

        /// <summary>
        /// Never throws for duplicates or storage failures: every problem becomes an entry in
        /// result.Erros. An empty input list returns an empty result without touching storage.
        /// </summary>
        public async Task<CreateCustomerFromImportListResult> CreateFromImportAsync(CreateUpdateCustomerEntityParams createUpdateCustomerEntityParams)
        {
            var result = new CreateCustomerFromImportListResult();
            if (createUpdateCustomerEntityParams.CustomerEntities.Count > 0)
            {
                createUpdateCustomerEntityParams.CustomerEntities.ForEach(item =>
                {
                    // Defaults are applied, and missing addresses are created and stored, before
                    // BeforeCreateImport validates the batch. The validator therefore sees the
                    // filled-in values.
                    ValidateParams(item);
                    if (item.ThirdPartyBankAccount != null)
                    {
                        if (Guid.Empty == item.ID)
                        {
                            item.ID = Guid.NewGuid();
                        }
                        item.ThirdPartyBankAccount.CustomerID = item.ID;
                    }
                });

                // The validator's per-customer errors are appended to the result, and storing goes
                // ahead. The list is checked again with Any() before CreateAsync is called.
                var res = await BeforeCreateImport(createUpdateCustomerEntityParams);
                result.Erros.AddRange(res);
                try
                {
                    if (createUpdateCustomerEntityParams.CustomerEntities.Any())
                    {
                        await CreateAsync(createUpdateCustomerEntityParams.CustomerEntities, createUpdateCustomerEntityParams.IdentityWorkID);
                    }
                }
                catch (LocalStorageException locale)
                {
                    // A storage failure belongs to the whole batch, so the error entries built
                    // here carry only the exception, with no customer ID, Number or Code.
                    var exceptions = lookForReferentialIntegrityViolationImport(locale);
                    result.Erros.AddRange(exceptions);
                }
                catch (Exception ex)
                {
                    // Any other failure of CreateAsync marks every customer in the batch as
                    // failed. Each entry records that customer's Number, ID and Code with the
                    // shared exception.
                    createUpdateCustomerEntityParams.CustomerEntities.ForEach(p =>
                    {
                        result.Erros.Add(new CreateCustomerException
                        {
                            Code = p.Number,
                            Exception = ex,
                            Id = p.ID,
                            RFC = p.Code
                        });
                    });
                }
            }


            return result;
        }

        /// <summary>
        /// Turns one storage exception into a one-entry error list. A primary- or unique-key
        /// violation in the exception text becomes a new CustomerException with code 2814 and no
        /// inner exception, and anything else keeps the original exception. No entry identifies a
        /// customer.
        /// </summary>
        List<CreateCustomerException> lookForReferentialIntegrityViolationImport(LocalStorageException localStorageException)
        {
            var customerListExceptions = new List<CreateCustomerException>();
            if (localStorageException.ToString().Contains("Violation of PRIMARY KEY constraint"))
            {
                var ex = new CustomerException(2814.ToString(), "Ya existe un cliente con este RFC y/o Nombre.");
                var exception = new CreateCustomerException
                {
                    Exception = ex
                };
                customerListExceptions.Add(exception);
            }
            else if (localStorageException.ToString().Contains("Violation of UNIQUE KEY constraint"))
            {
                var ex = new CustomerException(2814.ToString(), "Ya existe un cliente con este RFC y/o Nombre.");
                var exception = new CreateCustomerException
                {
                    Exception = ex
                };
                customerListExceptions.Add(exception);
            }

            else
            {
                var exception = new CreateCustomerException
                {
                    Exception = localStorageException
                };
                customerListExceptions.Add(exception);
            }

            return customerListExceptions;
        }

        /// <summary>
        /// Actualiza los cliente existentes
        /// </summary>
        /// <param name="createUpdateCustomerEntityParams"></param>
        /// <returns></returns>
        public CreateUpdateCustomerEntityResult Update(CreateUpdateCustomerEntityParams createUpdateCustomerEntityParams)
        {
            // BeforeUpdate runs outside the try: it validates the batch against all stored
            // customers and requires every ID to exist in the instance. Only storage errors raised
            // inside the loop or by the base Update are translated below.
            BeforeUpdate(createUpdateCustomerEntityParams);
            try
            {

                foreach (CustomerEntity item in createUpdateCustomerEntityParams.CustomerEntities)
                {
                    ValidateName(item);
                    ValidateParams(item);
                    // Applies the rules for changing a customer's Code against the stored record.
                    // It also upper-cases Code, but only when the stored record is found.
                    ValidateHasChangeRFC(item);
                    if (item.ThirdPartyBankAccount != null)
                    {
                        // Looks the bank account up by its ID and creates it right away when
                        // missing. That happens before the customer update is stored, so a later
                        // failure leaves the new account in place.
                        var thirdPartBankAccountSearched = ThirdPartyBankAccountManager.Instance.GetById(item.ThirdPartyBankAccount.ID, null, createUpdateCustomerEntityParams.IdentityWorkID);
                        if (thirdPartBankAccountSearched == null)
                        {
                            ThirdPartyBankAccountManager.Instance.Create(new List<ThirdPartyBankAccount> { item.ThirdPartyBankAccount }, createUpdateCustomerEntityParams.IdentityWorkID);
                        }
                        item.ThirdPartyBankAccount.CustomerID = item.ID;
                        item.ThirdPartyBankAccountID = item.ThirdPartyBankAccount.ID;
                    }
                }
                Update(createUpdateCustomerEntityParams.CustomerEntities, createUpdateCustomerEntityParams.IdentityWorkID);
            }
            catch (LocalStorageException e)
            {
                // Only unique-key violations become code 2814 here. Other storage errors are
                // rethrown with `throw;`, which keeps the original stack, and non-storage
                // exceptions are not caught at all.
                if (e.ToString().Contains("Violation of UNIQUE KEY constraint")) ManagerException.Throw<CustomerException>(MethodBase.GetCurrentMethod(), "Ya existe un cliente con este RFC y/o Nombre.", 2814, null, false);
                throw;
            }
            return new CreateUpdateCustomerEntityResult();
        }

        /// <summary>
        /// Lighter update: no ValidateName, no Code-change rules and no bank-account creation, only
        /// the CustomerID link. Storage errors propagate untranslated.
        /// </summary>
        public CreateUpdateCustomerEntityResult UpdateWithThirpartyBankAccount(CreateUpdateCustomerEntityParams createUpdateCustomerEntityParams)
        {
            BeforeUpdate(createUpdateCustomerEntityParams);
            foreach (CustomerEntity item in createUpdateCustomerEntityParams.CustomerEntities)
            {
                ValidateParams(item);
                if (item.ThirdPartyBankAccount != null)
                {
                    item.ThirdPartyBankAccount.CustomerID = item.ID;
                }
            }
            Update(createUpdateCustomerEntityParams.CustomerEntities, createUpdateCustomerEntityParams.IdentityWorkID);
            return new CreateUpdateCustomerEntityResult();
        }

        public CreateUpdateCustomerEntityResult UpdateFromImport(CreateUpdateCustomerEntityParams createUpdateCustomerEntityParams)
        {
            // Same as UpdateWithThirpartyBankAccount plus ValidateName; storage errors are not
            // translated either.
            BeforeUpdate(createUpdateCustomerEntityParams);
            foreach (var item in createUpdateCustomerEntityParams.CustomerEntities)
            {
                ValidateName(item);
                ValidateParams(item);
                if (item.ThirdPartyBankAccount != null)
                {
                    item.ThirdPartyBankAccount.CustomerID = item.ID;
                }
            }

            Update(createUpdateCustomerEntityParams.CustomerEntities, createUpdateCustomerEntityParams.IdentityWorkID);

            return new CreateUpdateCustomerEntityResult();
        }

        public async Task<CreateCustomerFromImportListResult> UpdateFromImportAsync(CreateUpdateCustomerEntityParams toUpdate)
        {
            var result = new CreateCustomerFromImportListResult();
            // The async lambda makes ContinueWith return a Task of Task, and awaiting it yields
            // the inner task `res`, which covers the error filtering and UpdateAsync. All
            // customers are still sent to UpdateAsync, whatever the validator reported.
            var res = await BeforeUpdateFromImport(toUpdate).ContinueWith(async p =>
            {
                // Only entries that actually carry an Exception are reported as errors.
                var exceptions = p.Result.Where(u => u.Exception != null).Select(u => u).ToList();
                result.Erros.AddRange(exceptions);
                if (toUpdate.CustomerEntities.Count > 0)
                {
                    await UpdateAsync(toUpdate.CustomerEntities, toUpdate.IdentityWorkID);
                }
            });
            // WhenAny on a single task completes when `res` ends, faulted or not, and does not
            // rethrow. The failure is read from res.Exception instead.
            await Task.WhenAny(res);

            if (res.Exception != null)
            {
                // res.Exception is an AggregateException, and only a LocalStorageException as its
                // InnerException is recorded. Failures of any other type leave no entry in the
                // result.
                if (res.Exception.InnerException is LocalStorageException)
                {
                    var exceptions = lookForReferentialIntegrityViolationImport(res.Exception.InnerException as LocalStorageException);
                    result.Erros.AddRange(exceptions);
                }
            }
            return result;
        }

        /// <summary>
        /// Elimina los clientes proporcionados
        /// </summary>
        /// <param name="deleteCustomerEntityParams"></param>
        /// <returns></returns>
        public DeleteCustomerEntityResult Delete(DeleteCustomerEntityParams deleteCustomerEntityParams)
        {
            // BeforeDelete runs with validateRelations at its default of true. It checks that
            // every ID exists and blocks customers tied to documents, invoices or IVA controls;
            // then the base Delete removes the IDs.
            BeforeDelete(deleteCustomerEntityParams);
            Delete(deleteCustomerEntityParams.ToDelete, deleteCustomerEntityParams.IdentityWorkID);
            return new DeleteCustomerEntityResult();
        }

        public DeleteCustomerEntityResult DeleteWithThirdPartyBankAccount(DeleteCustomerEntityParams deleteCustomerEntityParams)
        {
            // Runs exactly the same steps as Delete.
            BeforeDelete(deleteCustomerEntityParams);
            Delete(deleteCustomerEntityParams.ToDelete, deleteCustomerEntityParams.IdentityWorkID);
            return new DeleteCustomerEntityResult();
        }



        public GetCustomerEntityResult GetAll(GetAllCustomerEntityParams getAllCustomerEntityParams)
        {
            // Page size int.MaxValue and page 1 load every customer of the instance in a single
            // page. The caller's Paging is not used here.
            var paging = new PagingParams(int.MaxValue, 1);
            // The lambda captures the params object, so InstanceID is read when the query is
            // evaluated.
            Expression<Func<CustomerEntity, bool>> expression = e => e.InstanceID == getAllCustomerEntityParams.InstanceID;

            var customersFound = Find(expression, paging, null, new string[] { "ThirdPartyBankAccount" }, getAllCustomerEntityParams.IdentityWorkID);
            return new GetCustomerEntityResult { CustomerEntities = customersFound };
        }
        
        /// <summary>
        /// Busca los clientes relacionados a la entrada
        /// </summary>
        /// <returns></returns>
        public async Task<GetCustomerEntityResult> GetAllImplAsync(Guid company, Guid instanceId, PagingParams paging, string searchText = "")
        {
            // Runs the page query and the total count in parallel on thread-pool tasks against the
            // same filter. Total counts every match regardless of paging. Each task stores its
            // failure in asyncException, and if both fail only the last one written remains.
            var result = new GetCustomerEntityResult();
            Exception asyncException = null;

            Expression<Func<CustomerEntity, bool>> expression = u => u.InstanceID == instanceId;

            if (!string.IsNullOrWhiteSpace(searchText))
            {
                // The search text is upper-cased once, and the expression upper-cases Code, Name
                // and Number, so the match is a case-insensitive substring test. For example,
                // "abc" matches a Name of "Abcde".
                searchText = searchText.ToUpper();
                Expression<Func<CustomerEntity, bool>> andExpression = u => u.Code.ToUpper().Contains(searchText) || u.Name.ToUpper().Contains(searchText) || u.Number.ToUpper().Contains(searchText);
                // The And extension combines the instance filter with the search, so a match must
                // belong to the instance and contain the text.
                expression = expression.And(andExpression);
            }

            var tasks = new Task[] {
                Task.Run( ()=>
                {
                    try
                    {
                        // The explicit cast throws InvalidCastException when OrderParams is not a
                        // List<OrderParams>, and the catch turns that into asyncException. No
                        // navigation is included, so bank accounts are not loaded here.
                        result.CustomerEntities = Find(expression, paging, (List<OrderParams>)paging.OrderParams, objectsToInclude: null, identityWorkID: company);
                    }
                    catch(Exception ex)
                    {
                        asyncException = ex;
                    }
                }),
                Task.Run(()=>
                {
                    try {
                    result.Total = GetCount(expression,null, company);
                    }
                    catch(Exception ex){
                    asyncException = ex;
                }})
            };

            // Both task bodies catch their own exceptions, so WhenAll completes normally. Errors
            // surface through HandleAsyncException.
            await Task.WhenAll(tasks);

            this.HandleAsyncException(asyncException);

            return result;
        }

        /// <summary>
        /// Busca todos los clientes en las instancias con paginado y cuenta cuantos registros totales existen.
        /// </summary>
        /// <param name="getAllCustomerEntityParams"></param>
        /// <returns></returns>
        public async Task<GetCustomerEntityResult> GetAllWithBankAccountAsync(GetAllCustomerEntityParams getAllCustomerEntityParams)
        {
            // Same parallel page-and-count pattern as GetAllImplAsync. The instance, search text,
            // paging and company all come from the params object, and ThirdPartyBankAccount is
            // loaded.
            var result = new GetCustomerEntityResult();
            Exception asyncException = null;
            var searchText = getAllCustomerEntityParams.searchText;
            Expression<Func<CustomerEntity, bool>> query = e => e.InstanceID == getAllCustomerEntityParams.InstanceID;

            if (!string.IsNullOrWhiteSpace(searchText))
            {
                searchText = searchText.ToUpper();
                Expression<Func<CustomerEntity, bool>> andQuery = u => u.Code.ToUpper().Contains(searchText) || u.Name.ToUpper().Contains(searchText) || u.Number.ToUpper().Contains(searchText);
                query = query.And(andQuery);
            }


            var tasks = new Task[] {
                Task.Run( ()=>
                {
                    try
                    {
                        result.CustomerEntities = Find(query, getAllCustomerEntityParams.Paging, (List<OrderParams>)getAllCustomerEntityParams.Paging.OrderParams, new string[] { "ThirdPartyBankAccount" }, getAllCustomerEntityParams.IdentityWorkID);
                    }
                    catch(Exception ex)
                    {
                        asyncException = ex;
                    }
                }),
                Task.Run(()=>
                {
                    try {
                    result.Total = GetCount(query, null, getAllCustomerEntityParams.IdentityWorkID);
                    }
                    catch(Exception ex){
                    asyncException = ex;
                }
                })
            };

            await Task.WhenAll(tasks);

            this.HandleAsyncException(asyncException);

            return result;
        }


        /// <summary>
        /// Returns the given IDs that belong to the instance, with their bank accounts. Missing IDs
        /// and IDs from other instances are simply absent from the result.
        /// </summary>
        public GetCustomerEntityResult GetByIdsWithBankAccount(GetByIDCustomerEntityParams getByIDCustomerEntityParams)
        {
            var ids = getByIDCustomerEntityParams.Ids;
            var paging = new PagingParams(int.MaxValue, 1); ;

            Expression<Func<CustomerEntity, bool>> expression = e => e.InstanceID == getByIDCustomerEntityParams.InstanceID && ids.Contains(e.ID);

            var customersFound = Find(expression, paging, null, new string[] { "ThirdPartyBankAccount" }, getByIDCustomerEntityParams.IdentityWorkID);

            return new GetCustomerEntityResult { CustomerEntities = customersFound };
        }

        /// <summary>
        /// BeforeUpdate and BeforeDelete compare this result's count with the input count. Contains
        /// returns each stored record once, so an input of [A, A] finds one record, 1 differs from
        /// 2, and the caller raises 2813.
        /// </summary>
        public GetCustomerEntityResult GetByIds(GetByIDCustomerEntityParams getByIDCustomerEntityParams)
        {
            var ids = getByIDCustomerEntityParams.Ids;
            var paging = new PagingParams(int.MaxValue, 1); ;

            Expression<Func<CustomerEntity, bool>> expression = e => e.InstanceID == getByIDCustomerEntityParams.InstanceID && ids.Contains(e.ID);

            var customersFound = Find(expression, paging, null, new string[] { "ThirdPartyBankAccount" }, getByIDCustomerEntityParams.IdentityWorkID);

            return new GetCustomerEntityResult { CustomerEntities = customersFound };
        }



        /// <summary>
        /// Matches Code exactly as given inside the instance, without the upper-casing that the
        /// create and update paths apply.
        /// </summary>
        public GetCustomerEntityResult GetByRFC(GetByRFCCustomerEntityParams getByRFCCustomerEntityParams)
        {
            var paging = new PagingParams(int.MaxValue, 1);
            Expression<Func<CustomerEntity, bool>> expression = e => e.InstanceID == getByRFCCustomerEntityParams.InstanceID && getByRFCCustomerEntityParams.Code == e.Code
            ;

            var customersFound = Find(expression, paging, null, new string[] { "ThirdPartyBankAccount" }, getByRFCCustomerEntityParams.IdentityWorkID);

            return new GetCustomerEntityResult { CustomerEntities = customersFound };
        }

        public async Task<GetCustomerEntityResult> GetByRFCAsync(GetByRFCsCustomerEntityParams getByRFCCustomerEntityParams)
        {
            var paging = new PagingParams(int.MaxValue, 1);
            // Matches every customer in the instance whose Code appears anywhere in the Rfcs list,
            // and loads their bank accounts.
            Expression<Func<CustomerEntity, bool>> query = e => e.InstanceID == getByRFCCustomerEntityParams.InstanceID && getByRFCCustomerEntityParams.Rfcs.Contains(e.Code);

            var result = await FindAsync(query, paging, null, new string[] { "ThirdPartyBankAccount" }, getByRFCCustomerEntityParams.IdentityWorkID);

            return new GetCustomerEntityResult { CustomerEntities = result };
        }

        public GetCustomerEntityResult GetByExpression(GetByExpressionCustomerEntityParams getParams)
        {
            // Requires non-empty instance and company IDs and a non-null expression. The caller's
            // expression is the only filter, so the instance ID is not added to the query. Address
            // is loaded for each result.
            ValidateGetParams(getParams);
            var paging = new PagingParams(int.MaxValue, 1);

            List<CustomerEntity> ListAccountType = Find(getParams.Expression, paging, null, new string[] { "Address" }, getParams.IdentityWorkID);

            return new GetCustomerEntityResult { CustomerEntities = ListAccountType };
        }

        public GetCustomerEntityDataResult GetCustomerEntityData(GetCustomerEntityDataParams getParams)
        {
            // Only the instance and company IDs are validated before the stored procedure runs.
            ValidateGetSPParams(getParams);
            var customers = GetCustomersFromSP(getParams.InstanceID, getParams.IdentityWorkID, getParams.User);
            return new GetCustomerEntityDataResult { customerEntities = customers };
        }

        /// <summary>
        /// Loads the four catalogs once before the query so each row is resolved in memory. It runs
        /// the stored procedure with the company and instance IDs and maps each row to a list item,
        /// turning currency, purpose, method and form codes into names.
        /// </summary>
        private List<CustomerEntityList> GetCustomersFromSP(Guid instanceID, Guid identityWorkID, Guid userID)
        {
            GetCurrencyResult currencyCatalog = GetCurrencies(identityWorkID);
            GetInvoicePurposeResult purposeCatalog = GetInvoicePuporses();
            GetPaymentMethodResult paymentMethodCatalog = GetPaymentMethodCatalog();
            GetPaymentFormResult paymentFormCatalog = GetPaymentFormCatalog();


            List<CustomerEntityList> result = new List<CustomerEntityList>();
            using (SqlConnection connection = GetConnection(identityWorkID))
            {
                // Open is called only when the connection is not already open, because
                // SqlConnection.Open throws InvalidOperationException on an open connection.
                if (connection.State != ConnectionState.Open)
                {
                    connection.Open();
                }

                using (SqlCommand command = new SqlCommand("dbo.SPGetCustomerEntityData", connection))
                {
                    command.CommandType = CommandType.StoredProcedure;
                    // CommandTimeout is in seconds, so the procedure may run up to 500 seconds
                    // before the command fails.
                    command.CommandTimeout = 500;
                    command.Parameters.Add("@company", SqlDbType.UniqueIdentifier).Value = identityWorkID;
                    command.Parameters.Add("@instance", SqlDbType.UniqueIdentifier).Value = instanceID;

                    SqlDataReader reader = command.ExecuteReader();
                    // A result with no rows returns an empty list.
                    if (reader.HasRows)
                    {
                        while (reader.Read())
                        {
                            CustomerEntityList record = new CustomerEntityList();
                            // Guid.Parse throws FormatException if the id column is NULL, because
                            // its ToString gives an empty string.
                            record.ID = Guid.Parse(reader["id"].ToString());
                            record.Code = reader["code"].ToString();
                            record.Name = reader["name"].ToString();
                            // A NULL Number becomes 0; otherwise the value goes through
                            // Convert.ToInt32.
                            record.Number = reader["Number"] != DBNull.Value ? Convert.ToInt32(reader["Number"]) : 0;
                            record.Description = reader["description"].ToString();
                            record.Phone = reader["phone"].ToString();
                            record.EmailAddress = reader["emailAddress"].ToString();
                            // Active is true only when statusid reads exactly "1"; 2 or NULL give
                            // false.
                            record.Active = reader["statusid"].ToString().Equals("1") ? true : false;
                            string currencyCode = reader["currencyCode"].ToString();
                            string invoicePurposeCode = reader["invoicePurposeCode"].ToString();
                            // Gives "" when the catalog list is null or no entry has the code, and
                            // otherwise the entry's Name. SingleOrDefault runs twice here, and it
                            // throws InvalidOperationException when two catalog entries share the
                            // code.
                            record.CurrencyCode = currencyCatalog.Currency != null ? currencyCatalog.Currency.SingleOrDefault(cr => cr.Code == currencyCode) != null ? currencyCatalog.Currency.SingleOrDefault(cr => cr.Code == currencyCode).Name : "" : "";
                            string paymentMethod = reader["paymentMethod"].ToString();
                            // An empty code gives "" without a lookup. The ?. and ?? operators
                            // turn a missing entry into "".
                            record.InvoicePurpose = purposeCatalog.InvoicePurpose != null && !string.IsNullOrEmpty(invoicePurposeCode) ? purposeCatalog.InvoicePurpose.SingleOrDefault(i => i.Code == invoicePurposeCode)?.Name ?? "" : "";
                            record.PaymentMethod = paymentMethodCatalog.PaymentMethod != null && !string.IsNullOrEmpty(paymentMethod) ? paymentMethodCatalog.PaymentMethod.SingleOrDefault(x => x.Code.Equals(paymentMethod))?.Name ?? "" : "";
                            string paymentForm = reader["paymentForm"].ToString();
                            record.PaymentForm = paymentFormCatalog.PaymentForm != null && !string.IsNullOrEmpty(paymentForm) ? paymentFormCatalog.PaymentForm.SingleOrDefault(x => x.Code.Equals(paymentForm))?.Name ?? "" : "";
                            result.Add(record);
                        }
                    }
                    reader.Close();

                }

            }
            return result;
        }

        /// <summary>
        /// Consulta el siguiente folio disponible para un cliente
        /// </summary>
        /// <param name="customerToCreate"></param>
        /// <returns></returns>
        public GetCustomerNextFolioResult GetNextFolio(GetCustomerNextFolioParams customerToCreate)
        {
            // GetFolios runs on a separate task, and .Result blocks until it ends, raising an
            // AggregateException if the task failed. FolioUtils derives the next folio from the
            // numeric Numbers found.
            var taskGetFolios = GetFolios(customerToCreate.IdentityWorkID, customerToCreate.InstanceID);
            var folios = taskGetFolios.Result;
            var nextFolio = FolioUtils.GetNextFolio(folios);

            return new GetCustomerNextFolioResult { NextFolio = nextFolio };
        }

        /// <summary>
        /// Creates only the customers that are not stored yet and returns an empty result either
        /// way. Codes found in storage are skipped, unless the code is in the GenericRFC list and
        /// no stored record has both that code and that exact Name.
        /// </summary>
        public CreateUpdateCustomerEntityResult TryCreate(CreateUpdateCustomerEntityParams customerToCreate)
        {
            var listCodes = GetByRFCsImpl(customerToCreate.CustomerEntities.Select(c => c.Code).ToList(), customerToCreate.IdentityWorkID, customerToCreate.InstanceID);
            List<CustomerEntity> customersToCreate = new List<CustomerEntity>();

            foreach (var item in customerToCreate.CustomerEntities)
            {
                if (!listCodes.Any(x => x.Code == item.Code))
                {
                    // Number is set to "0" before creation, and CreateWithThirdPartyBankAccount
                    // passes false to BeforeCreate, so this value is stored as is.
                    item.Number = "0";
                    customersToCreate.Add(item);
                }
                else
                {
                    if (GenericRFC.GetGenericRFC().Contains(item.Code))
                    {
                        // For a generic code, a stored customer with Name "A" does not block an
                        // incoming one named "B". The comparison is an exact, case-sensitive
                        // equality.
                        if (!listCodes.Any(x => x.Code == item.Code && x.Name == item.Name))
                        {
                            item.Number = "0";
                            customersToCreate.Add(item);
                        }
                    }
                }
            }

            if (customersToCreate.Any())
            {
                var createCustomerParams = new CreateUpdateCustomerEntityParams
                {
                    CustomerEntities = customersToCreate,
                    IdentityWorkID = customerToCreate.IdentityWorkID,
                    InstanceID = customerToCreate.InstanceID
                };

                CreateWithThirdPartyBankAccount(createCustomerParams);
            }

            return new CreateUpdateCustomerEntityResult();
        }

        public CreateIfNotExistsCustomerEntityResult CreateIfNotExists(CreateIfNotExistsCustomerEntityParams customerToCreateParam)
        {
            // Error 2822 is reported through ManagerException.Throw when either the params or
            // their Customer is null.
            if (customerToCreateParam == null || customerToCreateParam.Customer == null)
            {
                ManagerException.Throw<CustomerException>(MethodBase.GetCurrentMethod(), "No se proporcionó un cliente.", 2822, null, false);
            }

            CustomerEntity customer = customerToCreateParam.Customer;


            // Looks for an existing match first. When one is found it returns false with that
            // record and creates nothing.
            CustomerEntity customerExisting = GetExistingCustomer(customer.Code, customer.Name, customerToCreateParam.IdentityWorkID, customerToCreateParam.InstanceID);
            if (customerExisting != null)
                return new CreateIfNotExistsCustomerEntityResult(false, customerExisting);
            else
            {
                customer.Number = "0";
                // Caps Name at 200 characters: a 250-character name keeps its first 200. A null
                // Name throws NullReferenceException here.
                customer.Name = customer.Name.Length > 0 && customer.Name.Length > 200 ? customer.Name.Substring(0, 200) : customer.Name;
                var createCustomerParams = new CreateUpdateCustomerEntityParams
                {
                    CustomerEntities = new List<CustomerEntity> { customer },
                    IdentityWorkID = customerToCreateParam.IdentityWorkID,
                    InstanceID = customerToCreateParam.InstanceID
                };
                try
                {
                    CreateWithThirdPartyBankAccount(createCustomerParams);
                    return new CreateIfNotExistsCustomerEntityResult(true, null);
                }
                catch (CustomerException e)
                {
                    // A 2814 duplicate can come from a record stored after the first lookup. The
                    // lookup is repeated, and the record it finds is returned; if none is found,
                    // the exception is rethrown.
                    if (e.ErrorCode == 2814)
                    {
                        customerExisting = GetExistingCustomer(customer.Code, customer.Name, customerToCreateParam.IdentityWorkID, customerToCreateParam.InstanceID);
                        if (customerExisting != null)
                            return new CreateIfNotExistsCustomerEntityResult(false, customerExisting);
                    }
                    throw;
                }
            }
        }

        public CreateRelationShipWithThirdPartyResult CreateRelationShip(CreateRelationShipWithThirdPartyParams createParams)
        {
            try
            {
                // Stores the relation type that BeforeDelete and ValidateHasChangeRFC check. Any
                // failure is wrapped as code 2818 with the original as the inner exception.
                CustomerRelationshipManager.Instance.Associate(CustomerRelationsConstants.CUSTOMER_THIRDPARTY_INVOICE_DOCUMENTS, createParams.CustomerID, createParams.ThirdPartyID, createParams.InstanceID, createParams.IdentityWorkID);
                return new CreateRelationShipWithThirdPartyResult();
            }
            catch (Exception e)
            {
                throw new CustomerException(2818.ToString(), "Ocurrió un error al asociar el cliente", e);
            }
        }

        public DeleteRelationShipWithThirdPartyResult DeleteRelationShip(DeleteRelationShipWithThirdPartyParams deleteParams)
        {
            try
            {
                // Removes that same relation; any failure is wrapped as code 2819.
                CustomerRelationshipManager.Instance.Disassociate(CustomerRelationsConstants.CUSTOMER_THIRDPARTY_INVOICE_DOCUMENTS, deleteParams.CustomerID, deleteParams.ThirdPartyID, deleteParams.InstanceID, deleteParams.IdentityWorkID);
                return new DeleteRelationShipWithThirdPartyResult();
            }
            catch (Exception e)
            {
                throw new CustomerException(2819.ToString(), "Ocurrió un error al eliminar la asociación", e);
            }
        }

        public GetCustomerEntityResult GetByIdsWithInvoiceDocument(GetByIDCustomerEntityParams getByIDCustomerEntityParams)
        {
            var customersFilterd = new List<CustomerEntity>();
            var ids = getByIDCustomerEntityParams.Ids;
            var paging = new PagingParams(int.MaxValue, 1); ;

            Expression<Func<CustomerEntity, bool>> expression = e => e.InstanceID == getByIDCustomerEntityParams.InstanceID && ids.Contains(e.ID);

            // Loads only customers of the instance, without including any navigation.
            var customersFound = Find(expression, paging, null, null, getByIDCustomerEntityParams.IdentityWorkID);

            var customersID = customersFound.Select(e => e.ID).ToList();

            // Relationships are fetched for the found IDs only. Customers with at least one
            // relationship of any type are kept: of IDs A and B, if only A has one, the result is
            // [A].
            var relShip = CustomerRelationshipManager.Instance.GetByCustomerID(customersID, getByIDCustomerEntityParams.InstanceID, getByIDCustomerEntityParams.IdentityWorkID);

            IEnumerable<Guid> custWithDocIds = relShip.Select(e => e.CustomerID);
            customersFilterd = customersFound.Where(c => custWithDocIds.Contains(c.ID)).ToList();

            return new GetCustomerEntityResult { CustomerEntities = customersFilterd };
        }

        #region Private methods
        private void BeforeCreate(CreateUpdateCustomerEntityParams createUpdateCustomerEntityParams, bool assignedCode = true)
        {
            var validator = new CustomerEntityCreateValidator();
            // Loads every stored customer of the instance. GetAll uses its own all-in-one page, so
            // the Paging set here has no effect.
            var allCustomers = GetAll(new GetAllCustomerEntityParams
            {
                IdentityWorkID = createUpdateCustomerEntityParams.IdentityWorkID,
                InstanceID = createUpdateCustomerEntityParams.InstanceID,
                Paging = PagingUtilities.GetDefaultPaging()
            }).CustomerEntities;
            var validateParams = new ValidateCustomerParams<List<CustomerEntity>>
            {
                CustomerEntities = createUpdateCustomerEntityParams.CustomerEntities,
                CustomerEntityDB = allCustomers
            };
            // The create validator receives both the incoming batch and the stored customers.
            validator.Validate(validateParams);

            // Every incoming customer must carry the same InstanceID as the params. A single
            // mismatch is reported as code 2803.
            if (createUpdateCustomerEntityParams.CustomerEntities.Any(p => p.InstanceID != createUpdateCustomerEntityParams.InstanceID))
            {
                ManagerException.Throw<CustomerException>(MethodBase.GetCurrentMethod(), "El identificador de la instancia es invalido.", 2803, null, false);
            }

            if (assignedCode)
            {
                createUpdateCustomerEntityParams.CustomerEntities.ForEach(p =>
                {
                    p.Number = GetNextFolio(new GetCustomerNextFolioParams
                    {
                        IdentityWorkID = createUpdateCustomerEntityParams.IdentityWorkID,
                        InstanceID = createUpdateCustomerEntityParams.InstanceID
                    }).NextFolio.ToString();
                });
            }

        }

        private async Task<List<CreateCustomerException>> BeforeCreateImport(CreateUpdateCustomerEntityParams createUpdateCustomerEntityParams)
        {
            // Loads the whole instance asynchronously, without navigation, for the import
            // validator.
            var validator = new CustomerEntityCreateValidator();
            var paging = new PagingParams(int.MaxValue, 1);
            Expression<Func<CustomerEntity, bool>> query = e => e.InstanceID == createUpdateCustomerEntityParams.InstanceID;
            var customersDB = await FindAsync(query, paging, null, null, createUpdateCustomerEntityParams.IdentityWorkID);

            var param = new ValidateCustomerParams<List<CustomerEntity>>
            {
                CustomerEntities = createUpdateCustomerEntityParams.CustomerEntities,
                CustomerEntityDB = customersDB
            };
            // ValidateImport returns error entries instead of throwing, and the caller adds them
            // to its result list.
            var result = validator.ValidateImport(param);
            return result;
        }

        private void AfterCreate(List<CustomerEntity> customerEntities, Guid companyID, Guid instaceID)
        {
            // Registers a customer-type account segment for each new ID, scoped to the company and
            // instance. It runs only after the records are stored.
            _accountSegmentManager.Create(customerEntities.Select(x => x.ID).ToList(),
                                          CommonAppAccountSegmentConstants.CustomerAccountSegmentType,
                                          companyID,
                                          instaceID);
        }

        private void BeforeUpdate(CreateUpdateCustomerEntityParams createUpdateCustomerEntityParams)
        {
            var validator = new CustomerEntityUpdateValidator();
            var allCustomers = GetAll(new GetAllCustomerEntityParams
            {
                IdentityWorkID = createUpdateCustomerEntityParams.IdentityWorkID,
                InstanceID = createUpdateCustomerEntityParams.InstanceID,
                Paging = PagingUtilities.GetDefaultPaging()
            }).CustomerEntities;
            var validateParams = new ValidateCustomerParams<List<CustomerEntity>>
            {
                CustomerEntities = createUpdateCustomerEntityParams.CustomerEntities,
                CustomerEntityDB = allCustomers
            };

            // The update validator receives the incoming batch and all stored customers of the
            // instance.
            validator.Validate(validateParams);


            var idsParams = new GetByIDCustomerEntityParams
            {
                IdentityWorkID = createUpdateCustomerEntityParams.IdentityWorkID,
                InstanceID = createUpdateCustomerEntityParams.InstanceID,
                Ids = createUpdateCustomerEntityParams.CustomerEntities.Select(x => x.ID).ToList()
            };
            var existingCustomers = GetByIds(idsParams);
            // Every ID must exist in the instance. If 3 IDs are sent and one belongs to another
            // instance, only 2 are found and code 2813 is reported.
            if (existingCustomers.CustomerEntities.Count != createUpdateCustomerEntityParams.CustomerEntities.Count)
            {
                ManagerException.Throw<CustomerException>(MethodBase.GetCurrentMethod(), "Uno o varios clientes proporcionados no existen.", 2813, null, false);
            }

            return;
        }

        private async Task<List<CreateCustomerException>> BeforeUpdateFromImport(CreateUpdateCustomerEntityParams createUpdateCustomerEntityParams)
        {
            var validator = new CustomerEntityUpdateValidator();
            // GetAllImplAsync uses the default paging here, so the validator sees only that page
            // of stored customers. Any failure of that query is rethrown through
            // HandleAsyncException.
            var customersDB = await GetAllImplAsync(createUpdateCustomerEntityParams.IdentityWorkID,
                                           createUpdateCustomerEntityParams.InstanceID,
                                           PagingUtilities.GetDefaultPaging());

            var validateParams = new ValidateCustomerParams<List<CustomerEntity>>
            {
                CustomerEntities = createUpdateCustomerEntityParams.CustomerEntities,
                CustomerEntityDB = customersDB.CustomerEntities
            };

            List<CreateCustomerException> result = validator.ValidateImport(validateParams);

            return result;
        }


        public void BeforeDelete(DeleteCustomerEntityParams deleteCustomerEntityParams, bool validateRelations = true)
        {
            var idsParams = new GetByIDCustomerEntityParams
            {
                IdentityWorkID = deleteCustomerEntityParams.IdentityWorkID,
                InstanceID = deleteCustomerEntityParams.InstanceID,
                Ids = deleteCustomerEntityParams.ToDelete
            };
            var existingCustomers = GetByIds(idsParams);
            // Same existence rule as BeforeUpdate: the found count must equal the number of IDs
            // sent, or code 2813 is reported.
            if (existingCustomers.CustomerEntities.Count != deleteCustomerEntityParams.ToDelete.Count)
            {
                ManagerException.Throw<CustomerException>(MethodBase.GetCurrentMethod(), "Uno o varios clientes proporcionados no existen.", 2813, null, false);
            }
            // With validateRelations true, the checks run in this order: document-type or
            // third-party invoice relationships, then invoices of any status, then IVA control
            // relationships. Each is reported as code 2817.
            if (validateRelations)
            {

                var relatedDocParam = CustomerRelationshipManager.Instance.GetWithRelationTypeAndExternalID(deleteCustomerEntityParams.ToDelete, CustomerRelationsConstants.CUSTOMER_DOCUMENTTYPE, deleteCustomerEntityParams.InstanceID, deleteCustomerEntityParams.IdentityWorkID);
                var relatedThirdPartyInvoiceDocParam = CustomerRelationshipManager.Instance.GetWithRelationTypeAndExternalID(deleteCustomerEntityParams.ToDelete, CustomerRelationsConstants.CUSTOMER_THIRDPARTY_INVOICE_DOCUMENTS, deleteCustomerEntityParams.InstanceID, deleteCustomerEntityParams.IdentityWorkID);
                if (relatedDocParam.Any() || relatedThirdPartyInvoiceDocParam.Any())
                {
                    ManagerException.Throw<CustomerException>(MethodBase.GetCurrentMethod(), "No es posible eliminar el registro porque ya está asociado a documentos.", 2817, null, false);
                }

                if (CustomerWithRelatedInvoices(deleteCustomerEntityParams.IdentityWorkID, deleteCustomerEntityParams.InstanceID, deleteCustomerEntityParams.ToDelete))
                {
                    ManagerException.Throw<CustomerException>(MethodBase.GetCurrentMethod(), "No es posible eliminar el registro porque ya está asociado a documentos.", 2817, null, false);
                }


                if (CustomerWithRelatedIVAControls(deleteCustomerEntityParams.IdentityWorkID, deleteCustomerEntityParams.InstanceID, deleteCustomerEntityParams.ToDelete))
                {
                    ManagerException.Throw<CustomerException>(MethodBase.GetCurrentMethod(), "No es posible eliminar el registro porque ya está asociado a documentos.", 2817, null, false);
                }

            }
        }

        private void ValidateParams(CustomerEntity customerEntity)
        {
            // Mutates the entity in place: a blank Description becomes "", and each blank catalog
            // code gets the fixed default code on the next lines.
            if (string.IsNullOrWhiteSpace(customerEntity.Description))
            {
                customerEntity.Description = "";
            }
            if (string.IsNullOrWhiteSpace(customerEntity.CurrencyCode))
            {
                customerEntity.CurrencyCode = "MXN";
            }

            if (string.IsNullOrWhiteSpace(customerEntity.InvoicePurposeCode))
            {
                customerEntity.InvoicePurposeCode = "P01";
            }

            if (string.IsNullOrWhiteSpace(customerEntity.PaymentMethod))
            {
                customerEntity.PaymentMethod = "PPD";
            }

            if (string.IsNullOrWhiteSpace(customerEntity.PaymentForm))
            {
                customerEntity.PaymentForm = "99";
            }

            // A customer without an address gets a new blank one. The address manager stores it at
            // once, before the customer is stored, and its ID is written into AddressID.
            if (customerEntity.AddressID == Guid.Empty)
            {
                var createAddressParams = new CreateAddressParams
                {
                    IdentityWorkID = customerEntity.company,
                };
                var address = GenerateAddress(customerEntity.InstanceID, customerEntity.company, customerEntity.user);
                createAddressParams.Address = new List<BaseAddress> { address };
                _addressManager.Create(createAddressParams);
                customerEntity.AddressID = address.ID;
            }
        }

        private BaseAddress GenerateAddress(Guid instanceId, Guid identityWork, Guid user)
        {
            // Only the new ID and the instance, company and user are set; every other address
            // field keeps its default value.
            BaseAddress baseAddress = new BaseAddress
            {
                company = identityWork,
                ID = System.Guid.NewGuid(),
                InstanceId = instanceId,
                user = user
            };

            return baseAddress;
        }

        private void ValidateGetParams(GetByExpressionCustomerEntityParams getParams)
        {
            // The checks run in order, and the first failure throws. An empty IdentityWorkID, for
            // example, gives a message naming "CompanyID".
            if (getParams.InstanceID == Guid.Empty)
            {
                throw new CustomerException(ExceptionsConstants.ERROR_CODE_NULL_EMPTY.ToString(), String.Format(ExceptionsConstants.MSG_ERROR_NULL_EMPTY, "InstanceID"));
            }

            if (getParams.IdentityWorkID == Guid.Empty)
            {
                throw new CustomerException(ExceptionsConstants.ERROR_CODE_NULL_EMPTY.ToString(), String.Format(ExceptionsConstants.MSG_ERROR_NULL_EMPTY, "CompanyID"));
            }

            if (getParams.Expression == null)
            {
                throw new CustomerException(ExceptionsConstants.ERROR_CODE_NULL_EMPTY.ToString(), String.Format(ExceptionsConstants.MSG_ERROR_NULL_EMPTY, "SerializedExpression"));
            }
        }

        private void ValidateGetSPParams(GetCustomerEntityDataParams getParams)
        {
            // Same instance and company checks as ValidateGetParams; no expression is involved
            // here.
            if (getParams.InstanceID == Guid.Empty)
            {
                throw new CustomerException(ExceptionsConstants.ERROR_CODE_NULL_EMPTY.ToString(), String.Format(ExceptionsConstants.MSG_ERROR_NULL_EMPTY, "InstanceID"));
            }

            if (getParams.IdentityWorkID == Guid.Empty)
            {
                throw new CustomerException(ExceptionsConstants.ERROR_CODE_NULL_EMPTY.ToString(), String.Format(ExceptionsConstants.MSG_ERROR_NULL_EMPTY, "CompanyID"));
            }

        }



        /// <summary>
        /// Busca todos los folios en forma asincrona en este modulo
        /// </summary>
        /// <returns></returns>
        private Task<List<int>> GetFolios(Guid company, Guid instanceId)
        {
            // Runs on a thread-pool task and loads the whole instance through GetAll. Only Numbers
            // for which TryGetInt yields a value are parsed with int.Parse; the rest are skipped.
            return Task<List<int>>.Factory.StartNew(() =>
            {
                var getAllCustomerEntityParams = new GetAllCustomerEntityParams
                {
                    IdentityWorkID = company,
                    InstanceID = instanceId
                };
                var allCustomerEntities = GetAll(getAllCustomerEntityParams);
                return allCustomerEntities
                       .CustomerEntities
                       .Where(p => p.Number.TryGetInt().HasValue)
                       .Select(x => int.Parse(x.Number))
                       .ToList();
            });
        }

        private List<CustomerEntity> GetByRFCsImpl(List<string> rfcList, Guid company, Guid instanceId)
        {
            var paging = new PagingParams(int.MaxValue, 1);
            // Returns every customer of the instance whose Code is in the list, without
            // navigation, all in one page.
            Expression<Func<CustomerEntity, bool>> expression = e => rfcList.Contains(e.Code) && e.InstanceID == instanceId;
            return Find(expression, paging, null, null, company);
        }

        private List<CustomerEntity> GetByRFCName(Guid compnay, Guid instanceId, string rfc, string name)
        {
            var paramsListCustomers = new GetAllCustomerEntityParams
            {
                IdentityWorkID = compnay,
                InstanceID = instanceId,
                ResourceID = compnay
            };

            // Loads the whole instance and then filters in memory.
            var customers = GetAll(paramsListCustomers);

            if (customers == null || customers.CustomerEntities == null)
                return new List<CustomerEntity>();

            // Both comparisons upper-case each side, so rfc "ab1" with name "name" matches a
            // stored Code "AB1" with Name "NAME".
            var customerWithSameCode = customers.CustomerEntities.Where(item => item.Code.ToUpper() == rfc.ToUpper()
                                                                            && item.Name.ToUpper() == name.ToUpper()).ToList();

            return customerWithSameCode;
        }

        private List<CustomerRelationship> GetCustomersRelationShipWithDocumentsStamped(Guid customersID, Guid instanceID, Guid companyID)
        {
            var customersToWrite = new List<CustomerRelationship>();
            // Returns a list of at most one entry: the first relationship of the third-party
            // invoice documents type, or an empty list when none exists or the manager returns
            // null.
            var customersRelationShips = CustomerRelationshipManager.Instance.GetByCustomerID(customersID, instanceID, companyID);

            if (customersRelationShips != null)
            {
                var customerWithDoc = customersRelationShips.FirstOrDefault(p => p.RelationType == CustomerRelationsConstants.CUSTOMER_THIRDPARTY_INVOICE_DOCUMENTS);

                if (customerWithDoc != null)
                {
                    customersToWrite.Add(customerWithDoc);
                }
            }

            return customersToWrite;
        }

        private void ValidateHasChangeRFC(CustomerEntity customerUpdate)
        {
            var getByIDCustomerEntityParams = new GetByIDCustomerEntityParams { IdentityWorkID = customerUpdate.company, Ids = new List<Guid>() { customerUpdate.ID }, InstanceID = customerUpdate.InstanceID };
            // When no stored record has this ID in the instance, no rule applies and Code is left
            // unchanged.
            var customerFromDataBaseByID = GetByIds(getByIDCustomerEntityParams).CustomerEntities.FirstOrDefault();
            if (customerFromDataBaseByID != null)
            {
                // The comparison is case-sensitive, so "abc" against a stored "ABC" is handled as
                // a change of Code.
                if (customerUpdate.Code == customerFromDataBaseByID.Code)
                {
                    if (customerUpdate.Code != RFC_NATIONAL && customerUpdate.Code != RFC_FOREIGN)
                    {
                        List<CustomerRelationship> customerRelationShip = GetCustomersRelationShipWithDocumentsStamped(customerUpdate.ID, customerUpdate.InstanceID, customerUpdate.company);
                        // Blocking needs both conditions: a third-party invoice relationship, and
                        // invoices with status InvoiceStampedStatus. Either one alone lets the
                        // edit go ahead.
                        if (customerRelationShip.Any() && CustomerWithRelatedInvoices(customerUpdate.company, customerUpdate.InstanceID, customerUpdate.ID, InvoiceStampedStatus))
                        {
                            ManagerException.Throw<CustomerException>(MethodBase.GetCurrentMethod(), "No es posible editar el registro porque ya está asociado a documentos.", 2821, null, false);
                        }
                    }
                }
                else
                {
                    if (customerFromDataBaseByID.Code == RFC_NATIONAL || customerFromDataBaseByID.Code == RFC_FOREIGN)
                    {
                        // Moving away from one of the two special codes is allowed unless another
                        // customer already has the new Code with the same Name, compared
                        // case-insensitively; that case is reported as code 2814.
                        List<CustomerEntity> customersWithSameName = GetByRFCName(customerUpdate.company, customerUpdate.InstanceID, customerUpdate.Code, customerUpdate.Name);
                        if (customersWithSameName.Any())
                        {
                            ManagerException.Throw<CustomerException>(MethodBase.GetCurrentMethod(), "Ya existe un cliente con este RFC y/o Nombre.", 2814, null, false);
                        }
                    }
                    else
                    {
                        List<CustomerRelationship> customerRelationShip = GetCustomersRelationShipWithDocumentsStamped(customerUpdate.ID, customerUpdate.InstanceID, customerUpdate.company);
                        if (customerRelationShip.Any() && CustomerWithRelatedInvoices(customerUpdate.company, customerUpdate.InstanceID, customerUpdate.ID, InvoiceStampedStatus))
                        {
                            ManagerException.Throw<CustomerException>(MethodBase.GetCurrentMethod(), "No es posible editar el registro porque ya está asociado a documentos.", 2821, null, false);
                        }
                    }
                }
                // Upper-casing comes after every check, so the comparisons above use the caller's
                // casing.
                customerUpdate.Code = customerUpdate.Code.ToUpper();
            }
        }

        private CustomerEntity GetExistingCustomer(string code, string name, Guid identityWorkID, Guid instanceID)
        {
            // A code in the GenericRFC list also needs a case-insensitive Name match, so "A"
            // matches a stored "a". Any other code returns the first stored customer with that
            // code.
            var existingCustomersWithMatchingCode = GetByRFCsImpl(new List<String>() { code }, identityWorkID, instanceID);
            CustomerEntity customerExisting = null;
            if (existingCustomersWithMatchingCode.Any())
            {
                if (GenericRFC.GetGenericRFC().Contains(code))
                {
                    customerExisting = existingCustomersWithMatchingCode.FirstOrDefault(x => string.Equals(x.Name, name, StringComparison.OrdinalIgnoreCase));
                }
                else
                {
                    customerExisting = existingCustomersWithMatchingCode.FirstOrDefault();
                }
            }
            return customerExisting;
        }

        #endregion

        protected override string GetRepositoryName()
        {
            // Supplies the repository name to the record base class.
            return "CustomerEntityRepository";
        }
        public GetCurrencyResult GetCurrencies(Guid identityWorkID)
        {
            // Only active currencies are requested, scoped to the company. The other three
            // catalogs are requested without a company ID.
            Expression<Func<Currency, bool>> query = c => c.Active == true;
            var result = _currencyClient.Get(query, identityWorkID);
            return result;
        }

        public GetInvoicePurposeResult GetInvoicePuporses()
        {
            var result = _invoicePurposeClient.GetAll();
            return result;
        }
        private GetPaymentMethodResult GetPaymentMethodCatalog()
        {
            var result = _paymentMethodClient.GetAll();
            return result;
        }
        private GetPaymentFormResult GetPaymentFormCatalog()
        {
            var result = _paymentFormClient.GetAll();
            return result;
        }

        /// <summary>
        /// Uses one command manager for the company and checks the customers in turn, stopping at
        /// the first one with IVA control relationships. An empty list returns false.
        /// </summary>
        private bool CustomerWithRelatedIVAControls(Guid companyId, Guid instanceId, List<Guid> customers)
        {
            /*ownerIvacontrolRelationshipCommandManager sirve para onternet los Iva control relacionados con los clientes ya asociados con algún documento*/
            var ownerIvacontrolRelationshipCommandManager = new OwnerIVAControlRelationshipCommandManager(companyId);
            foreach (var item in customers)
            {
                if (ownerIvacontrolRelationshipCommandManager.OwnerWithRelationships(companyId, instanceId, item))
                {
                    return true;
                }
            }
            return false;
        }
        private bool CustomerWithRelatedInvoices(Guid companyId, Guid instanceId, List<Guid> customers)
        {
            // Same early-exit loop as the IVA check, counting invoices of any status.
            var customerInvoiceRelationshipCommandManager = new CustomerInvoiceRelationshipCommandManager(companyId);

            foreach (var item in customers)
            {
                if (customerInvoiceRelationshipCommandManager.CustomerWithRelatedInvoices(companyId, instanceId, item))
                {
                    return true;
                }
            }

            return false;
        }

        private bool CustomerWithRelatedInvoices(Guid companyId, Guid instanceId, Guid customerId, int statusId)
        {
            // Status-filtered form of the invoice check, used by ValidateHasChangeRFC with
            // InvoiceStampedStatus.
            var customerInvoiceRelationshipCommandManager = new CustomerInvoiceRelationshipCommandManager(companyId);

            return customerInvoiceRelationshipCommandManager.CustomerWithRelatedInvoices(companyId, instanceId, customerId, statusId);
        }

        private void HandleAsyncException(Exception asyncException)
        {
            // A null exception does nothing. A BaseException is raised again through
            // ManagerException.Throw with its message and ErrorCode, and the original is not
            // attached. Any other exception is rethrown with `throw asyncException`, so its stack
            // trace then starts here.
            if (asyncException != null)
            {
                if (asyncException is BaseException)
                {
                    var managedException = asyncException as BaseException;
                    ManagerException.Throw<BaseException>(MethodBase.GetCurrentMethod(), managedException.Message, managedException.ErrorCode, null, false);
                }
                throw asyncException;
            }
        }

        private void ValidateName(CustomerEntity customerEntity)
        {
            // The check for both fields being blank comes first, so a record with neither gets
            // code 2826 rather than a 2825 message with an empty code. A missing Name with a Code
            // present gives code 2825, naming that code.
            if (String.IsNullOrWhiteSpace(customerEntity.Name) && String.IsNullOrWhiteSpace(customerEntity.Code))
            {
                ManagerException.Throw<CustomerException>(MethodBase.GetCurrentMethod(), $"Estás intentando dar de alta un cliente y falta capturar su nombre.", 2826, null, false);
            }

            if (String.IsNullOrWhiteSpace(customerEntity.Name))
            {
                ManagerException.Throw<CustomerException>(MethodBase.GetCurrentMethod(), $"El cliente con código {customerEntity.Code}, contiene el nombre vació.", 2825, null, false);
            }
        }
    }
}
