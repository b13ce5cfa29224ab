namespace QuabeTix.CommonEntities.Schema
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    /// <summary>
    /// Locality List
    /// </summary>
    [DataContract()]
    public class CreateLocalityResult
    {
    }
}
