/*
 * Produces a random string of size characters; a zero or negative size returns an empty string.
 */
using System;
using System.Linq;
using System.Text;

namespace QuabeTix.CommonApp.Schema.Utils
{
    public class Utils
    {
        public static string GenerateLongString(int size)
        {
            // A new Random is created on every call.
            Random rd = new Random();
            StringBuilder builder = new StringBuilder();
            for (int i = 0; i < size; i++)
            {
                // Next excludes its upper bound, so each code point lies between 65 and 89.
                builder.Append(Char.ConvertFromUtf32(rd.Next(65, 90)));
            }

            return builder.ToString();
        }
    }
}
