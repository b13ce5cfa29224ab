namespace LanvoDor.CommonApp.Schema
{
    /// <summary>
    /// Interface for parameters that contains authentication token
    /// </summary>
    interface ISecurityParams
    {
        /// <summary>
        /// Authentication token.
        /// </summary>
        string AuthTkn { get; set; }
    }
}
