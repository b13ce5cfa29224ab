namespace QuabeTix.CommonEntities.Schema
{
    using System.Runtime.Serialization;
    /// <summary>
    /// Country
    /// </summary>
    [DataContract()]
    public class CreateCountryResult
    {
    }
}
