/*
 * Manages customer records for a company and instance on top of RecordBase2. Create and Update run
 * validation for fields, repeated codes, CLABE and name. They then turn a unique-code index
 * violation into CustomerException 2812, and Delete first confirms that every ID exists. TryCreate
 * is a locked bulk insert: it drops customers that are already stored, judged by RFC, and gives
 * the rest fresh integer codes derived from the existing ones through FolioUtils. GetNextFolio
 * previews the next code without storing anything. GetFolios loads all codes on a background task,
 * so TryCreate can look up RFCs at the same time. Every query passes IdentityWorkID to Find, and
 * most also filter on InstanceID.
 */
namespace LanvoDor.CommonApp.Core
{
    using LanvoDor.Common.Base.Schema.Parameters.Base;
    using LanvoDor.Common.ManageException;
    using LanvoDor.CommonApp.Core;
    using LanvoDor.LocalStorage.Common;
    using LanvoDor.LocalStorage.ManageException;
    using LanvoDor.Storage.CommonApp.Provider;
    using QuabeTix.CommonApp.Schema;
    using QuabeTix.CommonApp.Schema.Exceptions;
    using QuabeTix.CommonApp.Validator;
    using QuabeTix.CommonEntities.Schema;
    using Newtonsoft.Json;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Reflection;
    using System.Text.RegularExpressions;
    using System.Threading;
    using System.Threading.Tasks;

    /// <summary>  
    /// CustomerManager  
    /// </summary>  
    public class CustomerManager : RecordBase2<Customer>
    {
        /// <summary>
        /// IRepositoryBase {ItemType}
        /// </summary>
        public static CustomerManager Instance => new CustomerManager();

        /// <summary>
        /// TryCreate locks on this value. It is a string literal, which the runtime interns, so
        /// every CustomerManager shares this one lock object even though Instance builds a new
        /// manager on each access; that shared object is what serializes code assignment across
        /// callers.
        /// </summary>
        private readonly string m_Locker = "THREAD_LOCKER_CUSTOMER";

        /// <summary>
        /// Constructor CustomerManager
        /// </summary>
        private CustomerManager()
        {
            // Runs once per manager, and Instance creates a new manager on every access.
            this.InitializeContext<BritevexContext>();
        }

        public CreateUpdateCustomersResult Create(CreateUpdateCustomersParams customerToCreate)
        {
            // Throws before anything is written if the validator or the code, CLABE or name checks
            // reject the list.
            this.BeforeCreate(customerToCreate);

            try
            {
                this.Create(customerToCreate.ListCustomer, customerToCreate.IdentityWorkID);
            }
            catch (Exception e)
            {
                // A unique-code violation is recognized only by the index name
                // IX_Customer_UniqueCode appearing in the exception text, which through ToString
                // includes inner exceptions. It becomes CustomerException 2812, and any other
                // failure propagates.
                if (e.ToString().Contains("IX_Customer_UniqueCode"))
                {
                    ManagerException.Throw<CustomerException>(MethodBase.GetCurrentMethod(), "El código ya se encuentra registrado.", 2812);
                }
                else
                {
                    throw e;
                }
            }

            // The result carries no data; success is signaled by returning without an exception.
            return new CreateUpdateCustomersResult();

        }

        public CreateUpdateCustomersResult TryCreate(CreateUpdateCustomersParams customerToCreate)
        {
            // The lock covers everything from reading existing codes to inserting, so concurrent
            // TryCreate calls cannot interleave their code assignment. The finally block releases
            // it even when a step throws.
            Monitor.Enter(this.m_Locker);
            try
            {
                // Starts loading every existing code on a background task; nothing waits for it
                // until folio.Result, so the RFC lookup below runs alongside it.
                var folio = this.GetFolios(customerToCreate.IdentityWorkID, customerToCreate.InstanceID);

                var existingCustomes = this.GetByRFCsImpl(
                    customerToCreate.ListCustomer.Select(c => c.RFC).ToList(),
                    customerToCreate.IdentityWorkID,
                    customerToCreate.InstanceID);

                // Except keeps the incoming customers that the comparer does not match to a stored
                // one. As a set operation it also collapses incoming customers the comparer finds
                // equal to each other, keeping the first. Example: with incoming A, B, C and B
                // matching a stored customer, A and C remain.
                var newCustomers = customerToCreate.ListCustomer
                    .Except(existingCustomes, new CustomerRFCEqualComparer())
                    .ToList();

                // Blocks until the background code load finishes; an exception thrown there
                // surfaces here wrapped in an AggregateException.
                var folios = folio.Result;
                foreach (var item in newCustomers)
                {
                    // Each new customer's incoming Code is overwritten. Adding the chosen code to
                    // the list lets the next GetNextFolio call take it into account.
                    var potential = FolioUtils.GetNextFolio(folios);
                    item.Code = potential;
                    folios.Add(potential);
                }

                // Goes straight to the base Create, so BeforeCreate's checks and the
                // IX_Customer_UniqueCode translation are not applied on this path.
                this.Create(newCustomers, customerToCreate.IdentityWorkID);
            }
            finally
            {
                Monitor.Exit(this.m_Locker);
            }

            var result = new CreateUpdateCustomersResult();
            return result;
        }

        public GetCustomerNextFolioResult GetNextFolio(GetCustomerNextFolioParams customerToCreate)
        {
            // Reads every existing code for the company and instance and waits for it at once. No
            // lock is taken and nothing is stored, so a concurrent TryCreate can assign the same
            // value before the caller uses it.
            var folio = this.GetFolios(customerToCreate.IdentityWorkID, customerToCreate.InstanceID);

            var preFolios = folio.Result;

            var nextFolio = FolioUtils.GetNextFolio(preFolios);

            return new GetCustomerNextFolioResult()
            {
                NextFolio = nextFolio
            };
        }

        private Task<List<int>> GetFolios(Guid company, Guid instanceId)
        {
            // The list holds each customer's Code, repeats included, in the order GetAll returns
            // them.
            var pFolio = Task.Factory.StartNew(() =>
            {
                var getAllCustomerParams = new GetAllCustomersParams();
                getAllCustomerParams.IdentityWorkID = company;
                getAllCustomerParams.InstanceID = instanceId;
                var allFolios = this.GetAll(getAllCustomerParams);
                return allFolios.ListCustomer.Select(x => x.Code).ToList();
            });
            return pFolio;
        }

        public CreateUpdateCustomersResult Update(CreateUpdateCustomersParams customerToCreate)
        {
            this.BeforeUpdate(customerToCreate);

            try
            {
                this.Update(customerToCreate.ListCustomer, customerToCreate.IdentityWorkID);
            }
            catch (Exception e)
            {
                if (e.ToString().Contains("IX_Customer_UniqueCode"))
                {
                    ManagerException.Throw<CustomerException>(MethodBase.GetCurrentMethod(), "El código ya se encuentra registrado.", 2812);
                }
                else
                {
                    throw e;
                }
            }
            return new CreateUpdateCustomersResult();
        }

        public GetCustomersResult GetAll(GetAllCustomersParams getAllCustomersParams)
        {
            PagingParams pagingParams = new PagingParams(Int32.MaxValue, 1, null);
            // Only the instance is filtered here; the company scope reaches Find through
            // IdentityWorkID.
            Expression<Func<Customer, bool>> predicate = e => e.InstanceID == getAllCustomersParams.InstanceID ;

            List<Customer> listResultClients = this.Find(
                predicate,
                pagingParams,
                null,
                null,
                getAllCustomersParams.IdentityWorkID);

            return new GetCustomersResult()
            {
                ListCustomer = listResultClients
            };
        }

        private List<Customer> GetByRFCsImpl(List<string> rfcList, Guid company, Guid instanceId)
        {
            PagingParams pagingParams = new PagingParams(Int32.MaxValue, 1, null);
            // An empty rfcList matches no customer, in which case TryCreate treats every incoming
            // customer as new.
            Expression<Func<Customer, bool>> predicate = e => rfcList.Contains(e.RFC) && e.InstanceID == instanceId;
            return this.Find(
                predicate,
                pagingParams,
                null,
                null,
                company);
        }

        public GetCustomersResult GetByIds(GetCustomersByIDParams getCustomersByIDParams)
        {
            List<Guid> ids = getCustomersByIDParams.Ids;
            Expression<Func<Customer, bool>> predicate = null;
            // InstanceID is copied to a plain Guid before the lambda is built, so the expression
            // compares non-nullable values. When InstanceID is null the default Guid is never
            // used, because the ID-only predicate is chosen instead.
            Guid instanceID = getCustomersByIDParams.InstanceID.GetValueOrDefault();

            PagingParams pagingParams = new PagingParams(Int32.MaxValue, 1, null);

            if (getCustomersByIDParams.InstanceID.HasValue)
            {
                predicate = e => e.InstanceID == instanceID && ids.Contains(e.ID);
            }
            else
            {
                predicate = e => ids.Contains(e.ID);
            }

            // IDs with no stored customer are simply absent from the result; BeforeDelete detects
            // them by comparing counts.
            List<Customer> listResultClients = this.Find(
                predicate,
                pagingParams,
                null,
                null,
                getCustomersByIDParams.IdentityWorkID);

            return new GetCustomersResult()
            {
                ListCustomer = listResultClients
            };
        }

        public GetCustomersResult Get(GetCustomersParams getCustomersParams)
        {
            // Passes the caller's expression unchanged with the three middle arguments null, and
            // adds no InstanceID filter of its own.
            List<Customer> listResultClients = base.Find(
                getCustomersParams.Expression,
                null,
                null,
                null,
                getCustomersParams.IdentityWorkID);

            return new GetCustomersResult()
            {
                ListCustomer = listResultClients
            };
        }

        public DeleteCustomersResult Delete(DeleteCustomersParams deleteCustomersParams)
        {
            // If any ID is missing, BeforeDelete throws 2813 and no delete is attempted.
            this.BeforeDelete(deleteCustomersParams);
            base.Delete(deleteCustomersParams.ToDelete, deleteCustomersParams.IdentityWorkID);

            return new DeleteCustomersResult();
        }

        private void BeforeCreate(CreateUpdateCustomersParams createUpdateCustomersParams)
        {
            var customerValidator = new CustomersValidator();

            customerValidator.ValidateCreationFields(createUpdateCustomersParams);

            this.ValidateDuplicateCodeRegex(createUpdateCustomersParams.ListCustomer);
        }

        private void BeforeUpdate(CreateUpdateCustomersParams createUpdateCustomersParams)
        {
            var customerValidator = new CustomersValidator();

            customerValidator.ValidateCreationFields(createUpdateCustomersParams);

            this.ValidateDuplicateCodeRegex(createUpdateCustomersParams.ListCustomer);

            // The count check below fails with 2813 when any supplied ID has no stored customer.
            var customer = this.GetById(createUpdateCustomersParams.ListCustomer.Select(x => x.ID).ToList(), null, createUpdateCustomersParams.IdentityWorkID);

            if (customer.Count != createUpdateCustomersParams.ListCustomer.Count)
            {
                ManagerException.Throw<CustomerException>(MethodBase.GetCurrentMethod(), "Uno o varios clientes proporcionados no existen.", 2813);
            }
        }

        private void ValidateDuplicateCodeRegex(List<Customer> listCustomer)
        {
            // Groups by Code and keeps every member after the first of each group, so the list is
            // non-empty only when a code repeats. Example: codes 5, 7, 5 give groups {5,5} and
            // {7}; skipping one from each leaves one customer, so 2811 is thrown.
            var tempValue = listCustomer
                .GroupBy(p => p.Code)
                .SelectMany(x => x.Skip(1))
                .ToList();

            if (tempValue.Any<Customer>())
            {
                ManagerException.Throw<CustomerException>(MethodBase.GetCurrentMethod(), "Se proporcionaron códigos de clientes repetidos.", 2811);
            }

            // Customers are checked in order and the first failing one throws, so later ones are
            // not examined.
            listCustomer.ForEach(x =>
            {
                // A null or empty CLABE is allowed. Otherwise it must contain only letters and
                // digits and be at most 20 characters, and either failure reports 2810.
                if (!string.IsNullOrEmpty(x.CLABE))
                {
                    Regex regex = new Regex("^[0-9A-Za-z]+$");

                    if (!regex.IsMatch(x.CLABE))
                    {
                        ManagerException.Throw<CustomerException>(MethodBase.GetCurrentMethod(), "La CLABE proporcionada no tiene una estructura valida.", 2810);
                    }


                    if (x.CLABE.Length > 20)
                    {
                        ManagerException.Throw<CustomerException>(MethodBase.GetCurrentMethod(), "La CLABE proporcionada no tiene una estructura valida.", 2810);
                    }
                }

                // The name may be empty (\w* can match nothing), or runs of word characters
                // separated by single whitespace characters with at most one trailing whitespace.
                // "Ana Lopez" and "Ana " pass; "Ana  Lopez" and "Ana-Lopez" fail. Regex.IsMatch
                // throws ArgumentNullException if Name is null.
                var onlyLettersRegex = "^\\w*(\\s\\w+)*\\s?$";

                var regexResult = Regex.IsMatch(x.Name, onlyLettersRegex);

                if(!regexResult)
                {
                    ManagerException.Throw<CustomerException>(MethodBase.GetCurrentMethod(), "El nombre proporcionado tiene caracteres inválidos o esta vació.", 2809);
                }
            });
        }

        private void BeforeDelete(DeleteCustomersParams deleteCustomersParams)
        {
            // Searches within the request's instance when InstanceID is set. The predicate returns
            // each stored row once, so a repeated ID also trips the count check: ToDelete A, A
            // with A stored yields one customer against two IDs and throws 2813.
            var customers = this.GetByIds(new GetCustomersByIDParams()
            {
                IdentityWorkID = deleteCustomersParams.IdentityWorkID,
                Ids = deleteCustomersParams.ToDelete,
                InstanceID = deleteCustomersParams.InstanceID
            });

            if (customers.ListCustomer.Count != deleteCustomersParams.ToDelete.Count)
            {
                ManagerException.Throw<CustomerException>(MethodBase.GetCurrentMethod(), "Uno o varios clientes proporcionados no existen.", 2813);
            }
        }

        /// <summary>  
        /// GetRepositoryName  
        /// </summary>  
        protected override string GetRepositoryName()
        {
            return "CustomerRepository";
        }

    }
}
