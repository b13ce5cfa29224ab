/*
 * Requests for customer entities filtered by RFC within one instance: one carries a single string
 * in Code, the other a list of strings in Rfcs, each alongside an InstanceID.
 */
using System;
using System.Collections.Generic;
using LanvoDor.Common.Base.Schema.Parameters.Base;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    [DataContract()]
    public class GetByRFCCustomerEntityParams : IdentityWorkParams
    {
        [DataMember()]
        public string Code { get; set; }

        [DataMember()]
        public Guid InstanceID { get; set; }
    }

    [DataContract()]
    public class GetByRFCsCustomerEntityParams : IdentityWorkParams
    {
        [DataMember()]
        public List<string> Rfcs { get; set; }

        [DataMember()]
        public Guid InstanceID { get; set; }
    }
}
