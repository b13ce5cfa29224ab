/*
 * Result contract listing instances as flat AllInstance rows, each pairing an instance's Guid and
 * name with its application's Guid and name.
 */
using Common.Library.Interfaces;
using LanvoDor.Common.Base.ResultQueries;
using LanvoDor.Common.ManageException;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    [DataContract]
    public class GetAllInstanceResult
    {
        [DataMember]
        public List<AllInstance> Instance { get; set; }
    }

    /// <summary>
    /// Each row repeats the application fields, so instances of one application share the same
    /// ApplicationId and NameApplication values.
    /// </summary>
    [DataContract]
    public class AllInstance
    {
        [DataMember]
        public Guid InstanceId { get; set; }

        [DataMember]
        public string NameInstance { get; set; }

        [DataMember]
        public Guid ApplicationId { get; set; }

        [DataMember]
        public string NameApplication { get; set; }
    }
}
