using LanvoDor.LocalStorage.Common;
using LanvoDor.Storage.CommonEntities.Provider;
using QuabeTix.CommonEntities.Schema;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace LanvoDor.CommonEntities.Core
{
    /// <summary>
    /// Manager for Tax records backed by the BritevexContext. It adds search helpers to RecordBase2
    /// and makes no writes of its own.
    /// </summary>
    public class TaxManager : RecordBase2<Tax>
    {
        #region INSTANCIATE

        /// <summary>
        /// Handles the Tax entity creation. It borrows all functionalities from RecordBase2<Tax>.
        /// </summary>
        public static TaxManager CreateInstance { get { return new TaxManager(); } }

        /// <summary>
        /// The constructor is private, so instances come only from CreateInstance. Each read of
        /// that property builds a new manager with its own context.
        /// </summary>
        private TaxManager() { this.InitializeContext<BritevexContext>(null); }


        /// <summary>
        /// Translate the input params into a FilterParams for searching tax objects and returns a new GetTaxResult with the filtered results
        /// </summary>
        /// <param name="searchParams">Filter parameters used to find tax objects</param>
        /// <returns>Returns a GetTaxResult with the result of the search</returns>
        public GetTaxResult Get(GetTaxParams searchParams)
        {
            // No include list is passed, so related objects of Tax are not requested here.
            List<Tax> lstResult = this.repository.Find(searchParams.Expression, null, 0, 0, null, searchParams.IdentityWorkID);

            return new GetTaxResult()
            {
                Tax = lstResult
            };
        }


        public override Tax GetById(Guid IdEntity, string[] objectsToInclude = null, Guid identityWorkID = new Guid())
        {
            return base.GetById(IdEntity, objectsToInclude, identityWorkID);
        }

        public override List<Tax> GetAll(Common.Base.Schema.Parameters.Base.PagingParams paging, string[] objectsToInclude = null, Guid identityWorkID = new Guid())
        {
            return base.GetAll(paging, objectsToInclude, identityWorkID);
        }

        /// <summary>
        /// This makes the same Find call as Get, but the caller picks the includes and the identity
        /// work ID. The ID defaults to an empty Guid.
        /// </summary>
        public List<Tax> FindByExpression(Expression<Func<Tax, bool>> expression, string[] objectsToInclude = null, Guid identityWorkID = new Guid())
        {
            return this.repository.Find(expression, objectsToInclude, 0, 0, null, identityWorkID);
        }

        protected override string GetRepositoryName()
        {
            // The override hands RecordBase2 the repository name for this entity.
            return "TaxRepository";
        }

        #endregion
    }
}
