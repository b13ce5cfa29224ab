namespace QuabeTix.CommonEntities.Schema
{
    using LanvoDor.Common.Base.Schema;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
}
