using LanvoDor.Common.Base.Schema;
using System;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    /// <summary>
    /// Serializable link record tying a third-party bank account to an external Guid, with an
    /// integer RelationType, inside one instance.
    /// </summary>
    [DataContract]
    [Serializable]
    public class ThirdPartyBankAccountRelationship : DataEntityBase
    {
        [DataMember]
        public Guid InstanceID { set; get; }

        /// <summary>
        /// The Guid of the record on the other side of the link.
        /// </summary>
        [DataMember]
        public Guid ExternalID { set; get; }

        [DataMember]
        public int RelationType { set; get; }

        [DataMember]
        public Guid ThirdPartyBankAccountID { set; get; }

        public ThirdPartyBankAccountRelationship()
        {

        }
    }
}
