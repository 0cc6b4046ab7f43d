/*
 * Search scope; the view model picks Selection when Global.Count exceeds zero.
 */
namespace Designer.Modules
{
    public enum SearchType
    {
        Everywhere = 0,
        Selection = 1
    }
}
