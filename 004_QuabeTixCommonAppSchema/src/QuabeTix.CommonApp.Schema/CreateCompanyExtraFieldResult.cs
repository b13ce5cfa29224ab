/*
 * Empty result for company extra-field creation; it carries no data.
 */
using LanvoDor.Common.Base.Schema;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    [DataContract]
    public class CreateCompanyExtraFieldResult
    {

    }
}
