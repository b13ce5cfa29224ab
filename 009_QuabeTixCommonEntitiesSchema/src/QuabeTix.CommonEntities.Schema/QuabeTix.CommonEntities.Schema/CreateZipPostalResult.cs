namespace QuabeTix.CommonEntities.Schema
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    /// <summary>
    /// ZipPostal List
    /// </summary>
    [DataContract()]
    public class CreateZipPostalResult
    {
    }
}
