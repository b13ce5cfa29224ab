/*
 * Handles persistence of BritevexApplication entities through RecordBase2 on the Britevex storage
 * context. Callers get an instance from CreateInstance and then call the params-based Create,
 * Update, Get or Delete. Each of these forwards its payload to the base class or base.repository
 * and wraps the outcome in a new result object. The protected hooks are left as pass-throughs, so
 * validation and side effects during create, update and delete are whatever the base provides.
 */
using System;
using System.Collections.Generic;
using QuabeTix.CommonEntities.Schema;
using LanvoDor.Common.Base.Schema;
using LanvoDor.Common.Base.Schema.Parameters.Base;
using LanvoDor.LocalStorage.Common;
using QuabeTix.CommonEntities.CatalogReader;

namespace LanvoDor.CommonEntities.Core
{
    public partial class BritevexApplicationManager : RecordBase2<BritevexApplication>
    {
        /// <summary>
        /// A new manager is made on every access, so two reads give two separate instances.
        /// </summary>
        public static BritevexApplicationManager CreateInstance
        {
            get
            {
                return new BritevexApplicationManager();
            }
        }

        private BritevexApplicationManager()
        {
            InitializeContext<Storage.CommonEntities.Provider.BritevexContext>();
        }


        public CreateBritevexApplicationResult Create(CreateBritevexApplicationParams param)
        {
            base.Create(param.BritevexApplication);

            return new CreateBritevexApplicationResult();
        }

        public UpdateBritevexApplicationResult Update(UpdateBritevexApplicationParams param)
        {
            // Only the entity list is passed, and unlike in CultureManager, no IdentityWorkID
            // travels with the call.
            base.Update(param.BritevexApplication);
            return new UpdateBritevexApplicationResult();
        }

        public GetBritevexApplicationResult Get(GetBritevexApplicationParams param)
        {
            List<BritevexApplication> result = base.repository.Find(param.Expression);
            return new GetBritevexApplicationResult()
            {
                BritevexApplication = result
            };
        }

        public DeleteBritevexApplicationResult Delete(DeleteBritevexApplicationParams param)
        {
            // Deletion is by ID only, since the params hold no entity objects.
            base.Delete(param.BritevexApplicationIds);
            return new DeleteBritevexApplicationResult();
        }

        protected override void BeforeCreateUpdate(List<BritevexApplication> objectsToCreate)
        {
            base.BeforeCreateUpdate(objectsToCreate);
        }

        protected override void AfterCreateUpdateRecord(List<BritevexApplication> objectToCreate)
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

        public override QuabeTix.CommonEntities.Schema.BritevexApplication GetById(Guid IdEntity, string[] objectsToInclude = null, Guid identityWorkID = default)
        {
            return base.GetById(IdEntity, objectsToInclude, identityWorkID);
        }

        public override List<BritevexApplication> GetAll(PagingParams paging, string[] objectsToInclude = null, Guid identityWorkID = default(Guid))
        {
            return base.GetAll(paging, objectsToInclude, identityWorkID);
        }

        public List<BritevexApplication> FindByExpression(System.Linq.Expressions.Expression<Func<BritevexApplication, bool>> expression, string[] objectsToInclude = null, Guid identityWorkID = default(Guid))
        {
            return base.repository.Find(expression, objectsToInclude, identityWorkID);
        }

        /// <summary>
        /// This name is what the base class receives through the override, so keep it in step with
        /// the repository it names.
        /// </summary>
        protected override string GetRepositoryName()
        {
            return "BritevexApplicationRepository";
        }
    }
}
