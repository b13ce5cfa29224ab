/*
 * Data-contract status for taxpayer sectors; Active (1) is its only value.
 */
using System;
using System.Runtime.Serialization;

namespace QuabeTix.CommonEntities.Schema
{
    [DataContract]
    [Serializable]
    public enum StatusTaxpayerSector
    {
        [EnumMember]
        Active = 1
    }
}
