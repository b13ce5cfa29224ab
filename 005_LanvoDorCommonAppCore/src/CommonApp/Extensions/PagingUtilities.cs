/*
 * Builds paging that returns every row at once: the first page with a page size of int.MaxValue.
 */
using LanvoDor.Common.Base.Schema.Parameters.Base;

namespace LanvoDor.CommonApp.Core
{
    public class PagingUtilities
    {
        public static PagingParams GetDefaultPaging()
        {
            PagingParams paging = new PagingParams()
            {
                PageNumber = 1,
                PageSize = int.MaxValue
            };

            return paging;
        }
    }
}
