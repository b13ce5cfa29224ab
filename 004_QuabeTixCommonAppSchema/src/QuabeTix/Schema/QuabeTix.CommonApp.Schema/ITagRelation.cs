/*
 * Tag relation entity with a Guid ID, exposing relation ID and description through getters.
 */
using LanvoDor.Common.Base.Schema;
using System;

namespace QuabeTix.CommonApp.Schema
{
    public interface ITagRelation : IEntityId<Guid>
    {
         Guid TagRelationId { get; }
         string RelatedEntityDescription { get; }
    }
}
