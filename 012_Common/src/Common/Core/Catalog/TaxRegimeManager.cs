using LanvoDor.LocalStorage.Common;
using QuabeTix.CommonEntities.CatalogReader;
using QuabeTix.CommonEntities.Schema;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace QuabeTix.CommonEntities.Core
{
    /// <summary>
    /// Tax regime catalog read through a file-system StaticRepository rather than the database
    /// context used by the Tax managers.
    /// </summary>
    public class TaxRegimeManager : StaticRepository<TaxRegime>
    {
        /// <summary>
        /// Each read of Instance constructs a new manager and runs Initialize again.
        /// </summary>
        public static TaxRegimeManager Instance => new TaxRegimeManager();

        private TaxRegimeManager() { Initialize(RepositoryConfiguration.RepositoryType.FileSystem); }
        /// <summary>
        /// Translate the input params into a FilterParams for searching TaxRegime objects and returns a new GetTaxRegimeResult
        /// with the filtered results
        /// </summary>
        /// <param name="searchParams">Filter parameters used to find TaxRegime objects</param>
        /// <returns>Returns a GetTaxRegimeResult with the result of the search</returns>
        public GetTaxRegimeResult Get(GetTaxRegimeParams searchParams)
        {
            // Only the predicate is used. IdentityWorkID on the params plays no part in this
            // lookup.
            var lstTR = base.Find(searchParams.predicate);
            return new GetTaxRegimeResult() { TaxRegime = lstTR };
        }

        /// <summary>
        /// Handles get all tax regime.
        /// </summary>
        /// <returns> Returns all tax regime.</returns>
        public GetTaxRegimeResult GetAll()
        {
            var lstTaxRegimes = base.GetAll();
            return new GetTaxRegimeResult() { TaxRegime = lstTaxRegimes };
        }

        /// <summary>
        /// Handles get tax regime by ID.
        /// </summary>
        /// <returns> Returns a tax regime.</returns>
        public TaxRegime GetByID(string code)
        {
            // The lookup is by code string, not by the Guid ID.
            return base.Get(code);
        }

        /// <summary>
        /// Handles the get of a list of TaxRegime objects.
        /// </summary>
        /// <param name="search">An object that represents a filter request to server</param>
        /// <returns>Returns a list of TaxRegime objects.</returns>
        public GetTaxRegimenResults GetTaxRegimen(GetTaxRegimenParams search)
        {

            var toReturn = new GetTaxRegimenResults { TaxRegimen = new List<GetTaxRegimenResult>() };

            Expression<Func<TaxRegime, bool>> predicate;

            // Any value other than MORAL, including FISICA and unlisted enum values, falls through
            // to the individual-type filter.
            switch (search.CompanyType)
            {
                case CompanyTypeEnum.MORAL:
                    predicate = (e) => e.IsEmployerType == true;
                    break;
                case CompanyTypeEnum.FISICA:
                default:
                    predicate = (e) => e.IsIndividualType == true;
                    break;
            }

            // IdentityWorkID is copied over, but Get reads only the predicate.
            var searchParams = new GetTaxRegimeParams()
            {
                IdentityWorkID = search.IdentityWorkID,
                predicate = predicate,
            };

            var response = this.Get(searchParams);

            // If the search yields null, the result keeps an empty list rather than null.
            if (response.TaxRegime != null)
                toReturn.TaxRegimen.AddRange(response.TaxRegime.Select(v => new GetTaxRegimenResult()
                {
                    ID = v.ID,
                    Code = v.Code,
                    Description = v.Description
                }));

            return toReturn;
        }
    }
}
