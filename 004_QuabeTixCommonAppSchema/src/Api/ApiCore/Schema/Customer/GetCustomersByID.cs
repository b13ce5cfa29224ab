/*
 * Request for Customer records by a list of Guid ids under IdentityWorkParams, with an InstanceID
 * that may be null.
 */
using System;
using System.Collections.Generic;
using LanvoDor.Common.Base.Schema;
using LanvoDor.Common.Base.Schema.Parameters.Base;
using LanvoDor.CommonEntities.Schema;
using System.Linq.Expressions;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    #region GetCustomersByIDParams

    [Serializable()]
    [DataContract()]
    public class GetCustomersByIDParams : IdentityWorkParams
    {
        [DataMember()]
        public List<Guid> Ids { get; set; }

        [DataMember()]
        public Guid? InstanceID { get; set; }
    }

    #endregion
}
