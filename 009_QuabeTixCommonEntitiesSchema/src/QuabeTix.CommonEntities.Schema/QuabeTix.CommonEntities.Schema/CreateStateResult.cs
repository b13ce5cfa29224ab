namespace QuabeTix.CommonEntities.Schema
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    /// <summary>
    /// State List
    /// </summary>
    [DataContract()]
    public class CreateStateResult
    {
    }
}
