/*
 * Request contract carrying TagRelatedEntity items, plus a static helper that projects items to
 * their tags.
 */
using LanvoDor.Common.Base.Schema.Parameters.Base;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Linq;

namespace QuabeTix.CommonApp.Schema
{
    [DataContract]
    public class CreateTagRelatedEntityParams : IInstanceIDParams
    {
        [DataMember]
        public List<TagRelatedEntity> Items { get; set; }

        /// <summary>
        /// Returns each item's Tag in input order, one per item, so null tags and repeats pass
        /// through; a null list throws.
        /// </summary>
        public static List<Tag> GetTags(List<TagRelatedEntity> items)
        {
            var tags = items.Select(x => x.Tag);
            return tags.ToList();
        }
    }
}
