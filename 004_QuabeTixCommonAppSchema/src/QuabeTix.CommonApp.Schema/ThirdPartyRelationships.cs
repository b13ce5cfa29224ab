/*
 * Serializable link between a third party and an external Guid, with an integer Type. It is scoped
 * by instance and implements the instance, company and entity-id contracts.
 */
using LanvoDor.Common.Base.Schema;
using System;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    [DataContract]
    [Serializable]
    public class ThirdPartyRelationships : DataEntityBase, LanvoDor.CommonApp.Schema.IInstanceData<Guid>, ICompanyData, IEntityId<Guid>
    {
        [DataMember]
        public int Type { set; get; }

        [DataMember]
        public Guid ExternalID { set; get; }

        [DataMember]
        public Guid InstanceID { set; get; }

        [DataMember]
        public Guid ThirdPartyID { set; get; }

        /// <summary>
        /// ThirdPartyID holds the key, and this property holds the referenced object. Being
        /// virtual, it can be overridden by a subclass.
        /// </summary>
        [DataMember]
        public virtual ThirdParty ThirdParty { set; get; }

        public ThirdPartyRelationships()
        {

        }
    }
}
