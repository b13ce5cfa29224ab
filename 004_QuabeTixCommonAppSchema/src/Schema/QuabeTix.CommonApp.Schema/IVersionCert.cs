using LanvoDor.Common.Base.Schema;
using System;

namespace QuabeTix.CommonApp.Schema
{
    /// <summary>
    /// Interface to certificates definition
    /// </summary>
    public interface IVersionCert
    {
        /// <summary>
        /// Service ID of the service.
        /// </summary>
        Guid ServiceId { get; set; }
    }
}
