/*
 * Stores, reads and deletes third-party bank accounts through the RecordBase2 base class, which is
 * set up with the BritevexContext. Create and Update both pass their request to a private
 * BeforeCreateUpdate before handing the list to the base class. That method runs the base hook and
 * a validator, then rejects the batch if any account's InstanceID differs from the request's.
 * Lookups by a list of IDs are restricted to one instance and use a single page sized to hold
 * every match.
 */
using LanvoDor.Common.ManageException;
 using LanvoDor.LocalStorage.Common;
using LanvoDor.Storage.CommonApp.Provider;
using LanvoDor.Common.Base.Schema;
using LanvoDor.Common.Base.Schema.Parameters.Base;
using QuabeTix.CommonApp.Constants;
using QuabeTix.CommonApp.Schema;
using QuabeTix.CommonApp.Validator;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace LanvoDor.CommonApp.Core
{
    public class ThirdPartyBankAccountManager : RecordBase2<ThirdPartyBankAccount>
    {
        /// <summary>
        /// Because the field is static, each construction reassigns one field that is shared by
        /// every instance.
        /// </summary>
        static BankManager bankManager;

        /// <summary>
        /// Each read returns a new manager, which also reassigns the shared bankManager.
        /// </summary>
        public static ThirdPartyBankAccountManager Instance
        {
            get { return new ThirdPartyBankAccountManager(); }
        }
        private ThirdPartyBankAccountManager()
        {
            InitializeContext<BritevexContext>();
            bankManager = BankManager.Instance;            
        }

        public CreateThirdPartyBankAccountResult Create(CreateUpdateThirdPartyBankAccountParams toCreate)
        {
            // Any failed check throws here, before base.Create, so no account in the batch is
            // created.
            BeforeCreateUpdate(toCreate);
            base.Create(toCreate.ThirdPartyBankAccount, toCreate.IdentityWorkID);
            return new CreateThirdPartyBankAccountResult();
        }
        public UpdateThirdPartyBankAccountResult Update(CreateUpdateThirdPartyBankAccountParams toUpdate)
        {
            // This runs the same checks as Create, so an account moved to another instance is
            // rejected before base.Update.
            BeforeCreateUpdate(toUpdate);

            base.Update(toUpdate.ThirdPartyBankAccount, toUpdate.IdentityWorkID);
            return new UpdateThirdPartyBankAccountResult();
        }
        public GetThirdPartyBankAccountResult Get(GetThirdPartyBankAccountParams searchParams)
        {
            // There are no required-ID checks and no includes here; results are filtered only by
            // the caller's expression.
            List<ThirdPartyBankAccount> thirdPartyBankAccountList = base.Find(searchParams.Expression, null, null, null, searchParams.IdentityWorkID);
            return new GetThirdPartyBankAccountResult() {ThirdPartyBankAccount = thirdPartyBankAccountList };
        }
        public DeleteThirdPartyBankAccountResult Delete(DeleteThirdPartyBankAccountParams toDelete)
        {
            base.Delete(toDelete.ThirdPartyBankAccountIds, toDelete.IdentityWorkID);
            return new DeleteThirdPartyBankAccountResult();
        }
        #region Metodos propios
        /// <summary>
        /// Overloads the base hook with the whole request instead of overriding it. It runs the
        /// base logic on the list, then ThirdPartyBankAccountValidator, then the instance check.
        /// </summary>
        private void BeforeCreateUpdate(CreateUpdateThirdPartyBankAccountParams parameters)
        {
            base.BeforeCreateUpdate(parameters.ThirdPartyBankAccount);

            ValidateThirdPartyBankAccountParams thirdPartyBankAccountParams = new ValidateThirdPartyBankAccountParams(parameters.ThirdPartyBankAccount);
            ThirdPartyBankAccountValidator thirdPartyBankAccountValidator = new ThirdPartyBankAccountValidator();
            thirdPartyBankAccountValidator.ValidateCreationUpdateFields(thirdPartyBankAccountParams);

            // Example: with request InstanceID A and accounts on A, A and B, the B entry makes
            // this true and the batch throws.
            bool anyThirdPartyNotWorkingWithInstance = parameters.ThirdPartyBankAccount.Any(p => p.InstanceID != parameters.InstanceID);

            if (anyThirdPartyNotWorkingWithInstance)
            {
                // Raised through ManagerException.Throw with error code 5906.
                ManagerException.Throw<ThirdPartyBankAccountException>(System.Reflection.MethodInfo.GetCurrentMethod(), "EL identificador de la compañía no es válido.", 5906, null, false);
            }            
        }

        protected override void AfterCreateUpdateRecord(List<ThirdPartyBankAccount> objectToCreate)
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
        #region Metodos privados
        ///<summary>
        ///<para>Se obtiene el objeto con los datos mínimos para hacer búsquedas</para>
        ///</summary>
        ///<returns>Se regresa un objeto con la información del paginado por defecto</returns>
        private PagingParams GetDefaultPaging()
        {
            // Page 1 with a PageSize of int.MaxValue makes one page hold every match, so callers
            // get results effectively unpaged.
            PagingParams pagingParams = new PagingParams()
            {
                PageNumber = 1,
                PageSize = int.MaxValue
            };

            return pagingParams;
        }

        #endregion

        #region Metodos Obtener por Id
        public override ThirdPartyBankAccount GetById(Guid IdEntity, string[] objectsToInclude = null, Guid identityWorkID = default(Guid))
        {
            
            return base.GetById(IdEntity, objectsToInclude, identityWorkID);
        }

        /// <summary>
        /// Example: for IDs {a, b} and instance X, if b belongs to another instance or does not
        /// exist, only a comes back, so the result can be shorter than the input.
        /// </summary>
        public List<ThirdPartyBankAccount> GetById(List<Guid> IdEntity,Guid instanceID, string[] objectsToInclude = null, Guid identityWorkID = default(Guid))
        {
            // Contains over the captured ID list matches any of the given IDs, and the InstanceID
            // term excludes records from other instances.
            Expression<Func<ThirdPartyBankAccount, bool>> filter = x => IdEntity.Contains(x.ID) && x.InstanceID == instanceID;
            return base.Find(filter, GetDefaultPaging(), null, null, identityWorkID);
        }
        #endregion

        public override List<ThirdPartyBankAccount> GetAll(PagingParams paging, string[] objectsToInclude = null, Guid identityWorkID = default(Guid))
        {
            return base.GetAll(paging, objectsToInclude, identityWorkID);
        }

        /// <summary>
        /// Calls the repository directly, bypassing the Find wrapper and its paging.
        /// </summary>
        public List<ThirdPartyBankAccount> FindByExpression(System.Linq.Expressions.Expression<Func<ThirdPartyBankAccount, bool>> expression, string[] objectsToInclude = null, Guid identityWorkID = default(Guid))
        {
            return base.repository.Find(expression, objectsToInclude, identityWorkID: identityWorkID);
        }


        /// <summary>
        /// This override supplies the repository name for ThirdPartyBankAccount records to
        /// RecordBase2.
        /// </summary>
        protected override String GetRepositoryName()
        {
            return "ThirdPartyBankAccountRepository";
        }
    }
}
