/*
 * Request that carries TagRelatedEntity items for a tag update.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    [DataContract]
    public class UpdateTagRelatedEntityParams : IInstanceIDParams
    {
        /// <summary>
        /// Tags que se actualizaran
        /// </summary>
        [DataMember]
        public List<TagRelatedEntity> Items { get; set; }

        /// <summary>
        /// A static helper that works on any list passed in, not on Items.
        /// </summary>
        public static List<Tag> GetTags(List<TagRelatedEntity> items)
        {
            // A null list throws here, and items whose Tag is null produce null entries.
            var result = items.Select(x => x.Tag);

            return result.ToList();
        }
    }
}
