using LanvoDor.LocalStorage.Common;
using QuabeTix.CommonEntities.CatalogReader;
using QuabeTix.CommonEntities.Schema;
using System.Collections.Generic;

namespace QuabeTix.CommonEntities.Core
{
    /// <summary>
    /// Unit catalog read through a file-system StaticRepository.
    /// </summary>
    public class UnitManager : StaticRepository<Unit>
    {
        /// <summary>
        /// Each read of Instance constructs a new manager and repeats Initialize.
        /// </summary>
        public static UnitManager Instance => new UnitManager();

        private UnitManager() => Initialize(RepositoryConfiguration.RepositoryType.FileSystem);

        /// <summary>
        /// Translate the input params into a FilterParams for searching unit objects and returns a new GetUnitResult with the filtered results
        /// </summary>
        /// <param name="searchParams">Filter parameters used to find unit objects</param>
        /// <returns>Returns a GetUnitResult with the result of the search</returns>
        public GetUnitResult Get(GetUnitParams searchParams)
        {
            // Only the predicate on the params filters the results.
            List<Unit> lstResult = this.Find(searchParams.predicate);

            return new GetUnitResult()
            {
                Unit = lstResult
            };
        }

        /// <summary>
        /// Handles get all unit.
        /// </summary>
        /// <returns> Returns all unit.</returns>
        public GetUnitResult GetAll()
        {
            var lstBanks = base.GetAll();
            return new GetUnitResult() { Unit = lstBanks };
        }

        /// <summary>
        /// Handles get unit by ID.
        /// </summary>
        /// <returns> Returns a unit.</returns>
        public Unit GetByID( string code)
        {
            // Lookup is by the unit code string.
            return base.Get(code);
        }
    }
}
