/*
 * Branch office entity linked by Guid to an address and to an instance. It also holds a name, an
 * integer status, a creation date and a main-office flag.
 */
using LanvoDor.Common.Base.Schema;
using QuabeTix.CommonApp.Constants;
using System;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    [DataContract()]
    public class BranchOffice : DataEntityBase
    {
        [DataMember()]        
        public Guid AddressID { get; set; }

        [DataMember()]        
        public Guid InstanceID { get; set; }

        [DataMember()]        
        public string Name { get; set; }

        [DataMember()]        
        public int StatusID { get; set; }

        [DataMember()]        
        public DateTime CreationDate { get; set; }

        /// <summary>
        /// Nothing in this class limits how many offices carry this flag.
        /// </summary>
        [DataMember()]        
        public bool IsMainBranchOffice { get; set; }
              
    }
}
