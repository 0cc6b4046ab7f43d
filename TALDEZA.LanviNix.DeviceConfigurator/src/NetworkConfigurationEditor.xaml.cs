using System;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace TALDEZA.LanviNix.DeviceConfigurator
{
    /// <summary>
    /// Shows and edits a device's network settings and operation mode, sends them and reloads them.
    /// </summary>
    public partial class NetworkConfigurationEditor : UserControl
    {
        private DeviceInfo _DeviceInfo;
        private bool _IsChanged;

        public NetworkConfigurationEditor()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows a device and reads its settings from it.
        /// </summary>
        public DeviceInfo DeviceInfo
        {
            get { return _DeviceInfo; }
            set
            {
                _DeviceInfo = value;
                DataContext = value;
                _ = Reload();
            }
        }

        /// <summary>
        /// Asks before unsaved changes are lost; true when there are none or they may go.
        /// </summary>
        public bool CanClose()
        {
            return !_IsChanged
                || MessageBox.Show("The device's settings have unsaved changes. Discard them?", "Unsaved Changes",
                    MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes;
        }

        private async Task Reload()
        {
            _IsChanged = false;
            if (_DeviceInfo != null)
            {
                await _DeviceInfo.Get();
            }
        }

        /// <summary>
        /// A value the user changed through a binding counts as unsaved, unless its property is
        /// marked [IgnoreChange].
        /// </summary>
        private void OnSourceUpdated(object sender, DataTransferEventArgs e)
        {
            BindingExpression binding = BindingOperations.GetBindingExpression(e.TargetObject, e.Property);
            PropertyInfo property = binding?.ResolvedSource?.GetType().GetProperty(binding.ResolvedSourcePropertyName);
            if (property != null && !property.IsDefined(typeof(IgnoreChangeAttribute), true))
            {
                _IsChanged = true;
            }
        }

        private async void OnReload(object sender, RoutedEventArgs e)
        {
            await Reload();
        }

        private async void OnLogIn(object sender, RoutedEventArgs e)
        {
            if (_DeviceInfo != null)
            {
                _DeviceInfo.Password = _Password.Password;
                await Reload();
            }
        }

        private async void OnSend(object sender, RoutedEventArgs e)
        {
            if (_DeviceInfo != null)
            {
                await _DeviceInfo.Send();
                _IsChanged = _DeviceInfo.ErrorMessage != null;
            }
        }

        /// <summary>
        /// The identify state is known once the device's status has been polled.
        /// </summary>
        private async void OnIdentify(object sender, RoutedEventArgs e)
        {
            if (_DeviceInfo?.Status != null)
            {
                await Run(() => _DeviceInfo.ToggleId());
            }
        }

        private async void OnAddFeatureKey(object sender, RoutedEventArgs e)
        {
            await Run(() => _DeviceInfo.AddFeatureKey(_FeatureKey.Text));
        }

        /// <summary>
        /// Runs a request on the device shown, its failure shown as the device's error message.
        /// </summary>
        private async Task Run(Func<Task> request)
        {
            if (_DeviceInfo != null)
            {
                try
                {
                    await request();
                }
                catch (Exception ex)
                {
                    _DeviceInfo.ErrorMessage = ex.Message;
                }
            }
        }
    }
}
