/*
 * Keeps one shared static dictionary from InfoPackage keys, matched by Id, to strings.
 */
using System.Collections.Generic;

namespace JalsaVex
{
    public class PackagesHelperID
    {
        public PackagesHelperID() { }

        public static Dictionary<InfoPackage, string> PluginsID = new Dictionary<InfoPackage, string>();
    }
}
