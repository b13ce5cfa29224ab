/*
 * Request and response for the next customer folio number: the params add nothing beyond
 * IInstanceIDParams, and the result returns NextFolio as an int.
 */
using System;
using System.Runtime.Serialization;
using LanvoDor.Common.Base.Schema;

namespace QuabeTix.CommonApp.Schema
{
    #region GetCustomerNextFolio

    [Serializable()]
    [DataContract()]
    public class GetCustomerNextFolioParams : IInstanceIDParams
    { 
    }

    [Serializable()]
    [DataContract()]
    public class GetCustomerNextFolioResult
    {
        [DataMember()]
        public int NextFolio { get; set; }
    }

    #endregion
}
