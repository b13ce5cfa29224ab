using LanvoDor.Common.Base.Schema;
using System;

namespace QuabeTix.CommonApp.Schema
{
    /// <summary>
    /// Interface to instance definition
    /// </summary>
    public interface IInstance
    {
        /// <summary>
        /// Service ID of the service.
        /// </summary>
        Guid ServiceId { get; set; }
    }
}
