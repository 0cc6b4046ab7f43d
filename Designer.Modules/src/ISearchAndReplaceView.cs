/*
 * Contract the module uses to title, own and show the dialog modally.
 */
using System.Windows;

namespace Designer.Modules
{
    public interface ISearchAndReplaceView
    {
        string Title { get; set; }
        Window Owner { get; set; }
        bool? ShowDialog();
    }
}
