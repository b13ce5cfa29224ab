/*
 * Request contract carrying the Guid of one Culture to look up.
 */
using System;
using System.Runtime.Serialization;


namespace QuabeTix.CommonEntities.Schema
{
    [DataContract]

    public class GetByIDCultureParams
    {
        [DataMember]
        public Guid IdEntity { get; set; }
    }
}
