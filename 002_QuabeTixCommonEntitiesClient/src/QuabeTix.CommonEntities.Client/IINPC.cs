/*
 * Declares asynchronous reads and writes of INPC values organized by year and month.
 */
using QuabeTix.CommonEntities.Schema;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace QuabeTix.CommonEntities.Client
{
    public interface IINPCClient
    {
        /// <summary>
        /// Returns one YearINPC per year in the range between startyear and endyear.
        /// </summary>
        Task<IEnumerable<YearINPC>> GetFromYearRangeAsync(int startyear, int endyear);

        Task<YearMonthINPCValue> GetByYearAndMonthAsync(MonthEnum month, int year);

        Task<YearINPC> GetByYearAsync(int year);

        Task SetAsync(params YearMonthINPCValue[] inpcs);

        /// <summary>
        /// SetAsync and CreateIfNotExistsAsync take params arrays, so callers may pass any number
        /// of values, including none.
        /// </summary>
        Task CreateIfNotExistsAsync(params YearMonthINPCValue[] inpcs);
    }
}
