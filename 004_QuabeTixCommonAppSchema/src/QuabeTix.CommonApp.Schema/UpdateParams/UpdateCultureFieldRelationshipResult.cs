/*
 * Empty data-contract result for the culture field relationship update; it declares no members.
 */
using System.Runtime.Serialization;
using LanvoDor.Common.Base.Schema.Result.Base;


namespace QuabeTix.CommonApp.Schema
{
    [DataContract]
    public class UpdateCultureFieldRelationshipResult
    {
    }
}
