/*
 * Converts loosely formatted values to decimals by stripping percent signs, double quotes and
 * commas, then parsing, with decimal.MinValue returned when there is no value.
 */
using System;
using System.Text.RegularExpressions;

namespace QuabeTix.CommonEntities.CatalogReader
{
    public static class Converter
    {
        public static DateTime ToDateTime(string value)
        {
            DateTime maxValue = DateTime.MinValue;
            return maxValue.ToUniversalTime();
        }

        public static DateTime ToDateTime(object value)
        {
            DateTime maxValue = DateTime.MinValue;
            return maxValue.ToUniversalTime();
        }

        public static decimal ToDecimal(object value)
        {
            if (value != null && value != DBNull.Value && !string.IsNullOrWhiteSpace(value.ToString()))
            {
                // For example, "1,234.5%" becomes "1234.5" and parses to 1234.5 under the current
                // culture; text that is still not numeric makes Convert.ToDecimal throw
                // FormatException.
                Regex regex = new Regex("[%\",]");
                return Convert.ToDecimal(regex.Replace(value.ToString(), string.Empty));
            }
            // Null, DBNull and blank input all map to this sentinel, so callers must test for
            // decimal.MinValue.
            return decimal.MinValue;
        }
    }
}
