// Stand-in for the maker's LanvoDor.Common.Base.Schema (entity and parameter bases), not available anywhere.
using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace LanvoDor.Common.Base.Schema
{
    [Serializable]
    [DataContract]
    public abstract class SchemaEntity
    {
    }

    [Serializable]
    [DataContract]
    public abstract class BaseEntity : SchemaEntity, IEntityId<Guid>
    {
        [Key]
        [DataMember]
        public Guid ID { get; set; }

        [DataMember]
        public bool Active { get; set; }

        [DataMember]
        public DateTime Timestamp { get; set; }
    }

    [Serializable]
    [DataContract]
    public abstract class DataEntityBase : BaseEntity, ICompanyData
    {
        [DataMember]
        public Guid company { get; set; }

        [DataMember]
        public Guid user { get; set; }

        [DataMember]
        public DateTime? DeleteDate { get; set; }
    }

    [Serializable]
    [DataContract]
    public abstract class CatalogEntity : BaseEntity
    {
        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public DateTime CreationDate { get; set; }

        [DataMember]
        public DateTime? DeleteDate { get; set; }

        [DataMember]
        public int StatusID { get; set; }

        [DataMember]
        public virtual Status Status { get; set; }
    }

    [Serializable]
    [DataContract]
    public abstract class IdentityCatalogEntity : CatalogEntity, ICompanyData
    {
        [DataMember]
        public Guid company { get; set; }

        [DataMember]
        public Guid user { get; set; }
    }

    [Serializable]
    [DataContract]
    public class Status
    {
        [Key]
        [DataMember]
        public int ID { get; set; }

        [DataMember]
        public string Name { get; set; }
    }

    public interface ICompanyData
    {
        Guid company { get; set; }

        Guid user { get; set; }
    }

    public interface IEntityId<T>
    {
        T ID { get; set; }
    }
}

namespace LanvoDor.Common.Base.Schema.Parameters.Base
{
    [Serializable]
    [DataContract]
    public class IdentityWorkParams
    {
        [DataMember]
        public Guid IdentityWorkID { get; set; }

        [DataMember]
        public Guid ResourceID { get; set; }
    }

    [Serializable]
    [DataContract]
    public class PagingParams
    {
        public PagingParams() { }

        public PagingParams(int pageSize, int pageNumber = 1, System.Collections.Generic.List<OrderParams> orderParams = null)
        {
            PageSize = pageSize;
            PageNumber = pageNumber;
            OrderParams = orderParams;
        }

        [DataMember]
        public int PageNumber { get; set; }

        [DataMember]
        public int PageSize { get; set; }

        [DataMember]
        public System.Collections.Generic.IList<OrderParams> OrderParams { get; set; }
    }

    /// <summary>An order of the results (the callers only pass it on).</summary>
    [Serializable]
    [DataContract]
    public class OrderParams
    {
    }
}
