// Stand-in for the maker's LanvoDor.Common.Library.Public (hashing and helpers), not available anywhere.
using System.Reflection;
using System.Security.Cryptography;
using System.Text;

namespace LanvoDor.Common.Library.Public
{
    public static class HashUtils
    {
        /// <summary>Code of a method: a short hash of its declaring type and name.</summary>
        public static string getHash(MethodBase methodBase)
        {
            var name = methodBase == null ? string.Empty : methodBase.DeclaringType?.FullName + "." + methodBase.Name;
            var hash = SHA256.HashData(Encoding.UTF8.GetBytes(name));
            return System.Convert.ToHexString(hash, 0, 4);
        }
    }
}
