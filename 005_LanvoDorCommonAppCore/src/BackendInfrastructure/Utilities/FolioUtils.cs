/*
 * Picks the next folio number as the lowest gap in a list of used numbers, or one past the
 * largest, and throws above 999999.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace LanvoDor.CommonApp.Core
{
	public class FolioUtils
	{
		private static readonly int MAX_FOLIO = 999999; // 6 digitos

		public static int GetNextFolio(List<int> codes)
		{
			var next = 1;

            if (codes.Any())
            {
                var found = false;
                int start = 0;
                // Sorts the caller's list in place. A code equal to start is skipped, so
                // duplicates are tolerated: [1,1,2,4] gives 3, [2,3] gives 1, and an empty list
                // gives 1.
                codes.Sort();

                foreach (var code in codes)
                {
                    if (code != start + 1 && code != start)
                    {
                        next = (start + 1);
                        found = true;
                        break;
                    }
                    start = code;
                }

                if (!found)
                {
                    next = codes.Last() + 1;
                }
            }


            if(next > MAX_FOLIO)
            {
                throw new IndexOutOfRangeException("The available folio exceed the integer range");
            }

			return next;
		}
	}
}
