/*
 * Treats two tags as equal when they are the same reference or both non-null with equal Name, and
 * hashes by Name so equal tags hash alike.
 */
using QuabeTix.CommonApp.Schema;
using System.Collections.Generic;

namespace QuabeTix.CommonApp.Validator
{
    public class TagCreateComparer : IEqualityComparer<Tag>
    {
        public bool Equals(Tag x, Tag y)
        {
            if (ReferenceEquals(x, y)) return true;

            return x != null && y != null && x.Name.Equals(y.Name);
        }

        public int GetHashCode(Tag obj)
        {
            return obj.Name.GetHashCode();
        }
    }
}
