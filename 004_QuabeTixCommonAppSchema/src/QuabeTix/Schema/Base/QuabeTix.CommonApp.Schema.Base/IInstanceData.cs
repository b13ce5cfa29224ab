using System;

namespace QuabeTix.CommonApp.Schema.Base
{
    /// <summary>
    /// This is the base interface for all the INSTANCE schema classes
    /// </summary>
    public interface IInstanceData
    {
        /// <summary>
        /// Fixed to Guid, unlike the generic LanvoDor IInstanceData&lt;T&gt;.
        /// </summary>
        Guid InstanceID { get; set; }
    }
}
