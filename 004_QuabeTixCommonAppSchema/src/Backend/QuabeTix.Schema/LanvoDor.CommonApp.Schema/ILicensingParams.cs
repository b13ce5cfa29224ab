using System;

namespace LanvoDor.CommonApp.Schema
{
    /// <summary>
    /// Interface for params that contain LicenseID
    /// </summary>
    interface ILicensingParams
    {
        /// <summary>
        /// LicenseID
        /// </summary>
        Guid LicenseID { get; set; }
    }
}
