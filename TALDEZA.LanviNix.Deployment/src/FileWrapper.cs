/*
 * Opens a file for reading by delegating to File.OpenRead.
 */
using System.IO;

namespace TALDEZA.LanviNix.Deployment
{
    public class FileWrapper : IFileWrapper
    {
        public Stream OpenRead(string path)
        {
            // The caller owns the returned stream and must dispose it.
            return File.OpenRead(path);
        }
    }
}
