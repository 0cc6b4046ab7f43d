// Stand-in for the designer application's design objects: the object type, the cache of all
// objects of the design, and the global selection.
using System.Collections.Generic;
using TALDEZA.LanviNix.Design;

namespace TALDEZA.LanviNix.Design
{
    /// <summary>
    /// An object of the design; its public string properties are what Search and Replace edits.
    /// </summary>
    public interface IDetachable
    {
        string Name { get; }
    }
}

namespace TALDEZA.LanviNix
{
    public interface IObjectCache
    {
        IEnumerable<IDetachable> Objects { get; }
    }

    public class ObjectCache : IObjectCache
    {
        public List<IDetachable> Objects { get; } = new List<IDetachable>();

        IEnumerable<IDetachable> IObjectCache.Objects => Objects;
    }
}

namespace TALDEZA.LanviNix.Util.Selection
{
    public static class Global
    {
        /// <summary>
        /// The objects selected in the designer.
        /// </summary>
        public static List<IDetachable> Objects { get; } = new List<IDetachable>();

        public static int Count => Objects.Count;
    }
}
