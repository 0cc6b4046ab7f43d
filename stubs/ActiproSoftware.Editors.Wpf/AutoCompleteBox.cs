// Stand-in for Actipro's AutoCompleteBox (third-party WPF control, not served here): a plain
// TextBox, which holds all that the Search and Replace window sets on it.
namespace ActiproSoftware.Windows.Controls.Editors
{
    public class AutoCompleteBox : System.Windows.Controls.TextBox
    {
    }
}
