namespace QuabeTix.CommonApp.Schema
{
    /// <summary>
    /// Represents an API.AI AI 
    /// </summary>
    public enum APIAI
    {
        /// <summary>
        /// Google
        /// </summary>
        Google = 1
    }
}
