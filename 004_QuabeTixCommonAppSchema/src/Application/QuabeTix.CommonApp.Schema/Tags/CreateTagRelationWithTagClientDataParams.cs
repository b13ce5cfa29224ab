/*
 * Data contract that names a tag by TagName and Description rather than by Guid, together with the
 * ITagRelation items to relate to it.
 */
using LanvoDor.Common.Base.Schema.Parameters.Base;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    [DataContract]
    public class TagRelationWithTagClientData
    {
        [DataMember]
        public string TagName { get; set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public List<ITagRelation> ToRelate { get; set; }


    }
}
