/*
 * Generic result type with no members; its own code never uses T.
 */
using System;
using System.Runtime.Serialization;
using LanvoDor.Common.Base.Schema.Parameters.Base;

namespace QuabeTix.CommonApp.Schema
{
    [DataContract]
    [Serializable]
    public class UpdateUnitOfMeasureResult<T> 
    {
        public UpdateUnitOfMeasureResult()
        {
        }
    }
}
