using LanvoDor.LocalStorage.Common;
using QuabeTix.CommonEntities.CatalogReader;
using QuabeTix.CommonEntities.Schema;
using System;
using System.Collections.Generic;

namespace QuabeTix.CommonEntities.Core
{
    /// <summary>
    /// Zip/postal code catalog read through a file-system StaticRepository.
    /// </summary>
    public class ZipPostalManager : StaticRepository<ZipPostal>
    {
        private static volatile ZipPostalManager instance;
        /// <summary>
        /// Each read of Instance constructs a new manager and repeats Initialize, so keep one
        /// reference for repeated queries.
        /// </summary>
        public static ZipPostalManager Instance => new ZipPostalManager();
        private static object syncRoot = new Object();

        private ZipPostalManager() => Initialize(RepositoryConfiguration.RepositoryType.FileSystem);

        /// <summary>
        /// Translate the input params into a FilterParams for searching zip postal objects and returns a new GetZipPostalResult with the filtered results
        /// </summary>
        /// <param name="searchParams">Filter parameters used to find zip postal objects</param>
        /// <returns>Returns a GetZipPostalResult with the result of the search</returns>
        public GetZipPostalResult Get(GetZipPostalParams searchParams)
        {
            // Only the predicate on the params filters the results.
            List<ZipPostal> lstResult = this.Find(searchParams.predicate);

            return new GetZipPostalResult()
            {
                ZipPostal = lstResult
            };
        }

        /// <summary>
        /// Handles get all zip postal.
        /// </summary>
        /// <returns> Returns all zip postal.</returns>
        public GetZipPostalResult GetAll()
        {
            var lstTR = base.GetAll();
            return new GetZipPostalResult() { ZipPostal = lstTR };
        }

        /// <summary>
        /// Handles get zip postal by ID.
        /// </summary>
        /// <returns> Returns a zip postal.</returns>
        public ZipPostal GetByID(string code)
        {
            // Lookup is by the code string.
            return base.Get(code);
        }
    }
}
