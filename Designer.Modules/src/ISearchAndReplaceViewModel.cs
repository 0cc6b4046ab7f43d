/*
 * Members the window calls: replace, cleanup on close, CanReplace recompute, dispatcher-busy flag
 * and the result list.
 */
using System.Collections.ObjectModel;

namespace Designer.Modules
{
    public interface ISearchAndReplaceViewModel
    {
        void Replace();
        void CleanUp();
        void UpdateCanReplace();
        bool IsDispatcherBusy { get; set; }
        ObservableCollection<ReplaceItem> ReplaceableItems { get; set; }
    }
}
