using System.IO;

namespace TALDEZA.LanviNix.Deployment
{
    /// <summary>
    /// Opens files for reading, so deployment code can be given another source than the disk.
    /// </summary>
    public interface IFileWrapper
    {
        Stream OpenRead(string path);
    }
}
