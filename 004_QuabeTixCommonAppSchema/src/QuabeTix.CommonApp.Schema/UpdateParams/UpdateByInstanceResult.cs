/*
 * Empty serializable result for the by-instance update; it declares no members.
 */
using LanvoDor.Common.Base.Schema.Result.Base;
using System;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    [Serializable]
    [DataContract]
    public class UpdateByInstanceResult
    {
    }
}
