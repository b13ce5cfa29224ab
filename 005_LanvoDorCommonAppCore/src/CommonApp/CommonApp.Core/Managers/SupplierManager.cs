/*
 * Manages supplier records on top of the generic RecordBase2 repository base: filtered reads,
 * create, update, bulk import, delete and create-if-missing. Every write path follows the same
 * order. It first blanks the foreign-only fields of suppliers that are not of the Foreign
 * third-party type. It then loads the active suppliers of the instance and the company's banks,
 * runs a create or update validator, and only then calls the base repository operation. Storage
 * exceptions are matched by message text against constraint names and become SuppliersException
 * with fixed error codes. The import variants collect these as CreateSupplierException entries
 * instead of throwing. The read helpers run repository calls inside Task.Run, keep any exception
 * in a local, and rethrow it after the await through HandleAsyncException.
 */
using QuabeTix.CommonApp.Validator;
using LanvoDor.LocalStorage;
using LanvoDor.LocalStorage.Common;
using LanvoDor.LocalStorage.ManageException;
using LanvoDor.Storage.CommonApp.Provider;
using QuabeTix.CommonApp.Schema;
using QuabeTix.CommonApp.Schema.Validation;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Threading.Tasks;
using LanvoDor.Common.Library.Public.ExpressionLambda;
using LanvoDor.Common.ManageException;
using LanvoDor.Common.Library.Public;
using LanvoDor.Common.Base.Schema.Parameters.Base;

namespace LanvoDor.CommonApp.Core
{
    /// <summary>
    /// Find, GetCount and the explicit base.CreateAsync, base.UpdateAsync and base.DeleteAsync
    /// calls come from the RecordBase2&lt;Supplier&gt; base, which this class specialises for
    /// Supplier.
    /// </summary>
    public class SupplierManager : RecordBase2<Supplier>
    {
        private static volatile SupplierManager instance;


        protected override string GetRepositoryName()
        {
            return "SupplierListRepository";
        }

        private static object syncRoot = new Object();
        /// <summary>
        /// Used only by Instance. It builds the context from the BritevexContext type with a null
        /// argument and takes its collaborators from their own static Instance properties, so
        /// nothing needs to be injected.
        /// </summary>
        private SupplierManager() : base()
        {
            InitializeContext<BritevexContext>(null);
            _accountSegmentManager = CommonAppAccountSegmentManager.Instance;
            _bankManager = BankManager.Instance;
        }

        private ICommonAppAccountSegmentManager _accountSegmentManager;
        private IBankManager _bankManager;

        /// <summary>
        /// Injection path. The caller supplies the repository, context and collaborators, and the
        /// repository field is assigned here directly after InitializeContext runs.
        /// </summary>
        public SupplierManager(IRepository3<Supplier> repository, BritevexContext britevexContext, ICommonAppAccountSegmentManager commonAppAccountSegmentManager, IBankManager bankManager) : base()
        {
            InitializeContext(britevexContext);
            this.repository = repository;
            _accountSegmentManager = commonAppAccountSegmentManager;
            _bankManager = bankManager;
        }


        /// <summary>
        /// Each read of this property returns a freshly built SupplierManager from the private
        /// constructor, so two reads never share fields.
        /// </summary>
        public static SupplierManager Instance
        {
            get
            {
                return new SupplierManager();
            }
        }
        // Listar solo proveedores.
        public async Task<GetSupplierListResult> GetAllAsync(GetAllSupplierParams getAllSupplierParams)
        {
            GetSupplierListResult result = new GetSupplierListResult();
            // Unpacks the parameter object. searchText is forwarded as given, so a null or blank
            // value adds no text filter in GetAllImplAsync.
            result = await GetAllImplAsync(getAllSupplierParams.IdentityWorkID, getAllSupplierParams.InstanceID, getAllSupplierParams.Paging, getAllSupplierParams.searchText);
            return result;
        }

        // Listar solo proveedores.
        public async Task<GetSupplierListResult> GetAllImplAsync(Guid company, Guid instanceId, Common.Base.Schema.Parameters.Base.PagingParams paging, string searchText = "")
        {
            // Both parallel tasks below write into this one object, but to different properties
            // (SupplierList and Total), so neither overwrites the other's data.
            GetSupplierListResult result = new GetSupplierListResult();
            // Holds the exception from a failing task. If both tasks fail, whichever assignment
            // happens last is the one rethrown.
            Exception asyncException = null;
            // Filtrar solo proveedores
            #region
            Expression<Func<Supplier, bool>> expression = u => u.InstanceID == instanceId && u.Active == true;

            // Holds the optional text predicate, which is combined with the base
            // instance-and-active predicate only when search text is present.
            Expression<Func<Supplier, bool>> andExpression;

            // Empty, null or whitespace-only text skips the text filter, so every active supplier
            // of the instance matches.
            if (!string.IsNullOrWhiteSpace(searchText))
            {
                // The text is uppercased once and compared with uppercased Code, Name and RFC,
                // which makes the match case-insensitive. For example, "abc" matches a supplier
                // named "Abc Corp" or an RFC containing "ABC".
                searchText = searchText.ToUpper();
                andExpression = u => u.Code.ToString().ToUpper().Contains(searchText) || u.Name.ToUpper().Contains(searchText) || u.RFC.ToUpper().Contains(searchText);
                // Utility.And joins the two predicates, so the text filter can only narrow the
                // instance/active result, never widen it.
                expression = Utility.And(expression, andExpression);
            }
            #endregion

            // The page query and the count run in parallel over the same expression. Total
            // therefore counts every match, not just the rows on the requested page.
            Task[] tasks = new Task[]
            {
                Task.Run(() => {
                    try
                    {
                        // Ordering comes from paging.OrderParams, which is cast to
                        // List<OrderParams> here.
                        result.SupplierList = Find(expression, paging, (List<OrderParams>)paging.OrderParams, null, company);
                        // Normalises each loaded supplier so that non-foreign suppliers come back
                        // with empty foreign fields.
                        result.SupplierList.ForEach(item => { SupplierThirdPartyTypeForeingDefaultValues(ref item); });
                    }
                    catch (Exception ex)
                    {
                        asyncException = ex;
                    }
                }),
                Task.Run(() => {
                    try
                    {
                        // The count uses the same filter with no includes, scoped to the company
                        // passed as identityWorkID.
                        result.Total = GetCount(expression, null, identityWorkID: company);
                    }
                    catch (Exception ex)
                    {
                        asyncException = ex;
                    }
                })
            };

            // Both task bodies catch their own exceptions, so WhenAll completes normally and
            // errors surface only through the next line.
            await Task.WhenAll(tasks);
            // Rethrows the captured exception outside the tasks, so callers do not receive an
            // AggregateException.
            HandleAsyncException(asyncException);
            return result;
        }
        /// <summary>
        /// Returns the active suppliers in the instance whose RFC appears in rfcList. Callers use
        /// it to detect suppliers that already exist.
        /// </summary>
        private async Task<List<Supplier>> GetByRFCsImplAsync(List<string> rfcList, Guid company, Guid instanceId)
        {
            List<Supplier> result = null;
            Exception asyncException = null;

            await Task.Run(() =>
            {
                try
                {
                    // Page size int.MaxValue on page 1, so every matching supplier comes back in
                    // one page with no truncation.
                    Common.Base.Schema.Parameters.Base.PagingParams defaultPaging = new Common.Base.Schema.Parameters.Base.PagingParams(int.MaxValue, 1, null);
                    Expression<Func<Supplier, bool>> expLambda = e => rfcList.Contains(e.RFC) && e.InstanceID == instanceId && e.Active == true;
                    // The result is normalised for foreign fields like the other reads before it
                    // leaves the task.
                    result = Find(expLambda, defaultPaging, identityWorkID: company);
                    //initialize foreing ThirdPartyTypeforeingFiscaldefaultvalues
                    result.ForEach(item => { SupplierThirdPartyTypeForeingDefaultValues(ref item); });
                }
                catch (Exception ex)
                {
                    asyncException = ex;
                }
            });

            // Rethrown after the await so a storage failure surfaces as the original exception
            // type.
            HandleAsyncException(asyncException);

            return result;
        }
        /// <summary>
        /// Runs the caller's own expression with no instance or active filter added. Only
        /// SupplierList is set on the result, and Total is left at its default.
        /// </summary>
        public async Task<GetSupplierListResult> GetAsync(GetSupplierListParams searchParams)
        {
            List<Supplier> result = null;
            Exception asyncException = null;
            await Task.Run(() =>
            {
                try
                {
                    // No paging is passed to this Find overload, so the caller's expression alone
                    // bounds the result.
                    result = Find(searchParams.Expression, identityWorkID: searchParams.IdentityWorkID);
                    result.ForEach(item => { SupplierThirdPartyTypeForeingDefaultValues(ref item); });
                }
                catch (Exception ex)
                {
                    asyncException = ex;
                }
            });

            HandleAsyncException(asyncException);
            return new GetSupplierListResult() { SupplierList = result };
        }


        /// <summary>
        /// Loads suppliers by ID within one instance. There is no Active filter, so inactive
        /// suppliers are returned as well. BeforeDelete relies on this to detect missing IDs.
        /// </summary>
        public async Task<List<Supplier>> GetByIdsImplAsync(List<Guid> supplierListIDS, Guid identityWorkID, Guid instanceID)
        {
            List<Supplier> result = null;
            Exception asyncException = null;
            await Task.Run(() =>
            {
                try
                {
                    Expression<Func<Supplier, bool>> expression = e => e.InstanceID == instanceID && supplierListIDS.Contains(e.ID);

                    // Uses the default paging, so the returned list is bounded by whatever page
                    // GetDefaultPaging describes.
                    result = Find(expression, PagingUtilities.GetDefaultPaging(), null, null, identityWorkID);
                    result.ForEach(item => { SupplierThirdPartyTypeForeingDefaultValues(ref item); });
                }
                catch (Exception ex)
                {
                    asyncException = ex;
                }
            });
            HandleAsyncException(asyncException);
            return result;
        }

        /// <summary>
        /// Order matters here. Normalising first means the validator sees blank foreign fields on
        /// non-foreign suppliers. The comparison set is the active suppliers of the instance plus
        /// the company's banks.
        /// </summary>
        private async Task BeforeCreate(CreateSupplierParams toCreate)
        {
            // exception is thrown if the input it not valid.
            SetThirdPartyTypeNotForeingDefaultValues(ref toCreate);
            ValidateSupplierParams param = new ValidateSupplierParams()
            {
                SupplierListDB = (await GetAllImplAsync(toCreate.IdentityWorkID, toCreate.InstanceID, PagingUtilities.GetDefaultPaging())).SupplierList,
                SupplierList = toCreate.SupplierList,
                Banks = GetBanks(toCreate.IdentityWorkID)
            };

            // The create validator throws on invalid input, so CreateAsync never reaches storage
            // with a rejected list.
            SupplierCreateValidator validator = new SupplierCreateValidator();

            validator.Validate(param);
        }

        /// <summary>
        /// Same preparation as BeforeCreate, but ValidateImport returns per-supplier errors instead
        /// of throwing, so an import can report problems and continue.
        /// </summary>
        private async Task<List<CreateSupplierException>> BeforeCreateImport(CreateSupplierParams toCreate)
        {
            // exception is thrown if the input it not valid.
            SetThirdPartyTypeNotForeingDefaultValues(ref toCreate);
            ValidateSupplierParams param = new ValidateSupplierParams()
            {
                SupplierListDB = (await GetAllImplAsync(toCreate.IdentityWorkID, toCreate.InstanceID, PagingUtilities.GetDefaultPaging())).SupplierList,
                SupplierList = toCreate.SupplierList,
                Banks = GetBanks(toCreate.IdentityWorkID)
            };

            SupplierCreateValidator validator = new SupplierCreateValidator();

            return validator.ValidateImport(param);
        }

        /// <summary>
        /// Validates both halves of an import against a single snapshot of existing suppliers and
        /// banks: ToCreate with the create validator and ToUpdate with the update validator.
        /// </summary>
        private async Task<ValidationReport> BeforeImport(ImportSupplierParams importParams, bool returnReport = false)
        {
            // exception is thrown if the input it not valid.
            SetThirdPartyTypeNotForeingDefaultValues(ref importParams);
            GetSupplierListResult existingSuppliers = await GetAllImplAsync(importParams.IdentityWorkID, importParams.InstanceID, PagingUtilities.GetDefaultPaging());

            var banks = GetBanks(importParams.IdentityWorkID);
            var validateCreateParam = new ValidateSupplierParams(existingSuppliers.SupplierList, importParams.ToCreate, banks,false);
            var validateUpdateParam = new ValidateSupplierParams(existingSuppliers.SupplierList,importParams.ToUpdate, banks, false);
 
            SupplierCreateValidator createValidator = new SupplierCreateValidator();
            // The create report becomes the combined report. The update findings are merged into
            // it next, so ImportAsync can filter both lists with one set of keys.
            var result = createValidator.Validate(validateCreateParam);
            SupplierUpdateValidator updateValidator = new SupplierUpdateValidator();
            result.Merge(updateValidator.Validate(validateUpdateParam));

            return result;
        }
        public async Task<CreateSupplierListResult> CreateAsync(CreateSupplierParams toCreate)
        {
            CreateSupplierListResult result = new CreateSupplierListResult();
            // Validation runs outside the try, so validator exceptions propagate unchanged and are
            // never passed to the constraint mapping.
            await BeforeCreate(toCreate);
            try
            {
                await base.CreateAsync(toCreate.SupplierList, toCreate.IdentityWorkID);
            }
            catch(Exception ex)
            {
                // For storage errors, the mapping throws a SuppliersException with a specific code
                // when the message matches a known constraint. Otherwise execution falls through
                // and the caught exception is rethrown.
                if (ex is LocalStorageException)
                {
                    mapReferentialIntegrityViolation(ex as LocalStorageException);
                }
                throw ex;
            }
            // The result carries no data. A normal return simply means the insert succeeded.
            return result;
        }

        /// <summary>
        /// Never throws for storage failures. Validation errors and insert errors are both returned
        /// in result.Erros.
        /// </summary>
        public async Task<CreateSupplierFromImportListResult> CreateFromImportAsync(CreateSupplierParams toCreate)
        {
            CreateSupplierFromImportListResult result = new CreateSupplierFromImportListResult();
            var res = await BeforeCreateImport(toCreate);

            // All validator findings are added before the insert is attempted.
            result.Erros.AddRange(res);

            try
            {
                // An empty list skips the storage call entirely, so the result holds only
                // validation findings.
                if (toCreate.SupplierList.Any())
                {
                    await base.CreateAsync(toCreate.SupplierList, toCreate.IdentityWorkID);

                }
            }
            catch(LocalStorageException locale)
            {
                // A storage failure becomes one mapped entry that carries the error code and
                // message but no supplier ID, code or RFC.
                List<CreateSupplierException> exceptions = lookForReferentialIntegrityViolationImport(locale);
                result.Erros.AddRange(exceptions);
            }
            catch (Exception ex)
            {
                // Any other failure is reported once per supplier in the batch, each entry
                // carrying the same exception with that supplier's Code, ID and RFC.
                toCreate.SupplierList.ForEach(p => result.Erros.Add(new CreateSupplierException
                {
                    Code = p.Code,
                    Exception = ex,
                    Id = p.ID,
                    RFC = p.RFC
                }));
            }
            return result;
        }

        private void HandleAsyncException(Exception asyncException)
        {
            // Ya que si lanzamos la excepción dentro del task, esta se agrega a la colección de Inner exceptions
            //   de la excepción AggregateException que es devuelta por los métodos de sincronización
            if (asyncException != null)
            {
                // A BaseException is raised again through ManagerException.Throw with its message
                // and ErrorCode, so the error code reaches the caller.
                if (asyncException is BaseException baseManageException)
                {
                    ManagerException.Throw<BaseException>(MethodBase.GetCurrentMethod(), baseManageException.Message, baseManageException.ErrorCode);
                }
                // Any other exception type is rethrown as it is.
                throw asyncException;
            }
        }

        /// <summary>
        /// Inserts only the suppliers whose RFC is not already active in the instance, and skips
        /// the validators entirely. It returns an empty result whether or not anything was
        /// inserted.
        /// </summary>
        public async Task<CreateSupplierListResult> TryCreateAsync(CreateSupplierParams supplierToCreate)
        {
            // The RFCs of all incoming suppliers are looked up in one query.
            var suppliers = await GetByRFCsImplAsync(supplierToCreate.SupplierList.Select<Supplier, string>(s => s.RFC).ToList<string>(), supplierToCreate.IdentityWorkID, supplierToCreate.InstanceID);
            // Except with SupplierRFCEqualComparer drops incoming suppliers equal to an existing
            // one. Because Except yields each element once, incoming entries the comparer treats
            // as equal also collapse to a single insert.
            List<Supplier> toCreate = supplierToCreate.SupplierList.Except(suppliers, new SupplierRFCEqualComparer()).ToList();
            if (toCreate.Any())
            {
                toCreate.ForEach(supplier => {
                    // Code is reset to 0 on every supplier before the insert.
                    supplier.Code = 0;
                    // Names longer than 200 characters are cut to the first 200: a 250-character
                    // name keeps 200 and a 50-character name is unchanged. A null Name throws
                    // here.
                    supplier.Name = supplier.Name.Length > 0 && supplier.Name.Length > 200 ? supplier.Name.Substring(0, 200) : supplier.Name;
                });

                SetThirdPartyTypeNotForeingDefaultValues(ref toCreate);
                try
                {
                    // The list-and-company overload of CreateAsync is the base insert, not this
                    // class's validated CreateAsync(CreateSupplierParams).
                    await CreateAsync(toCreate, supplierToCreate.IdentityWorkID);
                    // Account segments are created only after the insert succeeds. If the insert
                    // throws, no segments are created.
                    AfterCreate(toCreate, supplierToCreate.IdentityWorkID, supplierToCreate.InstanceID);
                }
                catch (LocalStorageException localStorageException)
                {
                    // Converts known constraint failures into coded SuppliersException. When
                    // nothing matches, the bare throw rethrows the original with its stack.
                    mapReferentialIntegrityViolation(localStorageException);
                    throw;
                }
            }
            return new CreateSupplierListResult();
        }

        public async Task<ImportSupplierResult> ImportAsync(ImportSupplierParams importSupplierParam)
        {
            ImportSupplierResult result = new ImportSupplierResult();
            ValidationReport validationReport = new ValidationReport();
            // Chains the import in stages. The first stage waits for BeforeImport, records its
            // report and inserts the valid ToCreate entries. Unwrap flattens that async stage, and
            // the second stage then updates the valid ToUpdate entries.
            Task<Task> importTask = BeforeImport(importSupplierParam)
                .ContinueWith(async (p) =>
                {
                    
                    // Reading Result on a faulted BeforeImport throws inside this stage, which
                    // faults the unwrapped task that the next stage inspects.
                    validationReport = p.Result;
                    result.AddValidationReport(validationReport);
                    // Entries are excluded when their ID string is a key in the report. For
                    // example, ToCreate IDs a, b and c with report keys {b} inserts a and c only.
                    var toCreate = importSupplierParam.ToCreate.Where(x => !validationReport.ValidationResult.Keys.Contains<string>(x.ID.ToString())).ToList();
                    await base.CreateAsync(toCreate,importSupplierParam.IdentityWorkID);
                    result.Created = toCreate.Select<Supplier, string>(x => x.ID.ToString()).ToList<string>();
                    
                }).Unwrap().ContinueWith(async (p) =>
                {
                    // If the create stage failed, this stage rethrows its exception, so no updates
                    // run after a failed create.
                    if (p.Exception != null)
                    {
                        throw p.Exception;
                    }

                    // Updates are filtered by the same report keys, which is why BeforeImport
                    // merged both reports into one.
                    var toUpdate = importSupplierParam.ToUpdate.Where(x => !validationReport.ValidationResult.Keys.Contains<string>(x.ID.ToString())).ToList();
                    await base.UpdateAsync(toUpdate,importSupplierParam.IdentityWorkID);
                    result.Updated = toUpdate.Select<Supplier, string>(x => x.ID.ToString()).ToList<string>();
                });

            if (importTask.Exception != null)
            {
                // When the outer task has already faulted with a storage error, it is mapped to a
                // coded SuppliersException before the inner exception is rethrown.
                if (importTask.Exception.InnerException is LocalStorageException)
                {
                    mapReferentialIntegrityViolation(importTask.Exception.InnerException as LocalStorageException);
                }
                throw importTask.Exception.InnerException;
            }
            // importTask.Result is the task of the update stage. Awaiting it waits for the whole
            // chain, and any failure in that stage surfaces from this await.
            await importTask.Result;
            return result; 
        }

        public async Task<CreateIfNotExistsSupplierResult> CreateIfNotExistsAsync(CreateIfNotExistsSupplierParams supplierToCreateParam)
        {
            // A null parameter object or a null Supplier is rejected with code 3827 before any
            // lookup happens.
            if (supplierToCreateParam == null || supplierToCreateParam.Supplier == null)
            {
                ManagerException.Throw<SuppliersException>(MethodBase.GetCurrentMethod(), "No se proporcionó un proveedor.", 3827);
            }
            Supplier supplierToCreate = supplierToCreateParam.Supplier;

            // The existence check is by RFC, and also by name when the RFC is one of the generic
            // ones (see GetExistingSupplierAsync).
            Supplier existingSupplier = await GetExistingSupplierAsync(supplierToCreate.RFC, supplierToCreate.Name, supplierToCreateParam.IdentityWorkID, supplierToCreateParam.InstanceID);
            // Nothing is written when a match exists. The stored supplier is returned and created
            // is false.
            if (existingSupplier != null)
                return new CreateIfNotExistsSupplierResult(created: false, existingSupplier: existingSupplier);

            // Same preparation as TryCreateAsync: Code is reset to 0 and Name is limited to 200
            // characters.
            supplierToCreate.Code = 0;
            supplierToCreate.Name = supplierToCreate.Name.Length > 0 && supplierToCreate.Name.Length > 200 ? supplierToCreate.Name.Substring(0, 200) : supplierToCreate.Name;

            List<Supplier> toCreate = new List<Supplier>() { supplierToCreate };
            SetThirdPartyTypeNotForeingDefaultValues(ref toCreate);
            try
            {
                // Resolves to the inherited list insert, so the create validators are not run on
                // this path.
                await this.CreateAsync(toCreate, supplierToCreateParam.IdentityWorkID);
                // Account segments are created only once the insert has succeeded.
                AfterCreate(toCreate, supplierToCreateParam.IdentityWorkID, supplierToCreateParam.InstanceID);
                return new CreateIfNotExistsSupplierResult(created: true, existingSupplier: null);
            }
            catch (LocalStorageException localStorageException)
            {
                mapReferentialIntegrityViolation(localStorageException);
                throw;
            }
        }

        /// <summary>
        /// Exception.ToString includes the message and any inner exceptions, so constraint text
        /// from a wrapped database error is still found. The checks run in order and the first
        /// match throws. If nothing matches, the method returns and the caller rethrows the
        /// original exception.
        /// </summary>
        private void mapReferentialIntegrityViolation(LocalStorageException localStorageException)
        {
            // Document type foreign key failure becomes code 3828.
            if (localStorageException.ToString().Contains(" statement conflicted with the FOREIGN KEY constraint \"FK_Supplier_DocumentType"))
            {
                ManagerException.Throw<SuppliersException>(MethodBase.GetCurrentMethod(), "El identificador del tipo de documento es inválido.", 3828);
            }
            else if (localStorageException.ToString().Contains(" statement conflicted with the FOREIGN KEY constraint \"FK_Supplier_OperationTypeCFDI"))
            {
                // Operation type foreign key failure becomes code 3829.
                ManagerException.Throw<SuppliersException>(MethodBase.GetCurrentMethod(), "El identificador del tipo de operación es inválido.", 3829);
            }
            else if (localStorageException.ToString().Contains("Violation of PRIMARY KEY constraint"))
            {
                // Any primary key violation becomes code 3801.
                ManagerException.Throw<SuppliersException>(MethodBase.GetCurrentMethod(), "El identificador del proveedor es inválido.", 3801);
            }
            else if (localStorageException.ToString().Contains("Cannot insert duplicate key row in object 'dbo.Supplier' with unique index 'PKC_Suppliers'"))
            {
                // A duplicate on the PKC_Suppliers unique index becomes code 3899.
                ManagerException.Throw<SuppliersException>(MethodBase.GetCurrentMethod(), "Ya existe un proveedor con el mismo código, rfc y tipo de operación.", 3899);
            }
        }

        /// <summary>
        /// Import counterpart of mapReferentialIntegrityViolation. Instead of throwing, it returns
        /// a list that always holds exactly one entry, falling back to wrapping the raw storage
        /// exception when no pattern matches.
        /// </summary>
        private List<CreateSupplierException> lookForReferentialIntegrityViolationImport(LocalStorageException localStorageException)
        {
            List<CreateSupplierException> exceptions = new List<CreateSupplierException>();
            // The codes are turned into strings because this SuppliersException constructor takes
            // string arguments, and they match the codes used by the throwing mapper.
            String DocumentType = 3828.ToString();
            String OperationType = 3829.ToString();
            String PK = 3801.ToString();
            String PKC = 3899.ToString();

            if (localStorageException.ToString().Contains(" statement conflicted with the FOREIGN KEY constraint \"FK_Supplier_DocumentType"))
            {
                var exception = new SuppliersException(DocumentType, "El identificador del tipo de documento es inválido.");
                var createException = new CreateSupplierException { Exception = exception };
                exceptions.Add(createException);
            }
            else if (localStorageException.ToString().Contains(" statement conflicted with the FOREIGN KEY constraint \"FK_Supplier_OperationTypeCFDI"))
            {
                var exception = new SuppliersException(OperationType, "El identificador del tipo de operación es inválido.");
                var createException = new CreateSupplierException { Exception = exception };
                exceptions.Add(createException);
            }
            else if (localStorageException.ToString().Contains("Violation of PRIMARY KEY constraint"))
            {
                var exception = new SuppliersException(PK, "El identificador del proveedor es inválido.");
                var createException = new CreateSupplierException { Exception = exception };
                exceptions.Add(createException);
            }
            else if (localStorageException.ToString().Contains(" PKC_Suppliers"))
            {
                // This check needs a space before PKC_Suppliers. The full duplicate-key message
                // quotes the index name, so it does not match here and reaches the next branch
                // instead.
                var exception = new SuppliersException(PKC, "Ya existe un proveedor con el mismo código, rfc y tipo de operación.");
                var createException = new CreateSupplierException { Exception = exception };
                exceptions.Add(createException);
            }
            else if (localStorageException.ToString().Contains("Cannot insert duplicate key row in object 'dbo.Supplier' with unique index 'PKC_Suppliers'"))
            {
                var exception = new SuppliersException(PKC, "Ya existe un proveedor con el mismo código, rfc y tipo de operación.");
                // Only this branch and the fallback set RFC to an empty string. The other branches
                // leave RFC at its default.
                var createException = new CreateSupplierException { Exception = exception, RFC="" };
                exceptions.Add(createException);
            }
            else
            {
                // Unrecognised storage errors are still reported, carrying the original exception.
                var createException = new CreateSupplierException { Exception = localStorageException, RFC="" };
                exceptions.Add(createException);

            }
            return exceptions;
        }


        /// <summary>
        /// Several suppliers may share a generic RFC, so for those the name must also match,
        /// ignoring case. For example, with a generic RFC shared by "Acme" and "Beta", the name
        /// "ACME" returns Acme, while "Gamma" returns null and leads to a new insert. Any other RFC
        /// returns the first active supplier found.
        /// </summary>
        private async Task<Supplier> GetExistingSupplierAsync(string rfc, string name, Guid identityWorkID, Guid instanceID)
        {
            List<Supplier> foundSuppliers = await GetByRFCsImplAsync(new List<string>() { rfc }, identityWorkID, instanceID);
            Supplier existingCustomer = null;
            // With no supplier for the RFC, null is returned, which means "create it".
            if (foundSuppliers.Any())
            {
                if (GenericRFC.GetGenericRFC().Contains(rfc))
                {
                    existingCustomer = foundSuppliers.FirstOrDefault(x => String.Equals(x.Name, name, StringComparison.OrdinalIgnoreCase));
                }
                else
                {
                    existingCustomer = foundSuppliers.FirstOrDefault();
                }
            }
            return existingCustomer;
        }



        /// <summary>
        /// Mirrors BeforeCreate with the update validator, which throws on invalid input before
        /// UpdateAsync reaches storage.
        /// </summary>
        private async Task BeforeUpdate(UpdateSupplierListParams toUpdate)
        {
            // exception is thrown if the input it not valid.
            SetThirdPartyTypeNotForeingDefaultValues(ref toUpdate);
            ValidateSupplierParams param = new ValidateSupplierParams()
            {
                SupplierListDB = (await GetAllImplAsync(toUpdate.IdentityWorkID, toUpdate.InstanceID, PagingUtilities.GetDefaultPaging())).SupplierList,
                SupplierList = toUpdate.SupplierList,
                Banks = GetBanks(toUpdate.IdentityWorkID),
            };

            SupplierUpdateValidator validator = new SupplierUpdateValidator();

            validator.Validate(param);
        }

        /// <summary>
        /// Mirrors BeforeCreateImport with the update validator, returning findings instead of
        /// throwing.
        /// </summary>
        private async Task<List<CreateSupplierException>> BeforeUpdateImport(UpdateSupplierListParams toUpdate)
        {
            // exception is thrown if the input it not valid.
            SetThirdPartyTypeNotForeingDefaultValues(ref toUpdate);
            ValidateSupplierParams param = new ValidateSupplierParams()
            {
                SupplierListDB = (await GetAllImplAsync(toUpdate.IdentityWorkID, toUpdate.InstanceID, PagingUtilities.GetDefaultPaging())).SupplierList,
                SupplierList = toUpdate.SupplierList,
                Banks = GetBanks(toUpdate.IdentityWorkID)
            };

            SupplierUpdateValidator validator = new SupplierUpdateValidator();

            return validator.ValidateImport(param);

        }

        /// <summary>
        /// Loads the company's banks with default paging. The validators receive this list so they
        /// can check bank references.
        /// </summary>
        private List<Bank> GetBanks(Guid company)
        {
            var badsParams = new GetAllBankParams();
            badsParams.IdentityWorkID = company;
            badsParams.Paging = PagingUtilities.GetDefaultPaging();
            var result = _bankManager.GetAll(badsParams).Bank;
            return result;
        }

        public async Task<UpdateSupplierListResult> UpdateAsync(UpdateSupplierListParams toUpdate)
        {
            UpdateSupplierListResult result = new UpdateSupplierListResult();
            // Validation runs outside the try, so validator exceptions are not passed to the
            // constraint mapping.
            await BeforeUpdate(toUpdate);
            try
            {
                await base.UpdateAsync(toUpdate.SupplierList, toUpdate.IdentityWorkID);
            }
            catch (Exception ex)
            {
                // Storage errors that match a known constraint become coded SuppliersException.
                // Everything else is rethrown.
                if (ex is LocalStorageException)
                {
                    mapReferentialIntegrityViolation(ex as LocalStorageException);
                }
                throw ex;
            }
            return result;
        }

        public async Task<CreateSupplierFromImportListResult> UpdateFromImportAsync(UpdateSupplierListParams toUpdate)
        {
            // Reuses the create-import result type, so update findings are reported in the same
            // Erros list.
            CreateSupplierFromImportListResult result = new CreateSupplierFromImportListResult();
            var res = await BeforeUpdateImport(toUpdate);

            try
            {
                // Only findings that carry an Exception are kept, whereas CreateFromImportAsync
                // adds every finding.
                var exceptions = res.Where(u => u.Exception != null).Select(u => u).ToList();
                result.Erros.AddRange(exceptions);
                // An empty list skips the update call and returns only the validation findings.
                if (toUpdate.SupplierList.Count > 0)
                {
                   await base.UpdateAsync(toUpdate.SupplierList, toUpdate.IdentityWorkID);

                }
            }
            catch (Exception ex)
            {
                if (ex is LocalStorageException)
                {
                    // Prefers the inner exception when it is itself a LocalStorageException and
                    // otherwise uses the caught one, so the text matching runs on the storage
                    // error either way.
                    List<CreateSupplierException> exceptions = lookForReferentialIntegrityViolationImport(ex.InnerException as LocalStorageException ?? ex as LocalStorageException);
                    result.Erros.AddRange(exceptions);
                }
                else
                {
                    // Non-storage failures produce one entry per supplier, each carrying the
                    // shared exception.
                    toUpdate.SupplierList.ForEach(p => result.Erros.Add(new CreateSupplierException
                    {
                        Code = p.Code,
                        Exception = ex,
                        Id = p.ID,
                        RFC = p.RFC
                    }));
                }
            }
            return result;
        }

        /// <summary>
        /// Checks run in order: argument list validity, then existence, then IVA relationships. The
        /// first failing check throws and stops the delete.
        /// </summary>
        private async Task BeforeDelete(DeleteSupplierListParams toDelete) 
        {
            //Throws exception if any is wrong
            BaseValidator<Guid>.ValidateArgumentList(toDelete.SupplierListIDS, "SupplierListIDS");
            // The existence check covers inactive suppliers too, because GetByIdsImplAsync does
            // not filter on Active.
            List<Supplier> entities = await GetByIdsImplAsync(toDelete.SupplierListIDS, toDelete.IdentityWorkID, toDelete.InstanceID);
            List<Guid> notFound = toDelete.SupplierListIDS.Except(entities.Select(e => e.ID)).ToList();
            if (notFound.Any())
            {
                // The message and the attached data list every requested ID, not just the missing
                // ones. For example, requesting [a, b] when only a exists reports both a and b.
                BuildException(3813, $"Uno o varios proveedores proporcionados no existen {BaseValidator<Guid>.GetFormatedGuid(toDelete.SupplierListIDS)}.", toDelete.SupplierListIDS);
            }

            // A supplier that any IVA control relationship refers to cannot be deleted, which
            // raises code 3830.
            if (SupplierWithRelatedIVAControls(toDelete.IdentityWorkID, toDelete.InstanceID, toDelete.SupplierListIDS))
            {
                BuildException(3830, $"No es posible eliminar el proveedor porque ya está asociado a operaciones de IVA.", toDelete.SupplierListIDS);
            }
        }
        public async Task<DeleteSupplierListResult> DeleteAsync(DeleteSupplierListParams toDelete) 
        {
            // Awaiting ContinueWith over an async lambda yields the lambda's own task, so res
            // tracks the actual delete. Validation failures rethrown inside the continuation fault
            // res.
            Task res = await BeforeDelete(toDelete).ContinueWith(async p =>
            {
                if (p.Exception != null)
                {
                    throw p.Exception;
                }
                await base.DeleteAsync(toDelete.SupplierListIDS, toDelete.IdentityWorkID);

            });
            // WhenAny waits for res to finish without throwing, so its fault can be inspected and
            // mapped below.
            await Task.WhenAny(res);

            if(res.Exception != null)
            {
                // Storage errors from the delete are mapped to coded SuppliersException before the
                // inner exception is rethrown.
                if (res.Exception.InnerException is LocalStorageException)
                {
                    mapReferentialIntegrityViolation(res.Exception.InnerException as LocalStorageException);
                }
                throw res.Exception.InnerException;
            }
            return new DeleteSupplierListResult();
        }
        /// <summary>
        /// Throws a SuppliersException with the given code and message, and attaches the
        /// JSON-serialised data, such as the requested ID list, to the thrown error.
        /// </summary>
        private void BuildException<T>(int errorCode, string message, T data)
        {
            BaseException exc = new SuppliersException(errorCode, string.Empty, message, null);
            ManagerException.Throw<SuppliersException>(exc, JsonSerializer.SerializeObject(data));
        }
        /// <summary>
        /// These overrides only delegate to the base implementations.
        /// </summary>
        protected override void BeforeDelete(List<Guid> IdEntity) { base.BeforeDelete(IdEntity); }
        protected override void AfterDelete(List<Guid> IdEntity) { base.AfterDelete(IdEntity); }

        public override Supplier GetById(Guid IdEntity, string[] objectsToInclude = null, Guid identityWorkID = default) { return base.GetById(IdEntity, objectsToInclude, identityWorkID); }

        public override List<Supplier> GetAll(Common.Base.Schema.Parameters.Base.PagingParams paging, string[] objectsToInclude = null, Guid identityWorkID = default) { return base.GetAll(paging, objectsToInclude, identityWorkID); }

        /// <summary>
        /// Calls the repository directly. No instance or active filter is added, and the
        /// foreign-field normalisation is not applied to the results.
        /// </summary>
        public List<Supplier> FindByExpression(Expression<Func<Supplier, bool>> expression, string[] objectsToInclude = null, Guid identityWorkID = default) { return base.repository.Find(expression, objectsToInclude, 0, 0, null, identityWorkID); }

        /// <summary>
        /// Returns true at the first supplier that has IVA control relationships. An empty list
        /// returns false.
        /// </summary>
        private bool SupplierWithRelatedIVAControls(Guid companyId, Guid instanceID, List<Guid> suppliers)
        {
            // The relationship manager is scoped to the company and built anew for each call.
            OwnerIVAControlRelationshipCommandManager ownerIVAControlRelationshipCommandManager = new OwnerIVAControlRelationshipCommandManager(companyId);
            foreach (Guid supplier in suppliers)
            {
                if(true == ownerIVAControlRelationshipCommandManager.OwnerWithRelationships(companyId, instanceID, supplier))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Registers one account segment of the supplier type for each new supplier ID, within the
        /// same company and instance.
        /// </summary>
        private void AfterCreate(List<Supplier> suppliers, Guid companyID, Guid instanceID)
        {
            _accountSegmentManager.Create(suppliers.Select(x => x.ID).ToList(), CommonAppAccountSegmentConstants.SuplierAccountSegmentType, companyID, instanceID);
        }
        /// <summary>
        /// Each overload applies the same per-supplier normalisation to the lists its parameter
        /// type carries.
        /// </summary>
        private void SetThirdPartyTypeNotForeingDefaultValues(ref UpdateSupplierListParams parameters)
        {
            parameters.SupplierList.ForEach(item => { SupplierThirdPartyTypeForeingDefaultValues(ref item); });
        }

        /// <summary>
        /// Imports normalise both halves so that create and update validation see the same field
        /// rules.
        /// </summary>
        private void SetThirdPartyTypeNotForeingDefaultValues(ref ImportSupplierParams parameters)
        {
            parameters.ToCreate.ForEach(item => { SupplierThirdPartyTypeForeingDefaultValues(ref item); });
            parameters.ToUpdate.ForEach(item => { SupplierThirdPartyTypeForeingDefaultValues(ref item); });

        }

        private void SetThirdPartyTypeNotForeingDefaultValues(ref CreateSupplierParams parameters)
        {
            parameters.SupplierList.ForEach(item => { SupplierThirdPartyTypeForeingDefaultValues(ref item); });
        }

        private void SetThirdPartyTypeNotForeingDefaultValues(ref List<Supplier> suppliers)
        {
            suppliers.ForEach(item => { SupplierThirdPartyTypeForeingDefaultValues(ref item); });
        }

        /// <summary>
        /// Compares the stored text with the Foreign enum's integer rendered as a string, so
        /// ThirdPartyTypeID must hold that numeric text to count as foreign. Any other value,
        /// including null, clears the four foreign-only fields.
        /// </summary>
        private void SupplierThirdPartyTypeForeingDefaultValues(ref Supplier supplier)
        {
            if (supplier.ThirdPartyTypeID != ((int)ThirdPartyTypeEnum.Foreign).ToString())
            {
                supplier.IdFiscalNumber = string.Empty;
                supplier.ForeignName = string.Empty;
                supplier.ResidentCountryCode = string.Empty;
                supplier.Nationality = string.Empty;
            }
        }
    }
}
