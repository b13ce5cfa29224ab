/*
 * Request that filters third parties with a predicate expression tree over ThirdParty, scoped by
 * instance and identity work.
 */
using LanvoDor.Common.Base.Schema.Parameters.Base;
using System;
using System.Linq.Expressions;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    [DataContract]
    public class GetThirdPartyParams : IdentityWorkParams
    {
        /// <summary>
        /// An expression tree rather than a compiled delegate, so it can be inspected or translated
        /// by a query provider.
        /// </summary>
        [DataMember]
        public Expression<Func<ThirdParty, bool>> Expression { set; get; }

        /// <summary>
        /// Has no DataMember attribute, so data-contract serialization leaves it out of the class's
        /// contract.
        /// </summary>
        public Guid InstanceID { set; get; }

        public GetThirdPartyParams()
        {
        }

        public GetThirdPartyParams(
            Expression<Func<ThirdParty, bool>> expression, 
            Guid instanceID, 
            Guid identityWorkID)
        {
            IdentityWorkID = identityWorkID;
            Expression = expression;
            InstanceID = instanceID;
        }
    }
}
