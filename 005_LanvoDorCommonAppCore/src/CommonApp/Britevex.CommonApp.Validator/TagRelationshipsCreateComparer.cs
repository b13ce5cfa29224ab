using QuabeTix.CommonApp.Schema;
using System;
using System.Collections.Generic;

namespace QuabeTix.CommonApp.Validator
{
    /// <summary>
    /// Relationships are equal when TagID, ExternalID and TypeEntityID all match.
    /// </summary>
    public class TagRelationshipsCreateComparer : IEqualityComparer<TagRelationships>
    {
        public bool Equals(TagRelationships x, TagRelationships y)
        {
            // Check whether the compared objects reference the same data.
            if (ReferenceEquals(x, y)) return true;

            // Check whether any of the compared objects is null.
            if (x is null || y is null)
                return false;

            // Check whether the properties are equal.
            return x.TagID.Equals(y.TagID) && x.ExternalID.Equals(y.ExternalID) && x.TypeEntityID.Equals(y.TypeEntityID);
        }

        public int GetHashCode(TagRelationships obj)
        {
            // The XOR hash agrees with Equals. Swapped values can share a hash, but Equals still
            // tells them apart.
            return obj.TagID.GetHashCode() ^ obj.ExternalID.GetHashCode() ^ obj.TypeEntityID.GetHashCode();
        }
    }
}
