/*
 * Shows the devices found by a NetworkBrowser in a filtered, grouped and sorted list, and opens an
 * editor for the selected device. The browser's Devices collection is the DataContext and feeds
 * the "cvs" CollectionViewSource resource. That view hides remote cores, filters by SearchText,
 * groups by category and model, and sorts by name with AlphanumComparatorFast. Selecting a device
 * shows either the network editor or the web editor, chosen from its type and configuration
 * addresses, and the last selected name is kept so the selection comes back when a device with
 * that name is re-added. Buttons open a device's web page in a browser and build a JSON link list
 * from the first IP of each device.
 */
using TALDEZA.Common;
using TALDEZA.Common.Enums;
using TALDEZA.LanviNix.Discovery;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;

namespace TALDEZA.LanviNix.DeviceConfigurator
{
    /// <summary>
    /// Interaction logic for MainControl.xaml
    /// </summary>
    public partial class MainControl : UserControl
    {
        public MainControl()
        {
            // The browser takes this control's Dispatcher, and its Devices collection becomes the
            // DataContext before InitializeComponent, so XAML bindings see the collection once
            // they are created.
            _Browser = new NetworkBrowser(Dispatcher);
            DataContext = _Browser.Devices;
            _Browser.Devices.CollectionChanged += Devices_CollectionChanged;

            InitializeComponent();

            // Discovery starts on each Loaded event and stops on each Unloaded event, so it only
            // runs while the control is in a visual tree.
            this.Loaded += (s,e) =>
                {
                    _Browser.Start();
                };
            this.Unloaded += (s, e) =>
                {
                    if (_Browser != null)
                    {
                        _Browser.Stop();
                    }
                };

            // The resource only exists after InitializeComponent, so the null checks guard against
            // a view that has not been created yet.
            if ((cvs != null) && (cvs.View != null))
                ((ListCollectionView)cvs.View).CustomSort = new AlphanumComparatorFast();
        }
        static MainControl()
        {
            // Hack to ignore the '[10]:' prepended to http headers.
            HttpFixer.SetAllowUnsafeHeaderParsing();
            EO.Base.Runtime.EnableEOWP = true;
            EO.WebBrowser.Runtime.AddLicense("YOUR_EO_WEBBROWSER_LICENSE_KEY");
        }

        private NetworkBrowser _Browser;

        /// <summary>
        /// Starts as an empty string, which the filter treats as "no search", so every non-remote
        /// device shows at first.
        /// </summary>
        private string _SearchText = "";

        /// <summary>
        /// Set only when a non-null device is opened, so a device that leaves the list and later
        /// returns with the same name is selected again by Devices_CollectionChanged.
        /// </summary>
        private string _LastSelectedName;

        private Point _mouseToolTipPoint = new Point(0, 0);

        public string SearchText
        {
            get { return _SearchText; }
            set
            {
                if (_SearchText != value)
                {
                    _SearchText = value;
                    NotifyOfPropertyChange(() => SearchText);
                    // Refresh runs the filter again for every item, and the custom sort is
                    // assigned again afterwards so the view keeps the alphanumeric order.
                    cvs.View.Refresh();
                    ((ListCollectionView)cvs.View).CustomSort = new AlphanumComparatorFast();
                   
                }
            }
        }

        /// <summary>
        /// Decides whether an item appears in the view; remote cores never appear, and other
        /// devices must have a Name containing SearchText, ignoring case, when SearchText is not
        /// empty.
        /// </summary>
        private void CollectionViewSource_Filter(object sender, FilterEventArgs e)
        {
            System.Diagnostics.Debug.WriteLine(e.Item.ToString());
            DeviceInfo d = e.Item as DeviceInfo;
            //filter out remote cores, those don't appear in the list
            if (d.CoreType == CoreType.Remote)
            {
                e.Accepted = false;
            }
            else
            {
                bool accepted = true;

                if (d != null)
                {
                    if (SearchText != "")
                    {
                        // Both sides are lowercased, so a search of "cam" matches "Lobby CAM 2"; a
                        // device with a null Name fails any non-empty search.
                        string comp = SearchText.ToLower();
                        accepted = (d.Name != null) && (d.Name.ToLower().Contains(comp));
                    }
                }
                e.Accepted = accepted;
            }            
        }

       
        private bool _GroupByCategory = true;
        public bool GroupByCategory
        {
            get { return _GroupByCategory; }
            set 
            {
                if (_GroupByCategory != value)
                {
                    _GroupByCategory = value;
                    NotifyOfPropertyChange(() => GroupByCategory);
                    // Both flags are passed each time because grouping is rebuilt from nothing,
                    // not toggled one level at a time.
                    SetUpGrouping(_GroupByCategory, _GroupByType);
                }
            }
        }

        private bool _GroupByType = true;
        public bool GroupByType
        {
            get { return _GroupByType; }
            set
            {
                if (_GroupByType != value)
                {
                    _GroupByType = value;
                    NotifyOfPropertyChange(() => GroupByType);
                    SetUpGrouping(_GroupByCategory, _GroupByType);
                }
            }
        }
        /// <summary>
        /// Adding the descriptions in this order makes category the outer group and PrettyModel the
        /// inner group when both flags are true, and gives a flat list when both are false.
        /// </summary>
        private void SetUpGrouping(bool byCategory, bool byType)
        {
            cvs.GroupDescriptions.Clear();
            if (byCategory) {
                cvs.GroupDescriptions.Add(new PropertyGroupDescription() { PropertyName = "DeviceCategory" });
            }
            if (byType){
                cvs.GroupDescriptions.Add(new PropertyGroupDescription() { PropertyName = "PrettyModel" });
            }
            ((ListCollectionView)cvs.View).CustomSort = new AlphanumComparatorFast();
        }

        /// <summary>
        /// Looked up on every access; returns null if the "cvs" resource is missing or is not a
        /// CollectionViewSource.
        /// </summary>
        public CollectionViewSource cvs
        {
            get
            {
                return Resources["cvs"] as CollectionViewSource;
            }
        }

       

        public void Close()
        {
            _WebEditor.Close();
        }
        /// <summary>
        /// Asks the web editor when it is visible and the network editor otherwise, so a hidden web
        /// editor never blocks closing.
        /// </summary>
        public bool CanClose()
        {
            if (_WebEditor.Visibility == System.Windows.Visibility.Visible)
            {
                return _WebEditor.CanClose();
            }
            return _NetEditor.CanClose();
        }

        /// <summary>
        /// Keeps the list selection in step with discovery. Removing the selected device clears the
        /// selection, and a re-added device whose non-empty name matches _LastSelectedName is
        /// selected again. Any exception is shown in a message box rather than raised into the
        /// collection's caller.
        /// </summary>
        private void Devices_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            try
            {
                if (e.Action == NotifyCollectionChangedAction.Remove)
                {
                    foreach (var item in e.OldItems)
                    {
                        if (((DeviceInfo)item).Name == _LastSelectedName)
                        {
                            if (_List != null)
                            {
                                // Clearing the selection raises SelectionChanged, which passes
                                // null to OpenDeviceInfoPage and hides the editors, but
                                // _LastSelectedName is kept.
                                _List.SelectedItem = null;
                            }
                        }
                    }
                }
                if (e.Action == NotifyCollectionChangedAction.Add)
                {
                    foreach (DeviceInfo item in e.NewItems)
                    {
                        if (!string.IsNullOrEmpty(item.Name) && (item.Name == _LastSelectedName))
                        {
                            if (_List != null)
                            {
                                _List.SelectedItem = item;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Collection Change Error", MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }
        private void _List_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            DeviceInfo d = _List.SelectedItem as DeviceInfo;
            // A cleared selection gives null here, which hides all editors.
            OpenDeviceInfoPage(d);
        }

        /// <summary>
        /// Picks which editor shows a device and queues the switch on the Dispatcher with
        /// BeginInvoke, so the panels change after the caller returns. _HyperEditor is collapsed in
        /// every branch.
        /// </summary>
        public void OpenDeviceInfoPage(DeviceInfo info)
        {
            try
            {
                if (info != null)
                {
                    _LastSelectedName = info.Name;
                    bool hasPeripheralConfig = !string.IsNullOrEmpty(info.PeripheralConfigAddress);
                    bool hasWebConfig = !string.IsNullOrEmpty(info.WebConfigurationAddress);
                    bool isNetBox = (info.DeviceType == DeviceType.NetBox);
                    bool isCore = (info.DeviceType == DeviceType.Core);
                    // The network editor is used for a device that is not a core or NetBox, is not
                    // LCQLN based and has no peripheral config address, or for a core without a
                    // web configuration address. For example, a core with an empty
                    // WebConfigurationAddress goes to the network editor, and the same core with
                    // an address goes to the web editor.
                    if ((((!isCore) && (!isNetBox)) && (!info.IsLcqlnBased) && (!hasPeripheralConfig)) || ((isCore) && (!hasWebConfig)))
                    {
                        Dispatcher.BeginInvoke(new Action(() =>
                        {
                            _NetEditor.Visibility = System.Windows.Visibility.Visible;
                            _WebEditor.Visibility = System.Windows.Visibility.Collapsed;
                            _HyperEditor.Visibility = System.Windows.Visibility.Collapsed;
                            _NetEditor.DeviceInfo = info;
                        }));
                    }
                    else
                    {
                        Dispatcher.BeginInvoke(new Action(() =>
                        {
                            _NetEditor.Visibility = System.Windows.Visibility.Collapsed;
                            _WebEditor.Visibility = System.Windows.Visibility.Visible;
                            _HyperEditor.Visibility = System.Windows.Visibility.Collapsed;
                            _WebEditor.DeviceInfo = info;
                            // Resetting this flag makes the web editor treat the newly assigned
                            // device's page as not loaded yet.
                            _WebEditor.IsDevicePageLoaded = false;
                        }));
                    }
                }
                else
                {
                    Dispatcher.BeginInvoke(new Action(() =>
                    {
                        _NetEditor.Visibility = System.Windows.Visibility.Collapsed;
                        _WebEditor.Visibility = System.Windows.Visibility.Collapsed;
                        _HyperEditor.Visibility = System.Windows.Visibility.Collapsed;
                    }));
                }
            }
            catch (Exception ex) { 
                Console.WriteLine(ex.Message);
            }
        }
        

        /// <summary>
        /// A single timer is shared by every device image; its Tag holds the image most recently
        /// made visible.
        /// </summary>
        private DispatcherTimer _imageRefreshTimer;
        /// <summary>
        /// The timer is created on first use with a one-second interval. An image that becomes
        /// visible takes over the timer, and any image that becomes hidden stops it and clears the
        /// Tag, even if another image had taken it over.
        /// </summary>
        private void Image_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (_imageRefreshTimer == null)
            {
                _imageRefreshTimer = new DispatcherTimer();
                _imageRefreshTimer.Tick += _imageRefreshTimer_Tick;
                _imageRefreshTimer.Interval = TimeSpan.FromSeconds(1);
            }
            Image image = sender as Image;
            if (image != null)
            {
                if (image.IsVisible)
                {
                    _imageRefreshTimer.Tag = image;
                    _imageRefreshTimer.Start();
                }
                else
                {
                    _imageRefreshTimer.Stop();
                    _imageRefreshTimer.Tag = null;
                }
            }
        }
        /// <summary>
        /// Once a second, asks the DeviceInfo bound to the tracked image to refresh its picture;
        /// nothing happens if the Tag is null or the image's DataContext is not a DeviceInfo.
        /// </summary>
        private void _imageRefreshTimer_Tick(object sender, EventArgs e)
        {
            if (_imageRefreshTimer.Tag != null)
            {
                DeviceInfo d = (_imageRefreshTimer.Tag as Image)?.DataContext as DeviceInfo;
                if (d != null)
                    d.RefreshImage();
            }
        }

        private void CameraToolTip_Opened(object sender, ToolTipEventArgs e)
        {
        }

        private void CameraToolTip_Closed(object sender, ToolTipEventArgs e)
        {
        }

        public event PropertyChangedEventHandler PropertyChanged;
        private void NotifyOfPropertyChange(string prop)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(prop));
            }
        }
        /// <summary>
        /// Turns a lambda such as () =&gt; SearchText into the name "SearchText", so the property
        /// name is checked at compile time.
        /// </summary>
        private void NotifyOfPropertyChange<TProperty>(Expression<Func<TProperty>> property)
        {
            NotifyOfPropertyChange(GetMemberInfo(property).Name);
        }
        private System.Reflection.MemberInfo GetMemberInfo(System.Linq.Expressions.Expression expression)
        {
            var lambda = (LambdaExpression)expression;
            MemberExpression memberExpression;
            // A lambda whose body wraps the member in a unary node, such as a conversion, is
            // unwrapped first; any other body shape throws an InvalidCastException.
            if (lambda.Body is UnaryExpression)
            {
                var unaryExpression = (UnaryExpression)lambda.Body;
                memberExpression = (MemberExpression)unaryExpression.Operand;
            }
            else
                memberExpression = (MemberExpression)lambda.Body;
            return memberExpression.Member;
        }

        private void ClearSearchClick(object sender, RoutedEventArgs e)
        {
            // Setting the box's text is expected to flow through its binding into SearchText,
            // which refreshes the filter.
            searchBox.Text = "";
        }

        private void ExpandGroupsClick(object sender, RoutedEventArgs e)
        {
            // Finds the group expanders anywhere under the list's visual tree, so only groups that
            // have been created in that tree are affected.
            foreach (Expander ex in FindVisualChildren<Expander>(_List))
            {
                ex.IsExpanded = true;
            }
        }
        private void CollapseGroupsClick(object sender, RoutedEventArgs e)
        {
            foreach (Expander ex in FindVisualChildren<Expander>(_List))
            {
                ex.IsExpanded = false;
            }
        }

        /// <summary>
        /// Walks the visual tree depth first and lazily, yielding each child of type T and then
        /// searching inside it too, so nested expanders are also found; a null root yields nothing.
        /// </summary>
        private static IEnumerable<T> FindVisualChildren<T>(DependencyObject depObj) where T : DependencyObject
        {
            if (depObj != null)
            {
                for (int i = 0; i < VisualTreeHelper.GetChildrenCount(depObj); i++)
                {
                    DependencyObject child = VisualTreeHelper.GetChild(depObj, i);
                    if (child != null && child is T)
                    {
                        yield return (T)child;
                    }

                    foreach (T childOfChild in FindVisualChildren<T>(child))
                    {
                        yield return childOfChild;
                    }
                }
            }
        }

        /// <summary>
        /// Builds JSON text with Mode "UDP" and a Links array holding one entry per device that has
        /// at least one IP. Each entry uses the first IP and the device type, with IsEnabled set to
        /// false, and escapes backslashes and quotes in the name. The result is shown in a modal
        /// window with a monospaced text box so it can be copied.
        /// </summary>
        private void BtnHardLink_Click(object sender, RoutedEventArgs e)
        {
            string text = "";
            foreach (DeviceInfo d in this._Browser.Devices)
            {
                string ip = d.Ips.FirstOrDefault();
                if (ip != null)
                {
                    text = text + "{\"IpAddress\":\"" + ip + "\",\"IsEnabled\":false,\"Type\":\"" + d.DeviceType.ToString() + "\",\"Name\":\"" + d.Name.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"},\r\n";
                }
            }
            // TrimEnd removes the ",\r\n" after the last entry, so the array has no trailing
            // comma; with no devices that have an IP, Links is empty.
            text = "{\"Mode\":\"UDP\"\r\n" + ",\"Links\":[\r\n" + text.TrimEnd('\r', '\n', ',') + "\r\n]\r\n}";

            Window w = new Window();
            w.Content = new TextBox() { Text = text, VerticalScrollBarVisibility = ScrollBarVisibility.Visible, FontFamily = new System.Windows.Media.FontFamily("Courier New") };
            w.ShowDialog();
        }

        /// <summary>
        /// Works out the URL for a device's configuration page and opens it. Nothing happens unless
        /// the device has a web configuration address or a peripheral config address and the final
        /// path is an absolute http or https URL.
        /// </summary>
        private void btnManage_Click(object sender, RoutedEventArgs e)
        {
            DeviceInfo info = (sender as Button).DataContext as DeviceInfo;
            if (info != null)
            {
                bool hasPeripheralConfig = !string.IsNullOrEmpty(info.PeripheralConfigAddress);
                if (!string.IsNullOrEmpty(info.WebConfigurationAddress) | hasPeripheralConfig)
                {
                    string path = string.Empty;
                    if (HyperlinkConfigurationEditor.IsAbsoluteUrl(info.WebConfigurationAddress))
                    {
                        if (info.CoreType == CoreType.Remote)
                        {
                            // A remote core's page is reached through its parent address by
                            // appending sites/{SiteId}/cores/{RemoteCoreId}/status, so the stored
                            // address must end with a slash for the parts to join correctly.
                            path = info.WebConfigurationAddress + "sites/" + info.SiteId + "/cores/" + info.RemoteCoreId + "/status";
                        }
                        else
                        {
                            path = info.WebConfigurationAddress;
                        }
                    }
                    else //part of the Q-Sys ecosystem
                    {
                        if (info.CommMethod != null && info.CommMethod.IsValid)
                        {
                            path = HyperlinkConfigurationEditor.GetConfigurationUrl(info);
                        }
                    }
                    if (hasPeripheralConfig && info.Ips.Count > 0 && info.DeviceType != DeviceType.Core && !info.IsLcqlnBased && info.DeviceType != DeviceType.NetBox)
                    {
                        //has peripheral config
                        path = "http://" + info.Ips[0] + info.PeripheralConfigAddress;
                    }

                    if (!string.IsNullOrEmpty(path) && IsWebUrl(path))
                    {
                        try
                        {
                            //ctrl-clicked or ctrl-tabbed open
                            if ((Keyboard.IsKeyDown(Key.LeftCtrl)) || (Keyboard.IsKeyDown(Key.RightCtrl)))
                            {
                                // With Ctrl held, the detected browser is started directly with
                                // --new-window, and quotes in the URL are encoded as %22 so they
                                // cannot end the quoted argument. If no browser is detected, the
                                // URL opens with the default handler instead.
                                string browser = GetDefaultBrowserName();
                                if (!string.IsNullOrEmpty(browser))
                                {
                                    Process p = new Process();
                                    p.StartInfo.FileName = browser;
                                    p.StartInfo.Arguments = "--new-window \"" + path.Replace("\"", "%22") + "\"";
                                    p.Start();
                                    p.Dispose();
                                    return;
                                }
                            }
                            System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(path));
                        }
                        catch
                        {
                            // Any failure on the Ctrl path falls back to opening with the default
                            // handler; a failure of that is shown, not thrown from the click.
                            try { System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(path)); }
                            catch (Exception ex) { MessageBox.Show(ex.Message, "Open Error", MessageBoxButton.OK, MessageBoxImage.Error); }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Only absolute http and https URIs pass, so relative paths and other schemes such as file
        /// are never handed to Process.Start.
        /// </summary>
        private static bool IsWebUrl(string path)
        {
            Uri uri;
            return Uri.TryCreate(path, UriKind.Absolute, out uri)
                && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps);
        }

        /// <summary>
        /// Reads the user's http handler choice (the Progid value) from the current user's registry
        /// on Windows NT 6.0 and later. It maps the first of chrome, firefox, opera or edge found
        /// in that value, ignoring case, to an executable name, and returns null for any other
        /// handler or system.
        /// </summary>
        private string GetDefaultBrowserName()
        {
            string browser = null;
            Microsoft.Win32.RegistryKey key ;
            OperatingSystem os = Environment.OSVersion;
            if (os.Platform == PlatformID.Win32NT && os.Version.Major >= 6)
            {
                key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Microsoft\Windows\shell\Associations\UrlAssociations\http\UserChoice", false);

                if (key != null)
                {
                    string progid = key.GetValue("Progid").ToString();
                    key.Close();
                    if (progid != null)
                    {
                        if (progid.ToString().ToLower().Contains("chrome"))
                        {
                            browser = "chrome.exe";
                        }
                        else if (progid.ToString().ToLower().Contains("firefox"))
                        {
                            browser = "firefox.exe";
                        }
                        else if (progid.ToString().ToLower().Contains("opera"))
                        {
                            browser = "opera.exe";
                        }
                        else if (progid.ToString().ToLower().Contains("edge"))
                        {
                            browser = "msedge.exe";
                        }
                    }
                }
            }

            return browser;
        }

        /// <summary>
        /// Sorts devices by Name so that runs of digits compare as numbers and other runs compare
        /// as text. An item with a null Name, or any exception such as a failed cast or an
        /// int.Parse failure, makes the pair compare as equal.
        /// </summary>
        private class AlphanumComparatorFast : IComparer
        {
            public int Compare(object x, object y)
            {
                try
                {
                    string first = (x as DeviceInfo).Name;
                    if (first == null)
                    {
                        return 0;
                    }
                    string second = (y as DeviceInfo).Name;
                    if (second == null)
                    {
                        return 0;
                    }

                    int firstLength = first.Length;
                    int secondLength = second.Length;
                    int firstIndex = 0;
                    int secondIndex = 0;

                    // Each pass takes one run from each name at the current positions and compares
                    // them; the first pair of runs that differ decides the order.
                    while (firstIndex < firstLength && secondIndex < secondLength)
                    {
                        char firstChar = first[firstIndex];
                        char secondChar = second[secondIndex];

                        // The buffers are sized to the whole name because a run can be as long as
                        // the name itself.
                        char[] firstChunk = new char[firstLength];
                        int firstChunkLength = 0;
                        char[] secondChunk = new char[secondLength];
                        int secondChunkLength = 0;

                        //collect a run of digits or non-digits from each name
                        do
                        {
                            firstChunk[firstChunkLength++] = firstChar;
                            firstIndex++;
                            if (firstIndex >= firstLength)
                            {
                                break;
                            }
                            firstChar = first[firstIndex];
                        } while (char.IsDigit(firstChar) == char.IsDigit(firstChunk[0]));

                        do
                        {
                            secondChunk[secondChunkLength++] = secondChar;
                            secondIndex++;
                            if (secondIndex >= secondLength)
                            {
                                break;
                            }
                            secondChar = second[secondIndex];
                        } while (char.IsDigit(secondChar) == char.IsDigit(secondChunk[0]));

                        string firstText = new string(firstChunk);
                        string secondText = new string(secondChunk);

                        int result;
                        // Numeric comparison applies only when both runs are digits, so for "Cam2"
                        // and "Cam10" the runs "2" and "10" are compared as the numbers 2 and 10;
                        // a digit run against a text run is compared as text.
                        if (char.IsDigit(firstChunk[0]) && char.IsDigit(secondChunk[0]))
                        {
                            int firstNumber = int.Parse(firstText);
                            int secondNumber = int.Parse(secondText);
                            result = firstNumber.CompareTo(secondNumber);
                        }
                        else
                        {
                            result = firstText.CompareTo(secondText);
                        }

                        if (result != 0)
                        {
                            return result;
                        }
                    }
                    // When every compared run is equal, the shorter name sorts first, so "Cam"
                    // comes before "Cam1"; equal lengths give 0.
                    return firstLength - secondLength;
                }
                catch (Exception)
                {
                }
                return 0;
            }
        }
    }

    /// <summary>
    /// Binding converter that shows a device's IP, or the text "Unable to contact device." when the
    /// value is not a CommunicationMethod or is not valid.
    /// </summary>
    public class NullIPToZeroConverter : IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            CommunicationMethod ip = value as CommunicationMethod;
            if ((ip == null) || !ip.IsValid)
                return "Unable to contact device.";
            else
                return ip.IP;
        }

        /// <summary>
        /// One-way only: anything written back through the binding becomes null.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }

        #endregion
    }

    public class IOCard
    {
        public string Name { get; set; }
        public string Type { get; set; }
    }
}
