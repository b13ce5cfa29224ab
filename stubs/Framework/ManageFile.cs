// Stand-in for the maker's LanvoDor.Common.ManageFile (file contract), not available anywhere.
namespace LanvoDor.Common.ManageFile.Interface
{
    public interface IFile
    {
    }
}
