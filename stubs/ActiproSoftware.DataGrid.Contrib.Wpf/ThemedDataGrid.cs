// Stand-in for Actipro's ThemedDataGrid (third-party WPF control, not served here): a plain WPF
// DataGrid, which holds all that the Search and Replace window sets on it.
namespace ActiproSoftware.Windows.Controls.DataGrid
{
    public class ThemedDataGrid : System.Windows.Controls.DataGrid
    {
    }
}
