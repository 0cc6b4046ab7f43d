// Stand-in for the EO web browser (a browser engine, not served here): the runtime switches the
// device configurator sets, and a web control that shows the address of the page it is asked to
// load instead of rendering it.
using System;
using System.Windows.Controls;

namespace EO.Base
{
    public static class Runtime
    {
        public static bool EnableEOWP { get; set; }
    }
}

namespace EO.WebBrowser
{
    public static class Runtime
    {
        /// <summary>
        /// Accepts the call and registers nothing.
        /// </summary>
        public static void AddLicense(string license)
        {
        }
    }
}

namespace EO.WebBrowser.Wpf
{
    public class WebControl : ContentControl
    {
        public event EventHandler LoadCompleted;

        public void LoadUrl(string url)
        {
            Content = new TextBlock { Text = url };
            LoadCompleted?.Invoke(this, EventArgs.Empty);
        }

        public void Close()
        {
            Content = null;
        }
    }
}
