using System.Windows.Controls;

namespace TALDEZA.LanviNix.DeviceConfigurator
{
    /// <summary>
    /// Shows a device's own configuration page in the web view.
    /// </summary>
    public partial class WebConfigurationEditor : UserControl
    {
        private bool _IsDevicePageLoaded;

        public WebConfigurationEditor()
        {
            InitializeComponent();
            _Web.LoadCompleted += (s, e) => _IsDevicePageLoaded = true;
        }

        public DeviceInfo DeviceInfo { get; set; }

        /// <summary>
        /// True once the device's page has loaded. Setting it to false loads the page of the
        /// device shown; a device whose address is not known yet shows nothing.
        /// </summary>
        public bool IsDevicePageLoaded
        {
            get { return _IsDevicePageLoaded; }
            set
            {
                _IsDevicePageLoaded = value;
                if (!value && DeviceInfo != null)
                {
                    if (HyperlinkConfigurationEditor.IsAbsoluteUrl(DeviceInfo.WebConfigurationAddress))
                    {
                        _Web.LoadUrl(DeviceInfo.WebConfigurationAddress);
                    }
                    else if (DeviceInfo.CommMethod.IsValid)
                    {
                        _Web.LoadUrl(HyperlinkConfigurationEditor.GetConfigurationUrl(DeviceInfo));
                    }
                }
            }
        }

        public void Close()
        {
            _Web.Close();
            _IsDevicePageLoaded = false;
        }

        /// <summary>
        /// What is changed in the page is sent by the page itself, so nothing is held back here.
        /// </summary>
        public bool CanClose()
        {
            return true;
        }
    }
}
