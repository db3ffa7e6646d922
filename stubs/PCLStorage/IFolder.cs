// Stand-in for PCLStorage's IFolder: only the type that IFileService names; nothing calls its members.
namespace PCLStorage
{
    public interface IFolder
    {
    }
}
