/*
 * Compares third-party relationships by value: two are equal when ThirdPartyID, ExternalID and
 * Type all match, so sets or Distinct can drop repeated links.
 */
using QuabeTix.CommonApp.Schema;
using System;
using System.Collections.Generic;

namespace LanvoDor.CommonApp.Core
{
    public class ThirdPartyRelationshipsComparer : IEqualityComparer<ThirdPartyRelationships>
    {
        #region metodos
        public bool Equals(ThirdPartyRelationships x, ThirdPartyRelationships y)
        {
            if (Object.ReferenceEquals(x, y)) return true;

            // Null paired with non-null is unequal; two nulls were already equal by reference.
            return x != null && y != null && x.ThirdPartyID.Equals(y.ThirdPartyID) && x.ExternalID.Equals(y.ExternalID) && x.Type.Equals(y.Type);
        }

        public int GetHashCode(ThirdPartyRelationships obj)
        {
            // XOR of the same three fields gives equal relationships equal hash codes.
            return obj.ThirdPartyID.GetHashCode() ^ obj.ExternalID.GetHashCode() ^ obj.Type.GetHashCode();
        }
        #endregion
    }
}
