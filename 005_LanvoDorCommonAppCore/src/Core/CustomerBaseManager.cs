/*
 * Generic manager for customer records, built on RecordBase2, with the same shape as the custom
 * document type manager. Each public method takes a parameter object holding customers or ids plus
 * an IdentityWorkID and passes them to the inherited record operations. Writes go through two
 * checks in turn: first the overridable ValidateParams for each customer, then CustomerValidator
 * in the BeforeCreateUpdate override. Subclasses add customer-specific rules through
 * ValidateParams.
 */
using LanvoDor.Common.Config;
using QuabeTix.CommonApp.Schema;
using System;
using System.Collections.Generic;
using QuabeTix.CommonApp.Validator;
using System.Linq.Expressions;
using LanvoDor.Common.Base.Schema.Parameters.Base;
using LanvoDor.LocalStorage.Common;

namespace LanvoDor.CommonApp.Core
{
    public abstract class CustomerBaseManager<T> : RecordBase2<T> where T : CustomerBase
    {
        public CreateCustomerResult<T> Create(CreateCustomerParams<T> toCreate)
        {
            try
            {
                // All customers are validated before base.Create runs, so a single invalid
                // customer stops the write for the whole list.
                foreach (var item in toCreate.Customer)
                    ValidateParams(item, toCreate.IdentityWorkID);

                base.Create(toCreate.Customer, toCreate.IdentityWorkID);
                
                return new CreateCustomerResult<T>();
            }
            catch (Exception ex)
            {

                // Only the message survives this rethrow; the original exception type is replaced
                // by Exception.
                throw new Exception(ex.Message);
            }
            
        }

        public UpdateCustomerResult<T> Update(UpdateCustomerParams<T> toUpdate)
        {
            try
            {
                foreach (var item in toUpdate.Customer)
                    ValidateParams(item, toUpdate.IdentityWorkID);

                // The same validate-then-write order applies to updates, so a throwing
                // ValidateParams prevents base.Update from running.
                base.Update(toUpdate.Customer, toUpdate.IdentityWorkID);
                return new UpdateCustomerResult<T>();
            }
            catch (Exception ex)
            {
                
                throw new Exception(ex.Message);
            }

            
        }

        
        public GetCustomerResult<T> Get(GetCustomerParams<T> searchParams)
        {
            // Customers are returned exactly as Find yields them for the given expression, with no
            // other filtering applied here.
            List<T> users = base.Find(searchParams.Expression, null, null,null, searchParams.IdentityWorkID);
            return new GetCustomerResult<T>
            {
                Customer = users
            };
        }

        public DeleteCustomerResult<T> Delete(DeleteCustomerParams toDelete)
        {
            // DeleteCustomerParams is not generic, since deletion needs only the ids and the
            // IdentityWorkID. Exceptions are not rewrapped here.
            base.Delete(toDelete.CustomerIds, toDelete.IdentityWorkID);
            return new DeleteCustomerResult<T>();
        }

        protected override void BeforeCreateUpdate(List<T> objectsToCreate)
        {
            // The whole list is passed to CustomerValidator before the base hook runs, and a
            // failure there skips the base hook.
            CustomerValidator<T>.ValidateCreationUpdateFields(new ValidateCustomerParams<T>(objectsToCreate));
            base.BeforeCreateUpdate(objectsToCreate);
        }
        protected override void AfterCreateUpdateRecord(List<T> objectToCreate)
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

    
        
        public override T GetById(Guid IdEntity, string[] objectsToInclude = null, Guid identityWorkID = default(Guid))
        {
            return base.GetById(IdEntity, objectsToInclude, identityWorkID);
        }

        
        public override List<T> GetAll(PagingParams paging, string[] objectsToInclude = null, Guid identityWorkID = default(Guid))
        {
            return base.GetAll(paging, objectsToInclude, identityWorkID);
        }

        public List<T> FindByExpression(Expression<Func<T, bool>> expression, string[] objectsToInclude = null, Guid identityWorkID = default(Guid))
        {
            // This goes straight to the repository, unlike Get, which uses the inherited Find.
            return base.repository.Find(expression, objectsToInclude, 0, 0, null, identityWorkID);
        }
        protected override string GetRepositoryName()
        {
            return "CustomerRepository";
        }

        /// <summary>
        /// This is a no-op unless overridden. Create and Update call it once per customer before
        /// writing.
        /// </summary>
        protected virtual void ValidateParams(T Customer, Guid identityWorkID)
        {

        }
    }
}
