/*
 * Manages accounting account catalog records on top of a generic record base. Each public
 * operation unpacks a parameter object, passes the entity, IDs or filter to the inherited create,
 * update, delete or query logic, and wraps the outcome in a result object. Instances can only be
 * obtained through a static property. Business-rule validation is plugged into the create/update
 * hook.
 */
using LanvoDor.Common.Base.Schema.Parameters.Base;
using LanvoDor.LocalStorage.Common;
using LanvoDor.Storage.CommonEntities.Provider;
using QuabeTix.CommonEntities.Schema;
using System;
using System.Collections.Generic;

namespace LanvoDor.CommonEntities.Core

{
   public class AccountingAccountCatalogManager : RecordBase2<AccountingAccountCatalog>
    {
        /// <summary>
        /// Each read builds a fresh instance, so separate reads share no state. The constructor is
        /// private, so this property is the only way to get an instance from outside.
        /// </summary>
        public static AccountingAccountCatalogManager CreateInstance
        {
            get
            {
                return new AccountingAccountCatalogManager();
            }
        }

        private AccountingAccountCatalogManager()
        {
            // Sets up the data context with BritevexContext before any other call can be made on
            // the new instance.
            InitializeContext<BritevexContext>();
        }

        public CreateAccountCatalogResult Create(CreateAccountCatalogParams createParams)
        {
            base.Create(createParams.AccountCatalog);
            // The result object is empty; nothing from the stored record is passed back.
            return new CreateAccountCatalogResult();
        }
       
        public UpdateAccountCatalogResult Update(UpdateAccountCatalogParams updateParams)
        {
            base.Update(updateParams.AccountCatalog);
            return new UpdateAccountCatalogResult();
        }
       
        public GetAccountCatalogResult Get(GetAccountCatalogParams getParams)
        {
            // Queries the repository directly with the caller's expression and returns whatever it
            // finds.
            var res = this.repository.Find(getParams.Expression);
            return new GetAccountCatalogResult() { AccountCatalog = res };
        }

        public DeleteAccountCatalogResult Delete(DeleteAccountCatalogParams deleteParams)
        {
            base.Delete(deleteParams.AccountCatalogIDs);
            return new DeleteAccountCatalogResult();
        }

        protected override void BeforeCreateUpdate(List<QuabeTix.CommonEntities.Schema.AccountingAccountCatalog> objectsToCreate)
        {
            // The base hook runs first; then the validator checks business rules across the whole
            // list being created or updated.
            base.BeforeCreateUpdate(objectsToCreate);

            QuabeTix.CommonEntities.Validator.AccountCatalogValidator validator
                            = new QuabeTix.CommonEntities.Validator.AccountCatalogValidator();
            validator.ValidateBussinessRules(objectsToCreate);
        }

        /// <summary>
        /// This override and the delete hooks below only delegate to the base and add no behavior.
        /// </summary>
        protected override void AfterCreateUpdateRecord(List<QuabeTix.CommonEntities.Schema.AccountingAccountCatalog> objectToCreate)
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

        public override AccountingAccountCatalog GetById(Guid IdEntity, string[] objectsToInclude = null, Guid identityWorkID = default(Guid))
        {
            return base.GetById(IdEntity, objectsToInclude, identityWorkID);
        }

        public GetAllAccountCatalogResult GetAll(GetAllAccountCatalogParams getAllParams)
        {
            // One first page sized Int32.MaxValue asks the base for every record in a single call,
            // for example one page holding all 350 rows instead of several smaller pages.
            PagingParams pagingParams = new PagingParams()
            {
                PageNumber = 1,
                PageSize = Int32.MaxValue
            };
            return new GetAllAccountCatalogResult() { AccountCatalog = base.GetAll(pagingParams) };
        }

        public List<AccountingAccountCatalog> FindByExpression(System.Linq.Expressions.Expression<Func<AccountingAccountCatalog, bool>> expression,
            string[] objectsToInclude = null, Guid identityWorkID = default(Guid))
        {
            // Forwards the expression, includes and work ID, and fills the repository's remaining
            // parameters with 0, 0 and null.
            return base.repository.Find(expression, objectsToInclude, 0, 0, null, identityWorkID);
        }

        protected override string GetRepositoryName()
        {
            // Supplies the repository name that the base class asks for through this override.
            return "AccountingAccountCatalogRepository";
        }
    }
}
