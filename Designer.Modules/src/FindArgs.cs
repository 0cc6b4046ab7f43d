/*
 * Carries the find text into the find worker's DoWork as its argument.
 */
namespace Designer.Modules
{
    public class FindArgs
    {
        public string Find { get; set; }
    }
}
