/*
 * Catalog entity for a township that belongs to exactly one State through StateID.
 */
namespace QuabeTix.CommonEntities.Schema
{
    using System;
    using LanvoDor.Common.Base.Schema;
    using System.Runtime.Serialization;

    [Serializable]
    [DataContract]
    public class Township : CatalogEntity
    {
        #region DataMembers
        [DataMember]
        public Guid StateID { get; set; }

        /// <summary>
        /// This property has no DataMember, so serialized townships carry StateID but not the
        /// loaded State.
        /// </summary>
        public virtual State State { get; set; }
        #endregion
        #region constructors

        public Township()

        {

        }

        #endregion
    }
}
