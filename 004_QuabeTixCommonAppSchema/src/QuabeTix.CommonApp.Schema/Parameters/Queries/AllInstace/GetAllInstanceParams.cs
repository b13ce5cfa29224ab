/*
 * Adds no members to IdentityWorkParams; the request is defined entirely by that base.
 */
using Common.Library.Interfaces;
using LanvoDor.Common.Base.Schema.Parameters.Base;
using LanvoDor.Common.ManageException;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    [DataContract]
    public class GetAllInstanceParams : IdentityWorkParams
    {

    }
}
