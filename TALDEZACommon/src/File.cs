using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace TALDEZA.Common
{
    public static class File
    {
        /// <summary>
        /// The files in the folder whose extension (with its dot, e.g. ".qplug") is in the set,
        /// compared with the set's own comparer; subfolders too when recursive.
        /// </summary>
        public static IEnumerable<FileInfo> GetFiles(string folder, HashSet<string> extensions, bool recursive)
        {
            return new DirectoryInfo(folder)
                .EnumerateFiles("*", recursive ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly)
                .Where(file => extensions.Contains(file.Extension));
        }
    }
}
