using System;
using System.Windows.Controls;

namespace TALDEZA.LanviNix.DeviceConfigurator
{
    /// <summary>
    /// Works out the address of a device's own configuration page.
    /// </summary>
    public class HyperlinkConfigurationEditor : UserControl
    {
        /// <summary>
        /// True for a whole http or https address, false for a path on the device.
        /// </summary>
        public static bool IsAbsoluteUrl(string url)
        {
            Uri uri;
            return Uri.TryCreate(url, UriKind.Absolute, out uri)
                && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps);
        }

        /// <summary>
        /// The device's web configuration path, or its peripheral configuration path when it has
        /// none, on the address the device answers; CommMethod must be valid.
        /// </summary>
        public static string GetConfigurationUrl(DeviceInfo info)
        {
            string path = string.IsNullOrEmpty(info.WebConfigurationAddress) ? info.PeripheralConfigAddress : info.WebConfigurationAddress;
            return info.CommMethod.MakeUri(path).ToString();
        }
    }
}
