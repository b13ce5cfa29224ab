/*
 * Keeps per-company, per-instance records of fiscal product/service codes in a repository and
 * enriches them from a fiscal catalog that a client loads into a static list whenever a manager is
 * constructed. CreateIfNotExist expands each requested code into its chain of ancestors from that
 * list and builds new records from the chain. It hands them to Conciliate, which stores only codes
 * not yet present and then registers the new IDs with the account segment manager. The filtered
 * read methods match on instance and company, then fill each record's Description from the same
 * cached list. Every constructor reloads the catalog and replaces the shared static client and
 * list, so all instances read whichever list was loaded last.
 */
using System;
using System.
Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using LanvoDor.LocalStorage.ManageException;
using LanvoDor.Storage.CommonApp.Provider;
using QuabeTix.CommonApp.Schema;
using QuabeTix.CommonEntities.Client;
using QuabeTix.CommonEntities.Schema;
using LanvoDor.LocalStorage.Common;

namespace LanvoDor.CommonApp.Core
{
    /// <summary>
    /// Create, update, delete, find and the before/after hooks come from RecordBase2; the public
    /// methods mostly wrap those calls with request and result objects.
    /// </summary>
    public class SATProductServiceCatalogManager : RecordBase2<SATProductServiceCatalog>
	{
        #region Private Atributtes
        /// <summary>
        /// Static, so it is shared by all instances and overwritten by each constructor.
        /// </summary>
        static IFiscalProductServiceClient _fiscalProductServiceClient;
		/// <summary>
		/// Full fiscal catalog used for ancestor walks and descriptions; FindParents rewrites
		/// Parent on these same objects.
		/// </summary>
		static List<FiscalProductService> fiscalProductService;
        static ConcurrentDictionary<string, List<SATProductServiceCatalog>> satServiceCatalog;
        #endregion

        #region Public Atributtes
        /// <summary>
        /// Each read of this property builds a new manager through the private constructor, which
        /// creates a client and fetches the whole catalog again.
        /// </summary>
        public static SATProductServiceCatalogManager Instance { get { return new SATProductServiceCatalogManager(); } }
        #endregion

        #region Constructors
        static SATProductServiceCatalogManager()
        {
			satServiceCatalog = new ConcurrentDictionary<string, List<SATProductServiceCatalog>>();
        }

        /// <summary>
        /// Builds its client from configuration and loads the catalog synchronously, so an
        /// exception from GetAll surfaces from the Instance getter.
        /// </summary>
        private SATProductServiceCatalogManager() : base()
        {
            base.InitializeContext<BritevexContext>(null);

			// Obtener cliente
			_fiscalProductServiceClient = new FiscalProductServiceClient(string.Empty, ClientConfiguration.GetAdapterFromConfig());

			// Obtener lista de productos
			fiscalProductService = _fiscalProductServiceClient.GetAll().FiscalProductService;
        }

        /// <summary>
        /// Lets callers supply the catalog client and repository; the catalog is still fetched here
        /// and replaces the static list that other instances see.
        /// </summary>
        public SATProductServiceCatalogManager(IFiscalProductServiceClient fiscalProductServiceClient, LanvoDor.LocalStorage.IRepository3<SATProductServiceCatalog> repository) : base()
        {
            var context1 = new LanvoDor.Storage.CommonApp.Provider.BritevexContext();
            base.InitializeContext<LanvoDor.Storage.CommonApp.Provider.BritevexContext>(context1);
            _fiscalProductServiceClient = fiscalProductServiceClient;
            // Assigned after InitializeContext, so any repository set there is replaced by the
            // supplied one.
            base.repository = repository;

			// Obtener lista de productos
			fiscalProductService = _fiscalProductServiceClient.GetAll().FiscalProductService;
        }

        #endregion

		#region Public Methods
        /// <summary>
        /// Returns an empty result whether or not anything was inserted; errors other than a
        /// tolerated duplicate-key error propagate.
        /// </summary>
        public CreateSATProductServiceCatalogResult CreateIfNotExist(CreateSATProductServiceIfNotExist createSATProductServiceIfNotExist)
		{
            //se obtienen los productos
            List<FiscalProductService> treeProducts = GetProducts(createSATProductServiceIfNotExist);

            List<SATProductServiceCatalog> toCreate = new List<SATProductServiceCatalog>();
            foreach (var product in treeProducts)
            {
                // Each product in the chain gets a fresh ID, and Parent is whatever FindParents
                // left, which is empty for short parent codes.
                toCreate.Add(new SATProductServiceCatalog
                {
                    ID = Guid.NewGuid(),
                    Code = product.Code,
                    Parent = product.Parent,
                    company = createSATProductServiceIfNotExist.IdentityWorkID,
                    InstanceID = createSATProductServiceIfNotExist.InstanceID,
                    user = createSATProductServiceIfNotExist.user
                });
            }
            // Passing true makes Conciliate swallow duplicate-key errors, which can occur when the
            // same codes are inserted between its lookup and its insert.
            Conciliate(toCreate, createSATProductServiceIfNotExist.IdentityWorkID, createSATProductServiceIfNotExist.InstanceID, true);
            return new CreateSATProductServiceCatalogResult();
		}

        public GetSATProductServiceCatalogResult GetAll(GetAllSATProductService getAllSATProductService)
        {
            // Only records matching both the instance and the company satisfy this filter.
            var expression = (Expression<Func<SATProductServiceCatalog, bool>>)(u =>
                 u.InstanceID == getAllSATProductService.InstanceID
                  && u.company == getAllSATProductService.IdentityWorkID);

            // The arguments 1 and int.MaxValue are passed so the whole filtered set is requested
            // in one call.
            var list = this.repository.Find(expression, null, 1, int.MaxValue, null, getAllSATProductService.IdentityWorkID);
            // Overwrites Description on each returned record from the cached catalog.
            SetDescription(list);

            return new GetSATProductServiceCatalogResult { SATProductServiceCatalog = list };
        }

        public GetSATProductServiceCatalogResult GetByIds(GetByIDsSATProductService getByIDSATProductService)
        {
            // An empty IDs list matches no record.
            var expression = (Expression<Func<SATProductServiceCatalog, bool>>)(u =>
                 u.InstanceID == getByIDSATProductService.InstanceID
                  && u.company == getByIDSATProductService.IdentityWorkID
                  && getByIDSATProductService.IDs.Contains(u.ID));

            var list = this.repository.Find(expression, identityWorkID: getByIDSATProductService.IdentityWorkID);
            SetDescription(list);

            return new GetSATProductServiceCatalogResult { SATProductServiceCatalog = list };
        }

        /// <summary>
        /// Conciliate calls this with setDescription false because it reads only the codes.
        /// </summary>
        public GetSATProductServiceCatalogResult GetByCodes(GetByCodeSATProductService getByCodeSATProductService, bool setDescription = true)
        {
            var expression = (Expression<Func<SATProductServiceCatalog, bool>>)(u =>
                 u.InstanceID == getByCodeSATProductService.InstanceID
                  && u.company == getByCodeSATProductService.IdentityWorkID
                  && getByCodeSATProductService.Codes.Contains(u.Code));

            var list = this.repository.Find(expression, identityWorkID: getByCodeSATProductService.IdentityWorkID);
            if (setDescription)
            {
                SetDescription(list);
            }

            return new GetSATProductServiceCatalogResult { SATProductServiceCatalog = list };
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Inserts only those entries of list whose Code is not yet stored for the company and
        /// instance, then registers their IDs as account segments.
        /// </summary>
        private void Conciliate(List<SATProductServiceCatalog> list, Guid company, Guid instanceID, bool ignoreDuplicateKeyViolation)
        {
            var filterParam = new GetByCodeSATProductService()
            {
                Codes = list.Select(p => p.Code).ToList(),
            };

            filterParam.IdentityWorkID = company;
            filterParam.InstanceID = instanceID;
            GetSATProductServiceCatalogResult currenctCatalog = GetByCodes(filterParam, false);
           
            List<string> bds = currenctCatalog.SATProductServiceCatalog.Select(x => x.Code).ToList();
            // Matching is exact and case-sensitive here. Example: list codes X, Y, Z with Y
            // already stored leaves X and Z; if all exist, nothing is written and AfterCreate is
            // not called.
            List<SATProductServiceCatalog> SATProductServiceCatalogs = list.Where(p => !bds.Contains(p.Code)).ToList();

            if (SATProductServiceCatalogs.Any())
            {
                try
                {
                    base.Create(SATProductServiceCatalogs, company);
                    // Runs only after the insert returns, so segments are not created when
                    // base.Create throws.
                    AfterCreate(SATProductServiceCatalogs);
                }
                catch (LocalStorageException ex)
                {
                    // The duplicate-key case is recognized only by this message text; when it
                    // matches and ignoring is on, AfterCreate is skipped and the method returns
                    // normally.
                    if (!ignoreDuplicateKeyViolation || !ex.ToString().Contains("Cannot insert duplicate key row in object"))
                    {
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Expands the requested codes into the union of their ancestor chains from the cached
        /// catalog.
        /// </summary>
        private List<FiscalProductService> GetProducts(CreateSATProductServiceIfNotExist createSATProductServiceIfNotExist)
        {
            ConcurrentBag<FiscalProductService> treeFiscalProductService = new ConcurrentBag<FiscalProductService>();
            // Codes are processed concurrently into a thread-safe bag; checks and adds on
            // different threads interleave, so a product can be added twice, and the final GroupBy
            // on Code keeps one per code. Example: C1 and C2 sharing parent P can leave C1, P, C2,
            // P in the bag and C1, P, C2 after grouping, in no set order.
            Parallel.ForEach(createSATProductServiceIfNotExist.Codes, (code) =>
            {
                // Skips a code already in the bag, such as one added earlier as an ancestor of
                // another code.
                var childs = treeFiscalProductService.Select(p => p.Code).ToList();
                if (!childs.Where(p => p == code).Any())
                {
                    // A code absent from the catalog yields an empty chain, so no record is
                    // created for it.
                    List<FiscalProductService> internalParents = FindParents(code);
                    internalParents.ForEach(treeProduct =>
                    {
                        treeFiscalProductService.Add(treeProduct);
                    });
                }
            });

            // Devolver lista de productos sin repetidos
            return treeFiscalProductService.GroupBy(t => t.Code).Select(g => g.First()).ToList();
        }

        private void SetDescription(List<SATProductServiceCatalog> list)
        {
            for (int i = 0; i < list.Count; i++)
            {
                // Codes match case-insensitively, so a stored "abc" takes the description of
                // catalog code "ABC"; the first match wins.
                var item = fiscalProductService.FirstOrDefault(b => b.Code.Equals(list[i].Code, StringComparison.InvariantCultureIgnoreCase));
                // Unknown codes get an empty description, and double quotes are stripped from
                // found ones.
                list[i].Description = item == null ? "" : item.Description.Replace("\"", "");
            }
        }

        /// <summary>
        /// Returns the product for code followed by its parent, grandparent and so on, stopping at
        /// the first code missing from the catalog or at an empty parent.
        /// </summary>
        private List<FiscalProductService> FindParents(string code)
        {
            string paramSearch = code;
            List<FiscalProductService> products = new List<FiscalProductService>();
            FiscalProductService producto = new FiscalProductService();
            do
            {
                producto = fiscalProductService.FirstOrDefault(x => x.Code.Equals(paramSearch, StringComparison.InvariantCultureIgnoreCase));
                if (producto == null)
                {
                    // Keeps the chain collected so far, so a missing ancestor cuts the walk short.
                    break;
                }

                // A Parent of 7 characters or fewer is treated as no parent and written back onto
                // the shared catalog object, which ends the walk. Example: "12345678" (8
                // characters) is followed, "1234567" becomes empty.
                producto.Parent = producto.Parent.Length > 7 ? producto.Parent : string.Empty;
                products.Add(producto);
                if (!string.IsNullOrEmpty(producto.Parent))
                {
                    paramSearch = producto.Parent;
                }
                

            } while (!string.IsNullOrEmpty(producto.Parent));

            return products;
        }

        private void AfterCreate(List<SATProductServiceCatalog> sATProductServiceCatalogs)
        {
            CommonAppAccountSegmentManager commonAppAccountSegmentManager = CommonAppAccountSegmentManager.Instance;
            // Called only when the list is non-empty, so FirstOrDefault returns an element; the
            // first record's pair is used because every entry built by CreateIfNotExist carries
            // the same instance and company.
            Guid instanceID = sATProductServiceCatalogs.FirstOrDefault().InstanceID;
            Guid company = sATProductServiceCatalogs.FirstOrDefault().company;

            // Registers every new record ID under the product/service segment type.
            commonAppAccountSegmentManager.Create(sATProductServiceCatalogs.Select(p => p.ID).ToList(), CommonAppAccountSegmentConstants.SATProductServiceCatalogType, company, instanceID);
        }

        #endregion

        #region Create
        /// <summary>
        /// Inserts the given records directly, without the existence check or segment registration
        /// that CreateIfNotExist performs.
        /// </summary>
        public CreateSATProductServiceCatalogResult Create(CreateSATProductServiceCatalogParams toCreate)
        {
            base.Create(toCreate.SATProductServiceCatalog, toCreate.IdentityWorkID);
            return new CreateSATProductServiceCatalogResult();
        }
        #endregion

        #region UPDATE

        public UpdateSATProductServiceCatalogResult Update(UpdateSATProductServiceCatalogParams toUpdate)
        {
            base.Update(toUpdate.SATProductServiceCatalog, toUpdate.IdentityWorkID);
            return new UpdateSATProductServiceCatalogResult();
        }

        #endregion
        #region Get
        /// <summary>
        /// Unlike GetAll, GetByIds and GetByCodes, applies the caller's expression as given and
        /// does not fill Description.
        /// </summary>
        public GetSATProductServiceCatalogResult Get(GetSATProductServiceCatalogParams searchParams)
        {
            var list = base.Find(searchParams.Expression, identityWorkID: searchParams.IdentityWorkID);
            return new GetSATProductServiceCatalogResult()
            {
                SATProductServiceCatalog = list
            };
        }
        #endregion

        #region DELETE

        public DeleteSATProductServiceCatalogResult Delete(DeleteSATProductServiceCatalogParams toDelete)
        {
            base.Delete(toDelete.SATProductServiceCatalogIds, toDelete.IdentityWorkID);

            return new DeleteSATProductServiceCatalogResult();
        }

        #endregion

        #region Validations
        /// <summary>
        /// These hooks only defer to the base class, so its behavior applies unchanged.
        /// </summary>
        protected override void BeforeCreateUpdate(List<SATProductServiceCatalog> objectsToCreate)
        {
            base.BeforeCreateUpdate(objectsToCreate);
        }

        protected override void AfterCreateUpdateRecord(List<SATProductServiceCatalog> objectToCreate)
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

        public override SATProductServiceCatalog GetById(Guid IdEntity, string[] objectsToInclude = null, Guid identityWorkID = default)
        {
            return base.GetById(IdEntity, objectsToInclude, identityWorkID);
        }

        public override List<SATProductServiceCatalog> GetAll(LanvoDor.Common.Base.Schema.Parameters.Base.PagingParams paging, string[] objectsToInclude = null, Guid identityWorkID = default)
        {
            return base.GetAll(paging, objectsToInclude, identityWorkID);
        }

        /// <summary>
        /// Queries the repository directly; Description is left as stored.
        /// </summary>
        public List<SATProductServiceCatalog> FindByExpression(Expression<Func<SATProductServiceCatalog, bool>> expression, string[] objectsToInclude = null, Guid identityWorkID = default)
        {
            return this.repository.Find<SATProductServiceCatalog>(expression, objectsToInclude, identityWorkID: identityWorkID);
        }

        /// <summary>
        /// Returned to the base class as this manager's repository name.
        /// </summary>
        protected override string GetRepositoryName()
        {
            return "SATProductServiceCatalogRepository";
        }

    }
}
