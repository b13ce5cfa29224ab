// Stand-in for namespaces of the maker's framework that the project's files import but whose types they don't use here:
// one internal placeholder each, so that the namespace exists.
namespace Common.Library.Public { internal static class Placeholder { } }
namespace Common.Library.Public.CustomAnnotations { internal static class Placeholder { } }
namespace LanvoDor.Common.Library.Public.Extension { internal static class Placeholder { } }
namespace Common.Library.Interfaces { internal static class Placeholder { } }
namespace LanvoDor.Common.Base.Schema.Result.Base { internal static class Placeholder { } }
namespace LanvoDor.Common.Base.Schema.ServicePolicy { internal static class Placeholder { } }
namespace LanvoDor.Common.Base.Schema.Manager.Base { internal static class Placeholder { } }
namespace LanvoDor.Common.Base.Schema.Attributes { internal static class Placeholder { } }
namespace LanvoDor.Common.Base.Schema.Query.QueryParams { internal static class Placeholder { } }
namespace LanvoDor.Common.Base.Schema.Entities.Cfdi33 { internal static class Placeholder { } }
namespace LanvoDor.Common.Base.Schema.Parameters.Certificate { internal static class Placeholder { } }
namespace LanvoDor.Common.Base.ResultQueries { internal static class Placeholder { } }
namespace LanvoDor.CommonEntities.Schema { internal static class Placeholder { } }
namespace LanvoDor.CommonApp.Schema.Reports { internal static class Placeholder { } }
namespace LanvoDor.CommonApp.Schema.Reports.Schema { internal static class Placeholder { } }
namespace LanvoDor.CommonApp.Schema.Exception { internal static class Placeholder { } }
