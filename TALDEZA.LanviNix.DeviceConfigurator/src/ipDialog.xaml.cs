/*
 * Modal dialog that collects an IP address as text. IpAddress is a dependency property and the
 * window is its own DataContext, so bindings in the window read and write it directly. OK sets
 * DialogResult to true before closing; Cancel only closes, so ShowDialog returns false.
 */
using System.Net.Sockets;
using System.Windows;

namespace TALDEZA.LanviNix.DeviceConfigurator
{
    /// <summary>
    /// Interaction logic for IpDialog.xaml
    /// </summary>
    public partial class IpDialog : Window
    {
        /// <summary>
        /// Public ip address
        /// </summary>
        public string IpAddress { 
          get { return GetValue(IpAddressProperty) as string; }
          set { SetValue(IpAddressProperty, value); }
        }

        public static DependencyProperty IpAddressProperty = DependencyProperty.Register ("IpAddress", typeof(string), typeof(IpDialog));
        public IpDialog() {
            InitializeComponent();
            DataContext = this;
        }

        private void OnOk(object sender, RoutedEventArgs e) {
            this.DialogResult = true;
            Close();
            e.Handled = true;
        }

        private void OnCancel(object sender, RoutedEventArgs e) {
            Close();
            e.Handled = true;
        }
    }
}
