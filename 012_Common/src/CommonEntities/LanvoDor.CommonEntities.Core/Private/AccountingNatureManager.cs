/*
 * Provides create, update, query and delete for AccountingNature entities, backed by the Britevex
 * storage context. A caller takes a new manager from CreateInstance and passes a params object to
 * one of the public operations. Each operation pulls the payload out of the params (entities, IDs
 * or a filter expression), forwards it to RecordBase2 or its repository, and returns a result
 * object. Only Get fills its result, with the matched list, and the other results are empty. The
 * hook overrides and GetById/GetAll add nothing beyond the base behaviour.
 */
using System;
using System.Collections.Generic;
using LanvoDor.Common.Base.Schema;
using LanvoDor.Common.Base.Schema.Parameters.Base;
using LanvoDor.LocalStorage.Common;
using QuabeTix.CommonEntities.CatalogReader;
using QuabeTix.CommonEntities.Schema;
namespace LanvoDor.CommonEntities.Core
{
    public partial class AccountingNatureManager : RecordBase2<AccountingNature>
    {
        public static AccountingNatureManager CreateInstance
        {
            get
            {
                return new AccountingNatureManager();
            }
        }

        private AccountingNatureManager()
        {
            // Binds the manager to the Britevex context, and the private constructor keeps this
            // step from being skipped.
            InitializeContext<Storage.CommonEntities.Provider.BritevexContext>();
        }

        public CreateAccountingNatureResult Create(CreateAccountingNatureParams parameter)
        {
            base.Create(parameter.AccountingNature);

            return new CreateAccountingNatureResult();
        }

        public UpdateAccountingNatureResult Update(UpdateAccountingNatureParams param)
        {
            base.Update(param.AccountingNature);
            return new UpdateAccountingNatureResult();
        }

        public GetAccountingNatureResult Get(GetAccountingNatureParams param)
        {
            // Whatever Find returns is placed in the result as is, with no extra handling here
            // when nothing matches.
            List<AccountingNature> result = base.repository.Find(param.Expression);
            return new GetAccountingNatureResult()
            {
                AccountingNature = result
            };
        }

        public DeleteAccountingNatureResult Delete(DeleteAccountingNatureParams param)
        {
            base.Delete(param.AccountingNatureIds);
            return new DeleteAccountingNatureResult();
        }

        protected override void BeforeCreateUpdate(List<AccountingNature> objectsToCreate)
        {
            base.BeforeCreateUpdate(objectsToCreate);
        }

        protected override void AfterCreateUpdateRecord(List<AccountingNature> objectToCreate)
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

        public override QuabeTix.CommonEntities.Schema.AccountingNature GetById(Guid IdEntity, string[] objectsToInclude = null, Guid identityWorkID = default)
        {
            return base.GetById(IdEntity, objectsToInclude, identityWorkID);
        }

        public override List<AccountingNature> GetAll(PagingParams paging, string[] objectsToInclude = null, Guid identityWorkID = default(Guid))
        {
            return base.GetAll(paging, objectsToInclude, identityWorkID);
        }

        public List<AccountingNature> FindByExpression(System.Linq.Expressions.Expression<Func<AccountingNature, bool>> expression, string[] objectsToInclude = null, Guid identityWorkID = default(Guid))
        {
            // Unlike Get, this passes the include paths and the work ID through to the repository.
            return base.repository.Find(expression, objectsToInclude, identityWorkID);
        }

        protected override string GetRepositoryName()
        {
            return "AccountingNatureRepository";
        }
    }
}
