using System;
using System.Runtime.Serialization;

namespace QuabeTix.CommonEntities.Schema
{
    /// <summary>
    /// Entidad de la clase de Company.
    /// </summary>
    [DataContract]
    [Serializable]
    public enum CompanyTypeEnum
    {
        /// <summary>
        /// The fisica
        /// </summary>
        [EnumMember]
        FISICA = 0,
        /// <summary>
        /// The moral
        /// </summary>
        [EnumMember]
        MORAL = 1
    }
}
