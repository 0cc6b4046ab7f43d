// Stand-in for the designer application's own message dialog
// (TALDEZA.LanviNix.windows.Dialogs.MessageBox): it shows a plain WPF message box.
using System.Windows;

namespace TALDEZA.LanviNix.windows.Dialogs
{
    public class MessageBox
    {
        public string Line1 { get; set; }
        public string Header { get; set; }
        public bool IsError { get; set; }

        public bool? ShowDialog()
        {
            System.Windows.MessageBox.Show(Line1, Header, MessageBoxButton.OK,
                IsError ? MessageBoxImage.Error : MessageBoxImage.Information);
            return true;
        }
    }
}
