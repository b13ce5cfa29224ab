/*
 * Adds a string extension that tests a regex pattern, building a new Regex on every call.
 */
namespace LanvoDor.CommonApp.Core
{
    public static class StringValidatorHelper
    {
        public static bool RegularExpression(this string str, string regex)
        {
            var r = new System.Text.RegularExpressions.Regex(regex);
            return r.IsMatch(str);
        }
    }
}
