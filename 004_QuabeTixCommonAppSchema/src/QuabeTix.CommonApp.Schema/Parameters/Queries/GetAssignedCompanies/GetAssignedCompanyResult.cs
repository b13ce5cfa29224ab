/*
 * Result contract listing AssignedCompany rows; the constructor starts the list empty so callers
 * can add at once.
 */
using Common.Library.Interfaces;
using LanvoDor.Common.ManageException;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    [Serializable, DataContract]
    public class GetAssignedCompanyResult 
    {
        /// <summary>
        /// A deserialized instance skips this constructor under DataContractSerializer, so an
        /// absent member leaves the list null.
        /// </summary>
        public GetAssignedCompanyResult()
        {
            AssignedCompanies = new List<AssignedCompany>();
        }
        [DataMember]
        public List<AssignedCompany> AssignedCompanies { get; set; }
    }

    /// <summary>
    /// One company row: Guid, business name, code, numeric StatusID, plus the Guid and name of a
    /// linked instance.
    /// </summary>
    [Serializable, DataContract]
    public class AssignedCompany
    {
        [DataMember]
        public Guid ID { get; set; }

        [DataMember]
        public string BusinessName { get; set; }

        [DataMember]
        public string Code { get; set; }

        [DataMember]
        public int StatusID { get; set; }

        [DataMember]
        public Guid InstanceID { get; set; }

        [DataMember]
        public string Name { get; set; }
    }
}
