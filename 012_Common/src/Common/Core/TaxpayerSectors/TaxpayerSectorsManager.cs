using LanvoDor.LocalStorage.Common;
using LanvoDor.LocalStorage.ManageException;
using LanvoDor.Storage.CommonEntities.Provider;
using QuabeTix.CommonEntities.Schema;
using QuabeTix.CommonEntities.Validator;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace LanvoDor.CommonEntities.Core
{
    /// <summary>
    /// Manager for TaxpayerSectors records. It supports create, update, delete and search, and adds
    /// field validation before create and update.
    /// </summary>
    public class TaxpayerSectorsManager : RecordBase2<TaxpayerSectors>
    {
        #region INSTANCIATE

        /// <summary>
        /// Handles the TaxpayerSectors entity creation. It borrows all functionalities from RecordBase2<TaxpayerSectors>.
        /// </summary>
        public static TaxpayerSectorsManager CreateInstance { get { return new TaxpayerSectorsManager(); } }

        /// <summary>
        /// The constructor is private, so instances come from CreateInstance. Each read builds a
        /// new manager and context.
        /// </summary>
        private TaxpayerSectorsManager() { this.InitializeContext<BritevexContext>(null); }


        /// <summary>
        /// Handles the creation of a list of Taxpayer_Sectors CFDI 3.2 objects.
        /// </summary>
        /// <param name="toCreate">An object that represents a list of Taxpayer_Sectors CFDI 3.2</param>
        /// <returns>Returns a list of Taxpayer_Sectors CFDI 3.2 objects.</returns>
        public CreateTaxpayerSectorsResult Create(CreateTaxpayerSectorsParams toCreate)
        {
            // The result comes back empty, so callers get no created records or IDs from it.
            base.Create(toCreate.TaxpayerSectors, toCreate.IdentityWorkID);

            return new CreateTaxpayerSectorsResult();
        }

        /// <summary>
        /// Handles the update of a list of Taxpayer_Sectors CFDI 3.2 objects.
        /// </summary>
        /// <param name="toUpdate">An object that represents a list of Taxpayer_Sectors CFDI 3.2</param>
        /// <returns>Returns a list of Taxpayer_Sectors CFDI 3.2 objects.</returns>
        public UpdateTaxpayerSectorsResult Update(UpdateTaxpayerSectorsParams toUpdate)
        {
            // The result comes back empty, so callers must query again to see the stored values.
            base.Update(toUpdate.TaxpayerSectors, toUpdate.IdentityWorkID);

            return new UpdateTaxpayerSectorsResult();
        }

        /// <summary>
        /// Translate the input params into a FilterParams for searching Taxpayer_Sectors objects and returns a new GetTaxpayerSectorsResult with the filtered results
        /// </summary>
        /// <param name="searchParams">Filter parameters used to find a Taxpayer_Sectors object</param>
        /// <returns>Returns a GetTaxpayerSectorsResult with the result of the search</returns>
        public GetTaxpayerSectorsResult Get(GetTaxpayerSectorsParams searchParams)
        {
            // No include list is passed, so related objects are not requested.
            List<TaxpayerSectors> lstResult = this.repository.Find(searchParams.Expression, null, 0, 0, null, searchParams.IdentityWorkID);

            return new GetTaxpayerSectorsResult()
            {
                TaxpayerSectors = lstResult
            };
        }

        /// <summary>
        /// Handles the deletion of a list of Taxpayer_Sectors CFDI 3.2 objects.
        /// </summary>
        /// <param name="toDelete">An object that represents a list of Taxpayer_Sectors CFDI 3.2</param>
        /// <returns>Returns a list of Taxpayer_Sectors CFDI 3.2 objects.</returns>
        public DeleteTaxpayerSectorsResult Delete(DeleteTaxpayerSectorsParams toDelete)
        {
            // Records are removed by Guid ID. The result carries no information about what was
            // deleted.
            base.Delete(toDelete.TaxpayerSectorsIds, toDelete.IdentityWorkID);

            return new DeleteTaxpayerSectorsResult();
        }

        /// <summary>
        /// Validation runs on the whole batch before the base hook. If the validator throws, the
        /// exception propagates and base.BeforeCreateUpdate never runs.
        /// </summary>
        protected override void BeforeCreateUpdate(List<TaxpayerSectors> objectsToCreate)
        {
            var validateFieldsParams = new ValidateTaxpayerSectorsParams(objectsToCreate);

            TaxpayerSectorsValidator.ValidateCreationUpdateFields(validateFieldsParams);

            base.BeforeCreateUpdate(objectsToCreate);
        }

        /// <summary>
        /// This adds nothing to the base behaviour and is kept as an override point.
        /// </summary>
        protected override void AfterCreateUpdateRecord(List<TaxpayerSectors> objectToCreate)
        {
            base.AfterCreateUpdateRecord(objectToCreate);
        }

        /// <summary>
        /// This adds nothing to the base behaviour and is kept as an override point.
        /// </summary>
        protected override void BeforeDelete(List<Guid> IdEntity)
        {
            base.BeforeDelete(IdEntity);
        }

        /// <summary>
        /// This adds nothing to the base behaviour and is kept as an override point.
        /// </summary>
        protected override void AfterDelete(List<Guid> IdEntity)
        {
            base.AfterDelete(IdEntity);
        }

        public override TaxpayerSectors GetById(Guid IdEntity, string[] objectsToInclude = null, Guid identityWorkID = new Guid())
        {
            return base.GetById(IdEntity, objectsToInclude, identityWorkID);
        }

        public override List<TaxpayerSectors> GetAll(Common.Base.Schema.Parameters.Base.PagingParams paging, string[] objectsToInclude = null, Guid identityWorkID = new Guid())
        {
            return base.GetAll(paging, objectsToInclude, identityWorkID);
        }

        /// <summary>
        /// The caller chooses the includes and the identity work ID. The ID defaults to an empty
        /// Guid.
        /// </summary>
        public List<TaxpayerSectors> FindByExpression(Expression<Func<TaxpayerSectors, bool>> expression, string[] objectsToInclude = null, Guid identityWorkID = new Guid())
        {
            return this.repository.Find(expression, objectsToInclude, 0, 0, null, identityWorkID);
        }

        protected override string GetRepositoryName()
        {
            // The override hands RecordBase2 the repository name for this entity.
            return "TaxpayerSectorsRepository";
        }

        #endregion
    }
}
