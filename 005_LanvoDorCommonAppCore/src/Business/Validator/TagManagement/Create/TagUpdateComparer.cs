/*
 * An equality rule under which two tags match when they share an ID but differ in Name.
 * GetHashCode hashes only the ID, so such pairs land together.
 */
using QuabeTix.CommonApp.Schema;
using System.Collections.Generic;
using System;

namespace QuabeTix.CommonApp.Validator
{
    public class TagUpdateComparer : IEqualityComparer<Tag>
    {
        public bool Equals(Tag x, Tag y)
        {
            return ((object)x == (object)y) || (x != null && y != null && x.ID.Equals(y.ID) && !x.Name.Equals(y.Name));
        }

        public int GetHashCode(Tag obj)
        {
            return obj.ID.GetHashCode();
        }
    }
}
