/*
 * Manages Culture records through RecordBase2 on the Britevex context, and is the one manager here
 * that validates input and passes an IdentityWorkID through its writes. Callers get a new instance
 * from CreateInstance and call Create, Update or Delete, or one of several reads: by filter
 * expression, by ID, by name or by page. Writes pass through BeforeCreateUpdate, where
 * CultureValidator checks the fields before the base hook runs. Single-item reads return the first
 * match or null, and the paged read routes through the GetAll override.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LanvoDor.Common.Base.Schema;
using LanvoDor.Common.Base.Schema.Parameters.Base;
using LanvoDor.LocalStorage.Common;
using QuabeTix.CommonEntities.CatalogReader;
using QuabeTix.CommonEntities.Schema;
using QuabeTix.CommonEntities.Validator;

namespace LanvoDor.CommonEntities.Core
{
    public partial class CultureManager : RecordBase2<Culture>
    {
        public static CultureManager CreateInstance
        {
            get
            {
                return new CultureManager();
            }
        }

        private CultureManager()
        {
            InitializeContext<LanvoDor.Storage.CommonEntities.Provider.BritevexContext>();
        }

        #region newMethods
        public CreateCultureResult Create(CreateCultureParams toCreate)
        {
            // The params carry an IdentityWorkID that is passed along with the entities, unlike
            // the Create methods of the other managers.
            base.Create(toCreate.Culture, toCreate.IdentityWorkID);
            return new CreateCultureResult();
        }

        public UpdateCultureResult Update(UpdateCultureParams toUpdate)
        {
            base.Update(toUpdate.Culture, toUpdate.IdentityWorkID);
            return new UpdateCultureResult();
        }

        public GetCultureResult Get(GetCultureParams searchParams)
        {
            var result = base.repository.Find(searchParams.Expression);
            return new GetCultureResult()
            {
                Culture = result
            };
        }

        public GetByIDCultureResult GetByID(GetByIDCultureParams parameters)
        {
            // The ID match is built as an expression so the repository can apply it.
            // FirstOrDefault then yields null when no culture has that ID, so the Culture in the
            // result is null rather than an error being raised.
            System.Linq.Expressions.Expression<Func<Culture, Boolean>> predicate = e => e.ID == parameters.IdEntity;
            Culture Culture = base.repository.Find(predicate).FirstOrDefault();

            return new GetByIDCultureResult()
            {
                Culture = Culture
            };
        }
        
        public GetByNameCultureResult GetByName(GetByNameCultureParams parameters)
        {
            // Names are matched with ==, so if more than one culture shares a name, only the first
            // one the repository returns is kept.
            System.Linq.Expressions.Expression<Func<Culture, Boolean>> predicate = e => e.Name == parameters.name;
            Culture Culture = base.repository.Find(predicate).FirstOrDefault();

            return new GetByNameCultureResult()
            {
                Culture = Culture
            };
        }


        public GetAllCultureResult GetAll(GetAllCultureParams parameters)
        {
            // With one argument this resolves to the GetAll override below, using no includes and
            // an empty work ID.
            var result = GetAll(parameters.Paging);

            return new GetAllCultureResult()
            {
                Culture = result
            };
        }

        public DeleteCultureResult Delete(DeleteCultureParams toDelete)
        {
            base.Delete(toDelete.CultureIds, toDelete.IdentityWorkID);
            return new DeleteCultureResult();
        }
        #endregion
        #region overriden methods
        protected override void BeforeCreateUpdate(List<Culture> objectsToCreate)
        {
            // The validator sees the whole list before the base hook does, so its checks come
            // ahead of any base processing.
            ValidateCultureParams param = new ValidateCultureParams(objectsToCreate);
            CultureValidator.ValidateCreationUpdateFields(param);
            base.BeforeCreateUpdate(objectsToCreate);
            
        }

        protected override void AfterCreateUpdateRecord(List<Culture> objectToCreate)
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

        public override Culture GetById(Guid IdEntity, string[] objectsToInclude = null, Guid identityWorkID = default(Guid))
        {
            return base.GetById(IdEntity, objectsToInclude, identityWorkID);
        }

        public override List<Culture> GetAll(PagingParams paging, string[] objectsToInclude = null, Guid identityWorkID = default(Guid))
        {
            return base.GetAll(paging, objectsToInclude, identityWorkID);
        }

        public List<Culture> FindByExpression(System.Linq.Expressions.Expression<Func<Culture, bool>> expression, string[] objectsToInclude = null, Guid identityWorkID = default(Guid))
        {
            return base.repository.Find<Culture>(expression, objectsToInclude, identityWorkID);
        }

        protected override string GetRepositoryName()
        {
            return "CultureRepository";
        }
        #endregion
    }
}
