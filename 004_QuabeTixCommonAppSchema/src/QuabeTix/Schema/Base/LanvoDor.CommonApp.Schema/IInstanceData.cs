using LanvoDor.Common.Base.Schema;
using System;

namespace LanvoDor.CommonApp.Schema
{
    /// <summary>
    /// This is the base interface for all the INSTANCE schema classes
    /// </summary>
    public interface IInstanceData<T> : ICompanyData, IEntityId<Guid> where T : IComparable
    {
        /// <summary>
        /// T must implement IComparable; Guid and int both qualify.
        /// </summary>
        T InstanceID { get; set; }

    }
}
