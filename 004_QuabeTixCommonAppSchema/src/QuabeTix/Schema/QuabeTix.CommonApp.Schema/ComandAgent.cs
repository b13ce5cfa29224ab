namespace QuabeTix.CommonApp.Schema
{
    /// <summary>
    /// Enumerator that represents comand agent type
    /// </summary>
    public enum ComandAgentEnum
    {
        /// <summary>
        /// Accounting comand agnet
        /// </summary>
        Accounting = 1,
        /// <summary>
        /// Other comand agent
        /// </summary>
        Other = 2
    }
}
