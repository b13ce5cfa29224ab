// Namespaces of the project that 005's files import but that no file declares (nor use a type of): one placeholder each.
namespace QuabeTix.CommonApp.Client.Clients { internal static class Placeholder { } }
namespace QuabeTix.CommonApp.Core.Validator { internal static class Placeholder { } }
namespace LanvoDor.CommonApp.Core.Logger { internal static class Placeholder { } }
namespace QuabeTix.CommonEntities.Schema.Validator { internal static class Placeholder { } }
namespace QuabeTix.CommonEntities.Schema.Constants { internal static class Placeholder { } }
