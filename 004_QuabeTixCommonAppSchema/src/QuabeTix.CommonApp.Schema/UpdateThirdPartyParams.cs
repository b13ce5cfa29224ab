/*
 * Request listing third parties to update. Unlike its siblings, it has no DataContract or
 * DataMember attributes.
 */
using LanvoDor.Common.Base.Schema.Parameters.Base;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace QuabeTix.CommonApp.Schema
{
    public class UpdateThirdPartyParams : IdentityWorkParams
    {
        public List<ThirdParty> ToUpdate { set; get; }

        public UpdateThirdPartyParams()
        {
        }

        /// <summary>
        /// Keeps the caller's list reference and stores the Guid in the inherited IdentityWorkID.
        /// </summary>
        public UpdateThirdPartyParams(List<ThirdParty> toUpdate, Guid identityWorkId)
        {
            IdentityWorkID = identityWorkId;
            ToUpdate = toUpdate;
        }
    }
}
