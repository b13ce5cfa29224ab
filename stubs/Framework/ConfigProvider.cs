// Stand-in for the maker's LanvoDor.Common.Config.IConfigProvider and LanvoDor.Common.ManageException.IBaseException,
// not available anywhere.
namespace LanvoDor.Common.Config
{
    public interface IConfigProvider
    {
        string GetValue(string key);
    }
}

namespace LanvoDor.Common.ManageException
{
    public interface IBaseException { }
}
