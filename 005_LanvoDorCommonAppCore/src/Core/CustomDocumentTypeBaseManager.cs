/*
 * Generic manager for custom document type records, built on RecordBase2. Each public method
 * unpacks a parameter object that holds the records or ids plus an IdentityWorkID, then forwards
 * them to the inherited create, update, find or delete calls. Create and Update first run the
 * per-item ValidateParams hook over every record and only then make the base call. The
 * BeforeCreateUpdate override runs the CustomDocumentTypeValidator check ahead of the base hook.
 * Derived classes add their own per-item rules by overriding ValidateParams.
 */
using LanvoDor.Common.Base.Schema.Parameters.Base;
using LanvoDor.Common.Config;
using QuabeTix.CommonApp.Schema;
using System;
using System.Collections.Generic;
using QuabeTix.CommonApp.Validator;
using System.Linq.Expressions;
using LanvoDor.LocalStorage.Common;

namespace LanvoDor.CommonApp.Core
{
    public abstract class CustomDocumentTypeBaseManager<T> : RecordBase2<T> where T : CustomDocumentTypeBase
    {
        public CreateCustomDocumentTypeResult<T> Create(CreateCustomDocumentTypeParams<T> toCreate)
        {
            try
            {
                // Every item is checked before any base call, so one failing item stops the whole
                // batch. An empty list skips the loop and still reaches Create.
                foreach (var item in toCreate.CustomDocumentType)
                    ValidateParams(item,toCreate.IdentityWorkID);

                // This calls the two-argument Create overload rather than recursing, because its
                // argument types differ from this method's single parameter.
                Create(toCreate.CustomDocumentType, toCreate.IdentityWorkID);
                
                return new CreateCustomDocumentTypeResult<T>();
            }
            catch (Exception ex)
            {
                
                // The exception is rethrown as a plain Exception that carries only the message, so
                // callers cannot catch it by its original type.
                throw new Exception(ex.Message);
            }
            
        }

        public UpdateCustomDocumentTypeResult<T> Update(UpdateCustomDocumentTypeParams<T> toUpdate)
        {
            try
            {

                foreach (var item in toUpdate.CustomDocumentType)
                    ValidateParams(item, toUpdate.IdentityWorkID);

                base.Update(toUpdate.CustomDocumentType, toUpdate.IdentityWorkID);
                return new UpdateCustomDocumentTypeResult<T>();
            }
            catch (Exception ex)
            {
                
                throw new Exception(ex.Message);
            }

            
        }

        
        public GetCustomDocumentTypeResult<T> Get(GetCustomDocumentTypeParams<T> searchParams)
        {
            // The search expression is the only argument supplied; the other optional arguments of
            // Find are passed as null.
            List<T> customDocumentTypes = base.Find(searchParams.Expression, null, null,null, searchParams.IdentityWorkID);
            return new GetCustomDocumentTypeResult<T>
            {
                CustomDocumentType = customDocumentTypes
            };
        }

        public DeleteCustomDocumentTypeResult<T> Delete(DeleteCustomDocumentTypeParams<T> toDelete)
        {
            // There is no try/catch here, so failures propagate with their original exception
            // type, unlike Create and Update.
            base.Delete(toDelete.CustomDocumentTypeIds, toDelete.IdentityWorkID);
            return new DeleteCustomDocumentTypeResult<T>();
        }

        protected override void BeforeCreateUpdate(List<T> objectsToCreate)
        {
            // The validator runs before the base hook, so an exception from it stops the base hook
            // from running.
            CustomDocumentTypeValidator<T>.ValidateCreationUpdateFields(new ValidateCustomDocumentTypeParams<T>(objectsToCreate));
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
            // This queries the repository directly rather than going through the inherited Find
            // that Get uses.
            return base.repository.Find(expression, objectsToInclude, 0, 0, null, identityWorkID);
        }
        protected override string GetRepositoryName()
        {
            return "CustomDocumentTypeRepository";
        }

        /// <summary>
        /// The method is empty by default, so no per-item check happens unless a subclass overrides
        /// it. Throwing here aborts Create or Update before their base call.
        /// </summary>
        protected virtual void ValidateParams(T CustomDocumentType, Guid identityWorkID)
        {

        }
    }
}
