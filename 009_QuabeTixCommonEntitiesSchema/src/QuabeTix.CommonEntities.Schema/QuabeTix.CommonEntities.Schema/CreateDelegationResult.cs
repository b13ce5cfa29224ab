namespace QuabeTix.CommonEntities.Schema
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    /// <summary>
    /// Delegation List
    /// </summary>
    [DataContract()]
    public class CreateDelegationResult
    {
    }
}
