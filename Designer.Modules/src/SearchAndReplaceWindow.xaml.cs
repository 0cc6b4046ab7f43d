/*
 * Modal view for the search-and-replace view model. It binds the result grid to ReplaceableItems
 * and the rest of the window to the view model, and forwards button and checkbox events to it.
 * Dispatcher hooks mirror the dispatcher's state into IsDispatcherBusy, which the workers wait on
 * between batches. Closing the window removes the hooks and calls CleanUp.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using TALDEZA.LanviNix.Design;

namespace Designer.Modules
{
    /// <summary>
    /// Interaction logic for SearchAndReplaceWindow.xaml
    /// </summary>
    public partial class SearchAndReplaceWindow :Window , ISearchAndReplaceView
    {
        ISearchAndReplaceViewModel _viewModel;
        public SearchAndReplaceWindow(ISearchAndReplaceViewModel viewModel)
        {
            InitializeComponent();
            _Find.Focus();
            _viewModel = viewModel;
            ReplaceableItemsGrid.DataContext = _viewModel.ReplaceableItems;
            DataContext = _viewModel;

            // The hooks watch this thread's whole dispatcher, so any posted operation, not only
            // worker reports, marks it busy until it goes inactive.
            Dispatcher.Hooks.OperationPosted += Hooks_OperationPosted;
            Dispatcher.Hooks.DispatcherInactive += Hooks_DispatcherInactive;

            Closed += SearchAndReplaceWindow_Closed;
        }

        private void Hooks_OperationPosted(object sender, DispatcherHookEventArgs e)
        {
            _viewModel.IsDispatcherBusy = true;
        }

        private void Hooks_DispatcherInactive(object sender, EventArgs e)
        {
            _viewModel.IsDispatcherBusy = false;
        }

        private void SearchAndReplaceWindow_Closed(object sender, EventArgs e)
        {
            //stop the dispatcher listener.
            Dispatcher.Hooks.OperationPosted -= Hooks_OperationPosted;
            Dispatcher.Hooks.DispatcherInactive -= Hooks_DispatcherInactive;
            // The hooks are removed first; CleanUp then clears IsDispatcherBusy, so a worker
            // blocked on it is released.
            _viewModel.CleanUp();
        }

        private void buttonReplace_Click(object sender, RoutedEventArgs e)
        {
            _viewModel.Replace();
        }

        private void CheckBox_ALL_Checked(object sender, RoutedEventArgs e)
        {
            foreach (var item in _viewModel.ReplaceableItems)
            {
                item.Selected = true;
            }
            _viewModel.UpdateCanReplace();
        }

        private void CheckBox_ALL_UnChecked(object sender, RoutedEventArgs e)
        {
            foreach (var item in _viewModel.ReplaceableItems)
            {
                item.Selected = false;
            }
            _viewModel.UpdateCanReplace();
        }

        private void CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            // Changing Selected on an item raises PropertyChanged but not CollectionChanged, so
            // the check boxes recompute CanReplace themselves.
            _viewModel.UpdateCanReplace();
        }

        private void CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            _viewModel.UpdateCanReplace();
        }
    }
}
