using QuabeTix.CommonEntities.Schema;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace QuabeTix.CommonEntities.Core
{
    /// <summary>
    /// Contract for reading and storing INPC values by year and by month.
    /// </summary>
    public interface IINPCManager
    {
        /// <summary>
        /// Obtener los datos del INPC
        /// </summary>
        /// <returns></returns>
        Task<IEnumerable<YearINPC>> GetFromYearRangeAsync(int startyear, int endyear);

        /// <summary>
        /// Obtener un dato especifico del INPC
        /// </summary>
        /// <param name="month"></param>
        /// <param name="year"></param>
        /// <returns></returns>
        Task<YearMonthINPCValue> GetByYearAndMonthAsync(MonthEnum month, int year);

        /// <summary>
        /// Returns the data for a single year, as opposed to the range query above.
        /// </summary>
        Task<YearINPC>  GetByYearAsync(int year);

        /// <summary>
        /// Establecer los datos del INPC
        /// </summary>
        /// <param name="inpcs"></param>
        /// <returns></returns>
        Task SetAsync(params YearMonthINPCValue[] inpcs);


        /// <summary>
        /// The params array lets callers pass any number of values, including none.
        /// </summary>
        Task CreateIfNotExists(params YearMonthINPCValue[] inpcsToSet);

    }
}
