// Stand-in for namespaces of the maker's framework that 005 and 008 import but whose types they don't use here:
// one internal placeholder each, so that the namespace exists.
namespace LanvoDor.Platform.Policy { internal static class Placeholder { } }
namespace LanvoDor.Common.ManageException.Resource { internal static class Placeholder { } }
namespace LanvoDor.Common.ManageException.Resources.UserErrors { internal static class Placeholder { } }
namespace LanvoDor.Common.Base.Core { internal static class Placeholder { } }
namespace LanvoDor.Common.Base.Schema.Helpers { internal static class Placeholder { } }
namespace LanvoDor.Common.Base.Client { internal static class Placeholder { } }
namespace LanvoDor.Common.Base.Entity { internal static class Placeholder { } }
namespace LanvoDor.Common.Library.Public.Linq { internal static class Placeholder { } }
namespace LanvoDor.CommonEntities.Client.Extensions { internal static class Placeholder { } }
namespace LanvoDor.CommonEntities.Client.Parameters { internal static class Placeholder { } }
namespace LanvoDor.Common.Proxy.Base { internal static class Placeholder { } }
