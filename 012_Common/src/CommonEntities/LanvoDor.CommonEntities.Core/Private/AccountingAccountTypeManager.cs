/*
 * Manages AccountingAccountType records on top of RecordBase2. Callers obtain a fresh instance
 * through CreateInstance, whose private constructor binds it to the Britevex storage context, and
 * then call Create, Update, Get or Delete with a params object. Each of these unwraps the entity
 * list, ID list or filter from the params, hands it to the base class or its repository, and wraps
 * the outcome in a result object. The lifecycle hooks and the GetById and GetAll overrides forward
 * straight to the base, so all persistence behaviour comes from RecordBase2.
 */
using System;
using System.Collections.Generic;
using LanvoDor.Common.Base.Schema;
using LanvoDor.Common.Base.Schema.Parameters.Base;
using LanvoDor.LocalStorage.Common;
using QuabeTix.CommonEntities.CatalogReader;
using QuabeTix.CommonEntities.Schema;
using QuabeTix.CommonEntities;
namespace LanvoDor.CommonEntities.Core
{
    public partial class AccountingAccountTypeManager : RecordBase2<AccountingAccountType>
    {
        /// <summary>
        /// Each read of this property builds a new manager, so state on one manager is never seen
        /// by another.
        /// </summary>
        public static AccountingAccountTypeManager CreateInstance
        {
            get
            {
                return new AccountingAccountTypeManager();
            }
        }

        /// <summary>
        /// The constructor is private so that construction goes through CreateInstance, and the
        /// context is set here so it is in place before any method reaches base.repository.
        /// </summary>
        private AccountingAccountTypeManager()
        {
            InitializeContext<Storage.CommonEntities.Provider.BritevexContext>();
        }

        public CreateAccountingAccountTypeResult Create(CreateAccountingAccountTypeParams parameter)
        {
            base.Create(parameter.AccountingAccountType);

            // The returned result is empty, so it reports nothing about the records written.
            return new CreateAccountingAccountTypeResult();
        }

        public UpdateAccountingAccountTypeResult Update(UpdateAccountingAccountTypeParams parameter)
        {
            base.Update(parameter.AccountingAccountType);

            return new UpdateAccountingAccountTypeResult();
        }

        public GetAccountingAccountTypeResult Get(GetAccountingAccountTypeParams parameter)
        {
            // Find gets only the expression, with no include paths or work ID, unlike
            // FindByExpression.
            List<AccountingAccountType> result = base.repository.Find(parameter.Expression);
            return new GetAccountingAccountTypeResult()
            {
                AccountingAccountType = result
            };
        }

        public DeleteAccountingAccountTypeResult Delete(DeleteAccountingAccountTypeParams parameter)
        {
            base.Delete(parameter.AccountingAccountTypeIds);

            return new DeleteAccountingAccountTypeResult();
        }

        /// <summary>
        /// Each hook below only forwards to RecordBase2, so create, update and delete behave
        /// exactly as the base defines.
        /// </summary>
        protected override void BeforeCreateUpdate(List<AccountingAccountType> objectsToCreate)
        {
            base.BeforeCreateUpdate(objectsToCreate);
        }

        protected override void AfterCreateUpdateRecord(List<AccountingAccountType> objectToCreate)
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

        public override QuabeTix.CommonEntities.Schema.AccountingAccountType GetById(Guid IdEntity, string[] objectsToInclude = null, Guid identityWorkID = default)
        {
            return base.GetById(IdEntity, objectsToInclude, identityWorkID);
        }

        public override List<AccountingAccountType> GetAll(PagingParams paging, string[] objectsToInclude = null, Guid identityWorkID = default(Guid))
        {
            return base.GetAll(paging, objectsToInclude, identityWorkID);
        }

        public List<AccountingAccountType> FindByExpression(System.Linq.Expressions.Expression<Func<AccountingAccountType, bool>> expression, string[] objectsToInclude = null, Guid identityWorkID = default(Guid))
        {
            return base.repository.Find(expression, objectsToInclude, identityWorkID);
        }

        protected override string GetRepositoryName()
        {
            return "AccountingAccountTypeRepository";
        }
    }
}
