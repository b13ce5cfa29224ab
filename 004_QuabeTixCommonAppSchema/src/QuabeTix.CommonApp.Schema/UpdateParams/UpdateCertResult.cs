/*
 * Empty data-contract result for the Cert update; it declares no members.
 */
using LanvoDor.Common.Base.Schema.Result.Base;
using System.Runtime.Serialization;


namespace QuabeTix.CommonApp.Schema
{
    [DataContract]
    public class UpdateCertResult
    {
    }
}
