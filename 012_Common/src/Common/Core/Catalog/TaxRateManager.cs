using LanvoDor.LocalStorage.Common;
using LanvoDor.Storage.CommonEntities.Provider;
using QuabeTix.CommonEntities.Schema;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace LanvoDor.CommonEntities.Core
{
    /// <summary>
    /// Manager for TaxRate records. It differs from TaxManager only in asking for the parent Tax on
    /// searches.
    /// </summary>
    public class TaxRateManager : RecordBase2<TaxRate>
    {
        #region INSTANCIATE

        /// <summary>
        /// Handles the TaxRate entity creation. It borrows all functionalities from RecordBase2<TaxRate>.
        /// </summary>
        public static TaxRateManager CreateInstance { get { return new TaxRateManager(); } }

        /// <summary>
        /// Only Get uses this list. GetById, GetAll and FindByExpression include only what their
        /// caller passes.
        /// </summary>
        private string[] includes = { "Tax" };

        /// <summary>
        /// The constructor is private, so instances come from CreateInstance. Each read builds a
        /// new manager and context.
        /// </summary>
        private TaxRateManager() { this.InitializeContext<BritevexContext>(null); }


        /// <summary>
        /// Translate the input params into a FilterParams for searching tax rate objects and returns a new GetTaxRateResult with the filtered results
        /// </summary>
        /// <param name="searchParams">Filter parameters used to find tax rate objects</param>
        /// <returns>Returns a GetTaxRateResult with the result of the search</returns>
        public GetTaxRateResult Get(GetTaxRateParams searchParams)
        {
            // Unlike TaxManager.Get, this passes the includes list, so each rate is requested
            // together with its Tax.
            List<TaxRate> lstResult = this.repository.Find(searchParams.Expression, includes, 0, 0, null, searchParams.IdentityWorkID);

            return new GetTaxRateResult()
            {
                TaxRate = lstResult
            };
        }


        public override TaxRate GetById(Guid IdEntity, string[] objectsToInclude = null, Guid identityWorkID = new Guid())
        {
            return base.GetById(IdEntity, objectsToInclude, identityWorkID);
        }

        public override List<TaxRate> GetAll(Common.Base.Schema.Parameters.Base.PagingParams paging, string[] objectsToInclude = null, Guid identityWorkID = new Guid())
        {
            return base.GetAll(paging, objectsToInclude, identityWorkID);
        }

        /// <summary>
        /// No default includes apply here; pass "Tax" explicitly when the parent is needed.
        /// </summary>
        public List<TaxRate> FindByExpression(Expression<Func<TaxRate, bool>> expression, string[] objectsToInclude = null, Guid identityWorkID = new Guid())
        {
            return this.repository.Find(expression, objectsToInclude, 0, 0, null, identityWorkID);
        }

        protected override string GetRepositoryName()
        {
            // The override hands RecordBase2 the repository name for this entity.
            return "TaxRateRepository";
        }

        #endregion
    }
}
