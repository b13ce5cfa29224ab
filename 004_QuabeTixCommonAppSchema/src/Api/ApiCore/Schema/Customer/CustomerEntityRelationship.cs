/*
 * Contracts for linking a customer to a third party. CustomerRelationship is the stored record
 * with instance, external id, relation type and customer id. The create and delete params carry
 * the same four Guids under IdentityWorkParams, with ThirdPartyID in place of ExternalID, and both
 * results are empty.
 */
using System;
using LanvoDor.Common.Base.Schema;
using System.Linq.Expressions;
using LanvoDor.Common.Base.Schema.Parameters.Base;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    [Serializable()]
    [DataContract()]
    public class CustomerRelationship : DataEntityBase
    {
        [DataMember()]
        public Guid InstanceID { get; set; }

        [DataMember()]
        public Guid ExternalID { get; set; }

        /// <summary>
        /// RelationType is a plain Guid, so nothing at this level limits it to a known set of
        /// kinds.
        /// </summary>
        [DataMember()]
        public Guid RelationType { get; set; }

        [DataMember()]
        public Guid CustomerID { get; set; }
    }

    [DataContract()]
    public class CreateRelationShipWithThirdPartyParams : IdentityWorkParams
    {
        [DataMember()]
        public Guid InstanceID { get; set; }

        [DataMember()]
        public Guid CustomerID { get; set; }

        [DataMember()]
        public Guid RelationType { get; set; }

        [DataMember()]
        public Guid ThirdPartyID { get; set; }
    }

    [DataContract()]
    public class CreateRelationShipWithThirdPartyResult 
    {
        
    }

    [DataContract()]
    public class DeleteRelationShipWithThirdPartyParams : IdentityWorkParams
    {
        [DataMember()]
        public Guid InstanceID { get; set; }

        [DataMember()]
        public Guid CustomerID { get; set; }

        [DataMember()]
        public Guid RelationType { get; set; }

        [DataMember()]
        public Guid ThirdPartyID { get; set; }
    }

    [DataContract()]
    public class DeleteRelationShipWithThirdPartyResult
    {

    }
}
