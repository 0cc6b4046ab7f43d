/*
 * Holds what the configurator knows about one discovered device and talks to it over HTTP through
 * the address chosen in CommMethod. Get picks a communication method if none is valid. It then has
 * GetConfig download the network settings, and GetFeatures read the board revision, the operation
 * mode and, for cores, the hardware ID and feature keys. Send uploads the edited network settings,
 * requests an operation-mode change only when the user made one, and reloads through Get. An HTTP
 * 401 sets IsPasswordRequired instead of an error message, and GetWebClient attaches the Password
 * to every client this class creates. Most setters raise PropertyChanged for bound views, and
 * equality is by case-insensitive Id plus CoreType.
 */
using TALDEZA.Common.Enums;
using TALDEZA.LanviNix.Discovery;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using System.Windows;
using System.Xml;

namespace TALDEZA.LanviNix.DeviceConfigurator
{
    /// <summary>
    /// Implements INotifyPropertyChanged so data-bound views see changes. Several setters also
    /// raise notifications for derived read-only properties, such as HasOperationMode and
    /// DeviceCategory, that depend on them.
    /// </summary>
    public class DeviceInfo : INotifyPropertyChanged
    {
        public bool IsUpdating { get; set; } = false;

        /// <summary>
        /// True for every core, and for an LCQLN-based device only when WebConfigurationAddress
        /// begins with "https". The StartsWith check is case-sensitive, so a capitalised "HTTPS"
        /// prefix does not count. Get passes this flag to BestCommunicationMethodAsync when it has
        /// to choose a communication method.
        /// </summary>
        public bool HasSecureWebServer { 
            get {
                return DeviceType == DeviceType.LanvinixCore 
                    || ( IsLcqlnBased && WebConfigurationAddress.StartsWith("https"));
            } 
        }
        /// <summary>
        /// Membership test over a fixed list of device types. A new type belonging to this family
        /// must be added here, or HasSecureWebServer will ignore an https web configuration address
        /// for it.
        /// </summary>
        public bool IsLcqlnBased {
            get {
                return DeviceType == DeviceType.LcqlnEval
                    || DeviceType == DeviceType.Nlt1
                    || DeviceType == DeviceType.Nlp4
                    || DeviceType == DeviceType.Nlc4
                    || DeviceType == DeviceType.Nlsb42
                    || DeviceType == DeviceType.Qioaes8x8
                    || DeviceType == DeviceType.Qioflex4a
                    || DeviceType == DeviceType.Qiolvr4
                    || DeviceType == DeviceType.Qiogp8x8
                    || DeviceType == DeviceType.Qioir1x4
                    || DeviceType == DeviceType.Qiol4o
                    || DeviceType == DeviceType.Qiom2x2
                    || DeviceType == DeviceType.Qiom4i
                    || DeviceType == DeviceType.Qios4
                    || DeviceType == DeviceType.Qiotel2
                    || DeviceType == DeviceType.Nlx4
                    ;
            }
        }

        /// <summary>
        /// Filled by the constructor with the two selectable modes. GetFeatures matches the
        /// device's reply against their Value strings to pick OperationMode.
        /// </summary>
        private List<CoreOperationMode> _allOperationModes;

        /// <summary>
        /// Stays null until GetFeatures first reads a mode from the device. The OperationMode
        /// setter relies on that null to tell the initial read apart from a user choice.
        /// </summary>
        private CoreOperationMode _OperationMode;
        /// <summary>
        /// Set when the user picks a different mode, and cleared whenever GetFeatures reads the
        /// mode back. Send only requests a mode change while it is set.
        /// </summary>
        private bool _IsOperationModeDirty;

        private int _BoardRevision;
        private string _HardwareId;
        private string _Features;
        private string _Password;
        private string _ErrorMessage;
        private bool _IsPasswordRequired;
        private State _State;
        private string _ErrorString;
        private DeviceStatus _Status;
        private List<IOCard> _Cards;
        /// <summary>
        /// Starts as an empty string rather than null, so ToggleId's IsNullOrEmpty test and
        /// HasSecureWebServer's StartsWith both work on a fresh instance.
        /// </summary>
        private string _webConfigurationAddress = "";
        /// <summary>
        /// Empty by default, like the web configuration address. Nothing in this class reads it
        /// apart from the property itself.
        /// </summary>
        private string _peripheralConfigAddress = "";
        private CoreType _CoreType;

        /// <summary>
        /// Flips the device's identify mode. The protocol depends on whether a web configuration
        /// address is set: when it is empty, the cgi-bin endpoint is used with a mode query and an
        /// empty body; otherwise the JSON endpoint is used with an "on" flag. Both requests are
        /// sent with UploadString's default POST method. Example: IsId true gives isId true, so the
        /// request carries mode=off (or "on":false) and Status.IsId becomes false.
        /// </summary>
        public async Task ToggleId()
        {
            if(string.IsNullOrEmpty(WebConfigurationAddress)) 
            { 
                using (WebClient wc = GetWebClient())
                {
                    UriBuilder ub = CommMethod.UriBuilder("cgi-bin/id_mode");
                    // Captures the state before toggling, treating anything but true as off. The
                    // UI flag is flipped before the request is awaited so the view reacts
                    // immediately.
                    bool isId = Status.IsId == true;
                    Status.IsId = !isId;
                    // The query turns identify on when it was off and off when it was on, matching
                    // the flag just written to Status.
                    ub.Query = isId ? "mode=off" : "mode=on";
                    await wc.UploadStringTaskAsync(ub.Uri, "");
                    Status.IsId = !isId;
                }
            } else
            {
                using (WebClient wc = GetWebClient())
                {
                    Uri uri = CommMethod.MakeUri("taldeza-api/id-mode");
                    bool isId = Status.IsId == true;
                    Status.IsId = !isId;
                    // Defaults to switching identify on. The branch below replaces the body when
                    // the device was already identifying.
                    string json = "{ \"on\":true }";
                    if (isId)
                    {
                        json = "{ \"on\":false }";
                    }
                    await wc.UploadStringTaskAsync(uri, json);
                    Status.IsId = !isId;
                }
            }
        }

        /// <summary>
        /// Submits a feature key as a form-encoded POST field, then reports the device's answer.
        /// The device replies with XML, and a fault element under HTML/BODY carries a numeric code
        /// plus human-readable texts. Code 0 is shown without an icon and any other code with an
        /// error icon. If the reply has no fault element, nothing is shown. In every case the
        /// feature list is reloaded afterwards, so Features reflects any key that was accepted.
        /// </summary>
        public async Task AddFeatureKey(string key)
        {
            using (WebClient wc = GetWebClient())
            {
                Uri uri = CommMethod.MakeUri("/cgi-bin/feature_key_add");
                string str = string.Format("key={0}", key);
                // The form content type is needed so the device parses "key=..." as a form field,
                // not as raw text.
                wc.Headers.Add("Content-Type", "application/x-www-form-urlencoded");
                var res = await wc.UploadStringTaskAsync(uri, "POST", str);
                Console.WriteLine("AddFeatureKey res : '{0}'", res);
                try
                {
                    XmlDocument doc = new XmlDocument();
                    doc.LoadXml(res);
                    XmlElement fault;
                    if ((fault = doc.SelectSingleNode("HTML/BODY/fault") as XmlElement) != null)
                    {
                        // int.Parse throws on a missing or non-numeric code. The catch below turns
                        // that into the same "Error parsing response" message box as malformed
                        // XML.
                        int code = int.Parse(fault.GetAttribute("code"));
                        string plug = fault.GetAttribute("pretty");
                        string extra = fault.GetAttribute("extra");
                        // The extra text comes first and the pretty text after a blank line. The
                        // icon depends only on whether the code is zero.
                        MessageBox.Show(string.Format("{0}\r\n\r\n{1}", extra, plug), "Result", MessageBoxButton.OK, code == 0 ? MessageBoxImage.None : MessageBoxImage.Error);
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(string.Format("Error parsing response : {0}", ex.Message));
                }
                // Runs after both the success and the parse-error paths, because it sits outside
                // the try block. An exception from the upload itself skips it and propagates to
                // the caller.
                await GetFeatures();
            }
        }

        /// <summary>
        /// Pushes the edited settings to the device in two steps, then reloads. First the
        /// serialised NetworkConfig is uploaded to the network configuration URI. Then, only for
        /// hardware that has an operation mode, a chosen mode that the user has changed is
        /// requested with a GET carrying the mode's Value. Example: the user switches from Core to
        /// Peripheral, which marks the mode dirty, so Send requests
        /// cgi-bin/operation_mode?mode=peripheral.
        /// </summary>
        public async Task Send()
        {
            try
            {
                // Progress text shown while the upload runs. The same property holds errors, and
                // null means there is nothing to show.
                ErrorMessage = "Setting network settings...";
                // This client is not wrapped in a using block. The UploadDataCompleted handler
                // attached below disposes it once the upload finishes.
                WebClient wc = GetWebClient();
                wc.UploadDataCompleted += Wc_UploadDataCompleted;
                using (System.IO.MemoryStream ms = new System.IO.MemoryStream())
                {
                    // Serialises the current NetworkConfig into memory so it can be sent as a
                    // single byte array.
                    NetworkConfig.ToStream(ms);
                    await wc.UploadDataTaskAsync(NetworkConfiguration.GetUri(CommMethod), ms.ToArray());
                }
                if (HasOperationMode && OperationMode != null )
                {
                    if(IsOperationModeDirty)
                    {
                        // A separate client whose disposal is left to Wc2_DownloadStringCompleted
                        // after the mode request completes.
                        WebClient wc2 = GetWebClient();
                        wc2.DownloadStringCompleted += Wc2_DownloadStringCompleted;
                        UriBuilder ub = CommMethod.UriBuilder("cgi-bin/operation_mode");
                        ub.Query = string.Format("mode={0}", OperationMode.Value);
                        await wc2.DownloadStringTaskAsync(ub.Uri);
                    }                 
                }
                // Reloads settings and features from the device, whose failure Get shows.
                // GetFeatures also clears the operation-mode dirty flag after reading the mode back.
                ErrorMessage = null;
                await Get();
            }
            catch (Exception ex)
            {
                // Only failures from the network upload or the mode request reach here, because
                // Get catches its own exceptions. A 401 at this point is shown as its message
                // text; it does not set IsPasswordRequired.
                ErrorMessage = ex.Message;
            }
        }

        /// <summary>
        /// Completion handler for Send's operation-mode request: detaches itself and disposes the
        /// client that raised the event.
        /// </summary>
        void Wc2_DownloadStringCompleted(object sender, DownloadStringCompletedEventArgs e)
        {
            WebClient wc;
            if ((wc = sender as WebClient) != null)
            {
                wc.DownloadStringCompleted -= Wc2_DownloadStringCompleted;
                wc.Dispose();
            }
        }

        /// <summary>
        /// Completion handler attached to Send's network-settings upload. It disposes the sending
        /// client once the upload has finished.
        /// </summary>
        void Wc_UploadDataCompleted(object sender, UploadDataCompletedEventArgs e)
        {
            WebClient wc;
            if ((wc = sender as WebClient) != null)
            {
                wc.DownloadStringCompleted -= Wc_DownloadStringCompleted;
                wc.Dispose();
            }
        }

        /// <summary>
        /// Returns true only when the exception is a WebException carrying an HTTP response with
        /// status 401 Unauthorized. Timeouts, name-resolution failures and other status codes all
        /// return false, which lets Get show them as error text instead of asking for a password.
        /// </summary>
        bool Is401(Exception ex)
        {
            WebException webex;
            if ((webex = ex as WebException) != null)
            {
                HttpWebResponse resp;
                if ((resp = webex.Response as HttpWebResponse) != null)
                {
                    return resp.StatusCode == HttpStatusCode.Unauthorized;
                }
            }
            return false;
        }

        /// <summary>
        /// (optional) Address of the web configuration settings.
        /// ex: https://192.168.1.222 to populate settings page.
        /// Will not show in discovery GUI.
        /// </summary>
        public string WebConfigurationAddress
        {
            get
            {
                return _webConfigurationAddress;
            }
            set
            {
                // Notifies only on an actual change, so assigning the same address repeatedly
                // raises no events.
                if (_webConfigurationAddress != value)
                {
                    _webConfigurationAddress = value;
                    OnPropertyChanged("WebConfigurationAddress");
                }
            }
        }

        /// <summary>
        /// (optional) Address of the web configuration settings
        /// ex: https://192.168.1.222 to populate settings page.
        /// Will not show in discovery GUI.
        /// </summary>
        public string PeripheralConfigAddress
        {
            get
            {
                return _peripheralConfigAddress;
            }
            set
            {
                if (_peripheralConfigAddress != value)
                {
                    _peripheralConfigAddress = value;
                    OnPropertyChanged("PeripheralConfigAddress");
                }
            }
        }

        /// <summary>
        /// Starts as a default configuration. GetConfig replaces it with the one parsed from the
        /// device, and Send serialises whatever instance is held here.
        /// </summary>
        NetworkConfiguration _NetworkConfig = new NetworkConfiguration();
        /// <summary>
        /// Gets the configuration. <see cref="NetworkConfiguration"/>
        /// </summary>
        public NetworkConfiguration NetworkConfig
        {
            get
            {
                return _NetworkConfig;
            }
            // Always notifies, even when the same instance is assigned again.
            set
            {
                _NetworkConfig = value;
                OnPropertyChanged("NetworkConfig");
            }
        }

        /// <summary>
        /// The choices offered for OperationMode. GetFeatures looks up the device's reply in this
        /// list by Value.
        /// </summary>
        public List<CoreOperationMode> AllOperationModes
        {
            get
            {
                return _allOperationModes;
            }
            set
            {
                if (_allOperationModes != value)
                {
                    _allOperationModes = value;
                    OnPropertyChanged("AllOperationModes");
                }
            }
        }

        /// <summary>
        /// Some hardware has its operation mode controlled by
        /// it's own web services. get/set operation mode.
        /// </summary>
        public bool HasOperationMode { 
            get {
                return PartNumber == "Core 510i" 
                    || PartNumber == "I/O-510i" 
                    || PartNumber == "Core Nano" 
                    || PartNumber == "I/O-Core Nano" 
                    || PartNumber == "Core 8 Flex"
                    || PartNumber == "I/O-Core 8 Flex"
                    || PartNumber == "Core NV-32-H"
                    || PartNumber == "NV-32-H (Core Mode)"
                    || (PartNumber == "NV-32-H" && BoardRevision > 2)
                    ; 
            } 
        }

        /// <summary>
        /// Some devices can be changed between peripherals (acting as connected to
        /// a separate core in the design) and full-fledged cores themselves.
        /// 
        /// In this case they've got an OperationMode to set them between those two
        /// modes.
        /// </summary>
        public CoreOperationMode OperationMode
        {
            get
            {
                return _OperationMode;
            }
            set
            {
                // A null value is ignored, so this setter never clears the mode. When GetFeatures
                // finds no matching entry, the previous mode stays selected.
                if (value != null && _OperationMode != value)
                {
                    // If this is a valid value that didn't get set by us,
                    // then it ought to be set by a human, and we ought to dirty
                    // the value. This is custom logic because the human, upon hitting
                    // the send button, would otherwise have the dirty value reset
                    // however that's what we want at that point anyway.
                    //
                    // the value is first read at initialization, and that first
                    // assignment does not mark it dirty.
                    if(_OperationMode != null) { 
                        IsOperationModeDirty = true;
                    }
                    _OperationMode = value;
                    OnPropertyChanged("OperationMode");
                }
            }
        }

        /// <summary>
        /// Indicates the user has changed the value to something that isn't reflecting
        /// the applied value, so `send` must act on it to change the device mode.
        /// </summary>
        [IgnoreChange]
        public bool IsOperationModeDirty
        {
            get
            {
                return _IsOperationModeDirty;
            }
            set
            {
                if (_IsOperationModeDirty != value)
                {
                    _IsOperationModeDirty = value;
                    OnPropertyChanged("IsOperationModeDirty");
                }
            }
        }

        /// <summary>
        /// technically, "board type," is extracted from /cgi-bin/board_rev
        /// this may be 1,2,3 or 4, because that's the configured hardware.
        /// </summary>
        [IgnoreChange]
        public int BoardRevision
        {
            get
            {
                return _BoardRevision;
            }
            set
            {
                if (_BoardRevision != value)
                {
                    _BoardRevision = value;
                    OnPropertyChanged("BoardRevision");
                    // HasOperationMode reads BoardRevision, so views showing the mode selector
                    // must re-evaluate it when the revision arrives.
                    OnPropertyChanged("HasOperationMode");
                    OnPropertyChanged("AllOperationModes");
                }
            }
        }

        [IgnoreChange]
        public string HardwareId
        {
            get
            {
                return _HardwareId;
            }
            set
            {
                _HardwareId = value;
                OnPropertyChanged("HardwareId");
            }
        }

        [IgnoreChange]
        public string Features
        {
            get
            {
                return _Features;
            }
            set
            {
                _Features = value;
                OnPropertyChanged("Features");
            }
        }

        /// <summary>
        /// Returns InnerXml rather than InnerText, so child markup and escaped characters come back
        /// as written in the XML. For example, a value of a&amp;amp;b returns "a&amp;amp;b". A
        /// missing child returns an empty string, never null, which the callers' emptiness checks
        /// rely on.
        /// </summary>
        string GetInnerText(XmlElement parent, string path)
        {
            XmlElement child;
            if ((child=parent.SelectSingleNode(path) as XmlElement) == null)
            {
                return "";
            }
            return child.InnerXml;
        }

        /// <summary>
        /// Reads device-specific details in a fixed order. For a few part numbers it first reads
        /// the board revision. Then, if the hardware has an operation mode, it reads the current
        /// mode. Only cores continue, to the hardware ID and the feature-key list. The revision
        /// must come first, because HasOperationMode depends on BoardRevision for one part number.
        /// Failures other than the ignored board_rev WebException propagate to Get.
        /// </summary>
        public async Task GetFeatures()
        {
            if( PartNumber == "Core NV-32-H" || PartNumber == "NV-32-H (Core Mode)" || PartNumber == "NV-32-H")
            {
                int boardType;
                try
                {
                    using (WebClient revisionClient = GetWebClient())
                    {
                        string res = await revisionClient.DownloadStringTaskAsync(CommMethod.MakeUri("cgi-bin/board_rev"));
                        // Non-numeric replies are ignored and a WebException is swallowed, so a
                        // device without this endpoint keeps its earlier BoardRevision.
                        if (Int32.TryParse(res.Trim(), out boardType))
                        {
                            BoardRevision = boardType;
                        }
                    }
                } catch(WebException)
                {

                }
            }
            if (HasOperationMode)
            {
                string res;
                using (WebClient modeClient = GetWebClient())
                {
                    res = await modeClient.DownloadStringTaskAsync(CommMethod.MakeUri("cgi-bin/operation_mode"));
                }
                string opmode = res.Trim();
                // FirstOrDefault yields null for an unknown reply. Because the OperationMode
                // setter ignores null, the previously shown mode then remains.
                OperationMode = AllOperationModes.FirstOrDefault(x => x.Value == opmode);
                // Clears the flag even when the setter just marked it dirty. The value read from
                // the device is by definition the applied one.
                IsOperationModeDirty = false;
            }
            // Non-core devices stop here. The default DeviceType is LanvinixCore, so an instance
            // whose type was never set runs the core stage too.
            if (DeviceType != DeviceType.LanvinixCore)
            {
                return;
            }

            // Thrown as ArgumentException carrying the NoContentMessage text. Get catches it and
            // shows that text as the error.
            if (!CommMethod.IsValid)
            {
                throw new ArgumentException(NoContentMessage);
            }
            WebClient wc = GetWebClient();
            wc.DownloadStringCompleted += Wc_DownloadStringCompleted;
            string strRes = await wc.DownloadStringTaskAsync(CommMethod.MakeUri("cgi-bin/hardware_id"));
            HardwareId = strRes;
            XmlDocument doc = new XmlDocument();
            Uri uri = CommMethod.MakeUri("cgi-bin/feature_keys_xml");
            using (System.IO.MemoryStream ms = new System.IO.MemoryStream(await wc.DownloadDataTaskAsync(uri)))
            {
                doc.Load(ms);
            }
            List<string> list = new List<string>();
            // Expects a features root whose feature elements each contain feature, value, extra
            // and valid children.
            foreach (XmlElement feature in doc.SelectNodes("/features/feature").OfType<XmlElement>())
            {
                string key = GetInnerText(feature, "feature");
                string value = GetInnerText(feature, "value");
                string extra = GetInnerText(feature, "extra");
                // Keeps only entries flagged valid as exactly "1" that also have both a name and a
                // value.
                if (GetInnerText(feature, "valid") == "1" && !string.IsNullOrEmpty(key) && !String.IsNullOrEmpty(value))
                {
                    // For PlayerChannels, matched case-insensitively, the extra text is listed
                    // instead of the value.
                    if (key.Equals("PlayerChannels", StringComparison.CurrentCultureIgnoreCase))
                    {
                        list.Add(string.Format("{0} = {1}", key, extra));
                    }
                    else
                    {
                        list.Add(string.Format("{0} = {1}", key, value));
                    }
                }
            }
            Features = string.Join(", ", list);
        }

        /// <summary>
        /// Completion handler for GetFeatures' client: detaches itself and disposes the client once
        /// a string download completes.
        /// </summary>
        void Wc_DownloadStringCompleted(object sender, DownloadStringCompletedEventArgs e)
        {
            WebClient wc;
            if ((wc = sender as WebClient) != null)
            {
                wc.DownloadStringCompleted -= Wc_DownloadStringCompleted;
                wc.Dispose();
            }
        }

        /// <summary>
        /// Downloads the raw network configuration from the URI given by
        /// NetworkConfiguration.GetUri and parses it with FromStream, passing this device along.
        /// The NetworkConfig setter then notifies bound views. It throws if CommMethod is not
        /// valid, so callers should go through Get, which selects a method first.
        /// </summary>
        public async Task GetConfig()
        {
            if (!CommMethod.IsValid)
            {
                throw new ArgumentException(NoContentMessage);
            }
            WebClient wc = GetWebClient();
            wc.DownloadDataCompleted += Wc_DownloadDataCompleted;
            using (System.IO.MemoryStream ms = new System.IO.MemoryStream(await wc.DownloadDataTaskAsync(NetworkConfiguration.GetUri(CommMethod))))
            {
                NetworkConfig = NetworkConfiguration.FromStream(ms, this);
            }
        }

        /// <summary>
        /// Completion handler attached to GetConfig's client. It disposes the client after the
        /// configuration download finishes.
        /// </summary>
        void Wc_DownloadDataCompleted(object sender, DownloadDataCompletedEventArgs e)
        {
            WebClient wc;
            if ((wc = sender as WebClient) != null)
            {
                wc.DownloadStringCompleted -= Wc_DownloadStringCompleted;
                wc.Dispose();
            }
        }

        /// <summary>
        /// Loads everything from the device and never throws. If the current CommMethod is not
        /// valid, it asks Util for the best method over Ips, honouring HasSecureWebServer. If that
        /// is still not valid, it shows NoContentMessage and stops. Configuration is loaded before
        /// features, so a feature failure can leave new settings in place alongside an error.
        /// </summary>
        public async Task Get()
        {
            try
            {
                if (!CommMethod.IsValid)
                {
                    CommMethod = await Util.Instance.BestCommunicationMethodAsync(Ips, HasSecureWebServer);
                }
                if (!CommMethod.IsValid)
                {
                    ErrorMessage = NoContentMessage;
                    return;
                }
                ErrorMessage = "Getting network settings...";
                await GetConfig();
                await GetFeatures();
                // Cleared only when both loads succeed. A successful request proves the current
                // Password, or the lack of one, is accepted.
                IsPasswordRequired = false;
                ErrorMessage = null;
            }
            catch (Exception ex)
            {
                // On 401, only IsPasswordRequired is set, and ErrorMessage keeps its last text.
                // Any other failure shows the exception's message.
                if (Is401(ex))
                {
                    IsPasswordRequired = true;
                }
                else
                {
                    ErrorMessage = ex.Message;
                }
            }
        }

        /// <summary>
        /// Raises PropertyChanged for the given name when any handler is attached. Names are plain
        /// strings, so renaming a property means updating every matching literal.
        /// </summary>
        void OnPropertyChanged(string prop)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(prop));
            }
        }

        /// <summary>
        /// GetWebClient reads this each time it creates a client, so a newly entered password
        /// applies from the next request on, for example the Get that follows a 401.
        /// </summary>
        public string Password
        {
            get
            {
                return _Password;
            }
            set
            {
                _Password = value;
                OnPropertyChanged("Password");
            }
        }

        /// <summary>
        /// Serves as both progress text, such as "Getting network settings...", and error text.
        /// Null means nothing should be displayed.
        /// </summary>
        public string ErrorMessage
        {
            get
            {
                return _ErrorMessage;
            }
            set
            {
                _ErrorMessage = value;
                OnPropertyChanged("ErrorMessage");
            }
        }

        public bool IsPasswordRequired
        {
            get
            {
                return _IsPasswordRequired;
            }
            set
            {
                _IsPasswordRequired = value;
                OnPropertyChanged("IsPasswordRequired");
            }
        }

        /// <summary>
        /// When the logical device changes from single to multicore, or vice
        /// versa, an object-identical Core device arrives.  They are not equal for
        /// the purpose of this list however.
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            // An instance with a null Id compares unequal to every object. Ids are compared
            // case-insensitively with the invariant culture, so "abc" and "ABC" match only when
            // their CoreType is also equal.
            if(obj is DeviceInfo && Id != null)
            {
                if(Id.Equals((obj as DeviceInfo).Id, StringComparison.InvariantCultureIgnoreCase))
                {
                    return this.CoreType.Equals((obj as DeviceInfo).CoreType);
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Hashes only the Id, with the same case-insensitive comparer as Equals, so equal devices
        /// always share a hash code. Leaving CoreType out only adds collisions, never breaks the
        /// rule.
        /// </summary>
        public override int GetHashCode()
        {
            if(Id == null)
            {
                return base.GetHashCode();
            }
            return StringComparer.InvariantCultureIgnoreCase.GetHashCode(Id);
        }

        /// <summary>
        /// The setter turns each known state into user-visible text: Init shows "Contacting
        /// device...", Error shows NoContentMessage, and Ok clears the message. Any other value
        /// leaves ErrorMessage unchanged. Nothing happens when the same state is assigned again, so
        /// a repeated Error does not rebuild the message.
        /// </summary>
        public State State
        {
            get
            {
                return _State;
            }
            set
            {
                if (_State != value)
                {
                    _State = value;
                    switch (_State)
                    {
                        case State.Init:
                            ErrorMessage = "Contacting device...";
                            break;

                        case State.Error:
                            ErrorMessage = NoContentMessage;
                            break;

                        case State.Ok:
                            ErrorMessage = null;
                            break;
                    }
                    OnPropertyChanged("State");
                }
            }
        }

        /// <summary>
        /// Starts as a new CommunicationMethod. Get replaces it through the setter whenever IsValid
        /// is false, and every web request in this class builds its URI from it.
        /// </summary>
        CommunicationMethod _commMethod = new CommunicationMethod();
        public CommunicationMethod CommMethod
        {
            get
            {
                return _commMethod;
            }
            set
            {
                if (_commMethod != value)
                {
                    _commMethod = value;
                    OnPropertyChanged("CommMethod");
                }
            }
        }

        public string ErrorString
        {
            get
            {
                return _ErrorString;
            }
            set
            {
                if (_ErrorString != value)
                {
                    _ErrorString = value;
                    OnPropertyChanged("ErrorString");
                }
            }
        }

        /// <summary>
        /// Defaults to LanvinixCore, so a new instance counts as a core: HasSecureWebServer is true
        /// and GetFeatures runs the hardware-ID and feature-key stage.
        /// </summary>
        DeviceType _DeviceType = DeviceType.LanvinixCore;
        public DeviceType DeviceType
        {
            get
            {
                return _DeviceType;
            }
            set
            {
                if (_DeviceType != value)
                {
                    _DeviceType = value;
                    // DeviceCategory and PrettyModel are computed from DeviceType, so they are
                    // re-announced together with it.
                    OnPropertyChanged("DeviceType");
                    OnPropertyChanged("DeviceCategory");
                    OnPropertyChanged("PrettyModel");
                }
            }
        }

        /// <summary>
        /// Plain auto-property with no change notification. HasOperationMode, GetFeatures,
        /// PrettyModel and PrettyLabel all read it.
        /// </summary>
        public string PartNumber { get; set; }

        /// <summary>
        /// Group heading under which the device is listed. Cores are split further by CoreType:
        /// local and hard-link cores share one group, virtual cores get their own, and other cores
        /// fall back to "Cores". Any device type not listed here returns "???".
        /// </summary>
        public string DeviceCategory
        {
            get
            {
                switch (DeviceType)
                {
                    case DeviceType.LanvinixCore:
                        // Now that we can differentiate between Local Core and Hard-MIC-Link Core modes, don't display Virtual Core under Local title
                        if (CoreType == CoreType.LocalCore || CoreType == CoreType.HardLinkCore)
                        {
                            return "Cores (Local & Hard Link)";
                        }
                        if (CoreType == CoreType.VirtualCore)
                        {
                            return "Cores (Q-SYS Reflect)";
                        }
                        return "Cores";

                    case DeviceType.IoFrame:
                    case DeviceType.Io1616:
                    case DeviceType.Io22:
                    case DeviceType.IoFrame8S:
                    case DeviceType.Io8Flex:
                    case DeviceType.IOUSB:
                    case DeviceType.IoDcio:
                    case DeviceType.IoDcioH:
                    case DeviceType.IoCms5000:
                    case DeviceType.Qio510i:
                    case DeviceType.Core110f:
                    case DeviceType.NvRouter2HD:
                    case DeviceType.NvRouter32Hd:
                    case DeviceType.Nv21Ububntu:
                    case DeviceType.Nv1Windows:
                    case DeviceType.LcqlnEval:
                    case DeviceType.Nlt1:
                    case DeviceType.Nlp4:
                    case DeviceType.Nlc4:
                    case DeviceType.Nlsb42:
                    case DeviceType.Qioaes8x8:
                    case DeviceType.Qioflex4a:
                    case DeviceType.Qiolvr4:
                    case DeviceType.Qiogp8x8:
                    case DeviceType.Qioir1x4:
                    case DeviceType.Qiol4o:
                    case DeviceType.Qiom2x2:
                    case DeviceType.Qiom4i:
                    case DeviceType.Qios4:
                    case DeviceType.Qiotel2:
                    case DeviceType.IOMdc:
                    case DeviceType.IoCoreNano:
                    case DeviceType.IoCore8Flex:
                    case DeviceType.Nlx4:
                    case DeviceType.Qiovan4:
                        return "I/O Devices";

                    case DeviceType.PageStation:
                        return "Page Stations";

                    case DeviceType.Tsc401:
                    case DeviceType.Tsc701t:
                    case DeviceType.Tsc702w:
                    case DeviceType.Tsc801:
                    case DeviceType.TscG2_47i:
                    case DeviceType.TscG2_55i:
                    case DeviceType.TscG2_80i:
                    case DeviceType.TscG2_116i:
                    case DeviceType.TSC_G3_5:
                    case DeviceType.TSC_G3_7:
                    case DeviceType.TSC_G3_10:
                        return "Touch Screen Controllers";

                    case DeviceType.NIO401:
                    case DeviceType.NIO401M:
                    case DeviceType.NIO401M_RedBbSlot:
                        return "Amplifiers";

                    case DeviceType.Cameras:
                    case DeviceType.NC110:
                    case DeviceType.NC12x80:
                    case DeviceType.NC20x60:
                        return "Cameras";
                }

                return "???";
            }
        }

        /// <summary>
        /// Model name for display. Cores return PartNumber as is, which may be null. Page stations,
        /// amplifiers and generic cameras return PartNumber, or an empty string when it is null.
        /// The other listed types use a fixed string, and unlisted types fall back to the enum
        /// member's name.
        /// </summary>
        public string PrettyModel
        {
            get
            {
                switch (DeviceType)
                {
                    case DeviceType.LanvinixCore:
                        return PartNumber;

                    case DeviceType.IoFrame:
                        return "I/O-Frame";

                    case DeviceType.Io1616:
                        return "I/O-1616";

                    case DeviceType.IoFrame8S:
                        return "I/O-Frame8S";

                    case DeviceType.Io8Flex:
                        return "I/O-8 Flex";

                    case DeviceType.Io22:
                        return "I/O-22";

                    case DeviceType.PageStation:
                    case DeviceType.NIO401:
                    case DeviceType.NIO401M:
                    case DeviceType.NIO401M_RedBbSlot:
                        return PartNumber ?? "";

                    case DeviceType.Tsc401:
                        return "TSC-3";

                    case DeviceType.Tsc701t:
                        return "TSC-7t";

                    case DeviceType.Tsc702w:
                        return "TSC-7w";

                    case DeviceType.Tsc801:
                        return "TSC-8";

                    case DeviceType.TscG2_47i:
                        return "TSC-47-G2";

                    case DeviceType.TscG2_55i:
                        return "TSC-55-G2";

                    case DeviceType.TscG2_80i:
                        return "TSC-80-G2";

                    case DeviceType.TscG2_116i:
                        return "TSC-116-G2";
                    
                    case DeviceType.TSC_G3_5:
                        return "TSC-50-G3";
                        
                    case DeviceType.TSC_G3_7:
                        return "TSC-70-G3";                    
                        
                    case DeviceType.TSC_G3_10:
                        return "TSC-101-G3";

                    case DeviceType.IOUSB:
                        return "I/O-USB Bridge";

                    case DeviceType.Cameras:
                        return PartNumber ?? "";

                    case DeviceType.Qio510i:
                        return "I/O-510i";
                    case DeviceType.Core110f:
                        return "I/O-Core 110f";
                    case DeviceType.IOMdc:
                        return "I/O-MDC";
                    case DeviceType.IoCoreNano:
                        return "I/O-Core Nano";
                    case DeviceType.IoCore8Flex:
                        return "I/O-Core 8 Flex";

                    case DeviceType.NvRouter2HD:
                        return "NV-32-H";
                        
                    case DeviceType.NvRouter32Hd:
                        return "NV-32-HD";
                        
                    case DeviceType.Nv21Ububntu:
                        return "NV-21-HU";
                        
                    case DeviceType.Nv1Windows:
                        return "NV-1-H-WE";
                        
                    case DeviceType.IoDcio:
                        return "I/O-DCIO";

                    case DeviceType.IoDcioH:
                        return "I/O-DCIO-H";
                    
                    case DeviceType.IoCms5000:
                        return "I/O-CMS-5000";

                    case DeviceType.LcqlnEval:
                        return "LCQLN-Eval";

                    case DeviceType.Nlt1:
                        return "NM-T1";

                    case DeviceType.Nlp4:
                        return "NL-P4";

                    case DeviceType.Nlc4:
                        return "NL-C4";

                    case DeviceType.Nlsb42:
                        return "NL-SB42";

                    case DeviceType.Qioaes8x8:
                        return "QIO-AES8x8";

                    case DeviceType.Qioflex4a:
                        return "QIO-FLEX4A";

                    case DeviceType.Qiolvr4:
                        return "QIO-LVR4";

                    case DeviceType.Qiogp8x8:
                        return "QIO-GP8x8";

                    case DeviceType.Qioir1x4:
                        return "QIO-IR1x4";
                    
                    case DeviceType.Qiol4o:
                        return "QIO-L4o";

                    case DeviceType.Qiom2x2:
                        return "QIO-ML2x2";

                    case DeviceType.Qiom4i:
                        return "QIO-ML4i";

                    case DeviceType.Qios4:
                        return "QIO-S4";

                    case DeviceType.Qiotel2:
                        return "QIO-TEL2";

                    case DeviceType.Nlx4:
                        return "NL-X4";

                    case DeviceType.NC110:
                        return "NC-110";

                    case DeviceType.NC12x80:
                        return "NC-12x80";

                    case DeviceType.NC20x60:
                        return "NC-20x60";
                    case DeviceType.Qiovan4:
                        return "QIO-VEN4";
                }
                return DeviceType.ToString();
            }
        }

        /// <summary>
        /// Builds a format string for the model, then inserts the Id. Example: Io22 with Id "X"
        /// gives "I/O-22 : X". For the PartNumber-based cases, a null PartNumber concatenates as
        /// empty, giving " : X". Unlisted types produce just the Id.
        /// </summary>
        public string PrettyLabel
        {
            get
            {
                string fmt = "{0}";
                switch (DeviceType)
                {
                    case DeviceType.LanvinixCore:
                        fmt = PartNumber + " : {0}";
                        break;

                    case DeviceType.IoFrame:
                        fmt = "I/O-Frame : {0}";
                        break;

                    case DeviceType.Io1616:
                        fmt = "I/O-1616 : {0}";
                        break;

                    case DeviceType.IoFrame8S:
                        fmt = "I/O-Frame8S : {0}";
                        break;

                    case DeviceType.Io8Flex:
                        fmt = "I/O-8 Flex : {0}";
                        break;

                    case DeviceType.Io22:
                        fmt = "I/O-22 : {0}";
                        break;
                    
                    case DeviceType.PageStation:
                    case DeviceType.NIO401:
                    case DeviceType.NIO401M:
                    case DeviceType.NIO401M_RedBbSlot:
                        fmt = PartNumber + " : {0}";
                        break;

                    case DeviceType.Tsc401:
                        fmt = "TSC-3 : {0}";
                        break;

                    case DeviceType.Tsc701t:
                        fmt = "TSC-7t : {0}";
                        break;

                    case DeviceType.Tsc702w:
                        fmt = "TSC-7w : {0}";
                        break;

                    case DeviceType.Tsc801:
                        fmt = "TSC-8 : {0}";
                        break;

                    case DeviceType.TscG2_47i:
                        fmt = "TSC-47-G2 : {0}";
                        break;

                    case DeviceType.TscG2_55i:
                        fmt = "TSC-55-G2 : {0}";
                        break;

                    case DeviceType.TscG2_80i:
                        fmt = "TSC-80-G2 : {0}";
                        break;
                        
                    case DeviceType.TscG2_116i:
                        fmt = "TSC-116-G2 : {0}";
                        break;
                        
                    case DeviceType.TSC_G3_5:
                        fmt = "TSC-50-G3 : {0}";
                        break;
                        
                    case DeviceType.TSC_G3_7:
                        fmt = "TSC-70-G3 : {0}";
                        break;
                        
                    case DeviceType.TSC_G3_10:
                        fmt = "TSC-101-G3 : {0}";
                        break;                        

                    case DeviceType.IOUSB:
                        fmt = "I/O-USB Bridge : {0}";
                        break;

                    case DeviceType.Cameras:
                        fmt = PartNumber + " : {0}";
                        break;

                    case DeviceType.Qio510i:
                        fmt = "I/O-510i : {0}";
                        break;
                    case DeviceType.Core110f:
                        fmt = "I/O-Core 110f : {0}";
                        break;

                    case DeviceType.IOMdc:
                        fmt = "I/O-MDC : {0}";
                        break;
                    case DeviceType.IoCoreNano:
                        fmt = "I/O-Core Nano : {0}";
                        break;
                    case DeviceType.IoCore8Flex:
                        fmt = "I/O-Core 8 Flex : {0}";
                        break;
                    case DeviceType.NvRouter2HD:
                        fmt = "NV-32-H : {0}";
                        break; 
                        
                    case DeviceType.NvRouter32Hd:
                        fmt = "NV-32-HD : {0}";
                        break;
                        
                    case DeviceType.Nv21Ububntu:
                        fmt = "NV-21-HU : {0}";
                        break;
                        
                    case DeviceType.Nv1Windows:
                        fmt = "NV-1-H-WE : {0}";
                        break;
                        
                    case DeviceType.IoDcio:
                        fmt = "I/O-DCIO : {0}";
                        break;

                    case DeviceType.IoDcioH:
                        fmt = "I/O-DCIO-H : {0}";
                        break;
                    
                    case DeviceType.IoCms5000:
                        fmt = "I/O-CMS-5000 : {0}";
                        break;

                    case DeviceType.LcqlnEval:
                        fmt = "LCQLN-Eval : {0}";
                        break;

                    case DeviceType.Nlt1:
                        fmt = "NM-T1 : {0}";
                        break;

                    case DeviceType.Nlp4:
                        fmt = "NL-P4 : {0}";
                        break;

                    case DeviceType.Nlc4:
                        fmt = "NL-C4 : {0}";
                        break;

                    case DeviceType.Nlsb42:
                        fmt = "NL-SB42 : {0}";
                        break;

                    case DeviceType.Qioaes8x8:
                        fmt = "QIO-AES8x8 : {0}";
                        break;

                    case DeviceType.Qioflex4a:
                        fmt = "QIO-FLEX4A : {0}";
                        break;

                    case DeviceType.Qiolvr4:
                        fmt = "QIO-LVR4 : {0}";
                        break;

                    case DeviceType.Qiogp8x8:
                        fmt = "QIO-GP8x8 : {0}";
                        break;

                    case DeviceType.Qioir1x4:
                        fmt = "QIO-IR1x4 : {0}";
                        break;

                    case DeviceType.Qiol4o:
                        fmt = "QIO-L4o : {0}";
                        break;

                    case DeviceType.Qiom2x2:
                        fmt = "QIO-ML2x2 : {0}";
                        break;

                    case DeviceType.Qiom4i:
                        fmt = "QIO-ML4i : {0}";
                        break;

                    case DeviceType.Qios4:
                        fmt = "QIO-S4 : {0}";
                        break;

                    case DeviceType.Qiotel2:
                        fmt = "QIO-TEL2 : {0}";
                        break;

                    case DeviceType.Nlx4:
                        fmt = "NL-X4 : {0}";
                        break;

                    case DeviceType.NC110:
                        fmt = "NC-110 : {0}";
                        break;

                    case DeviceType.NC12x80:
                        fmt = "NC-12x80 : {0}";
                        break;

                    case DeviceType.NC20x60:
                        fmt = "NC-20x60 : {0}";
                        break;
                    case DeviceType.Qiovan4:
                        fmt = "QIO-VEN4 : {0}";
                        break;
                }
                // Id fills the {0} placeholder. A null Id becomes an empty string in the formatted
                // result.
                return string.Format(fmt, Id);
            }
        }

        /// <summary>
        /// Identity key used by Equals and GetHashCode, shown in PrettyLabel, and used by
        /// NoContentMessage when Name is empty.
        /// </summary>
        public string Id { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// Candidate addresses given to BestCommunicationMethodAsync and listed one per line in
        /// NoContentMessage.
        /// </summary>
        public List<string> Ips { get; set; }
        public string SiteId { get; set; }
        public string RemoteCoreId { get; set; }
        /// <summary>
        /// The setter notifies when Status is replaced. Changes inside the object, such as ToggleId
        /// writing IsId, are not announced through this class.
        /// </summary>
        public DeviceStatus Status
        {
            get
            {
                return _Status;
            }
            set
            {
                _Status = value;
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs("Status"));
                }
            }
        }
        public List<IOCard> Cards
        {
            get
            {
                return _Cards;
            }
            set
            {
                _Cards = value;
                OnPropertyChanged("Cards");
            }
        }

        public string DiscoveryIdMode { get; set; }
        /// <summary>
        /// Read by DeviceCategory to split cores into groups and by Equals to tell otherwise
        /// identical devices apart.
        /// </summary>
        public CoreType CoreType {
            get
            {
                return _CoreType;
            }
            set
            {
                if(_CoreType != value)
                {
                    _CoreType = value;
                    OnPropertyChanged("CoreType");
                }
            }
        }

        public DeviceInfo()
        {
            // Title is the text shown to the user, and Value is the exact string exchanged with
            // the device's operation_mode endpoint, both when reading and when sending.
            AllOperationModes = new List<CoreOperationMode>() { 
                new CoreOperationMode() { Title = "Core", Value = "normal" }, 
                new CoreOperationMode() { Title = "Peripheral", Value = "peripheral" } 
                };
            OnPropertyChanged("AllOperationModes");
        }

        /// <summary>
        /// Builds the "unable to contact" text, naming the device by Name or, when that is empty,
        /// by Id. AppendLine adds a newline after the heading's own "\r\n", so a blank line
        /// separates the heading from the addresses. Each address then follows on its own line,
        /// indented by four spaces.
        /// </summary>
        public string NoContentMessage
        {
            get
            {
                System.Text.StringBuilder sb = new System.Text.StringBuilder();
                string name = Name;
                if (string.IsNullOrEmpty(name))
                {
                    name = Id;
                }
                sb.AppendFormat("Unable to contact device {0}.\r\n", name);
                sb.AppendLine("Current IP Addresses are : \r\n");
                foreach (string str in Ips)
                {
                    sb.AppendFormat("    {0}\r\n", str);
                }
                return sb.ToString();
            }
        }

        /// <summary>
        /// Returns a new client on every call, and the caller owns and must dispose it. When a
        /// Password is set, the client sends it with the user name "admin". Without one, no
        /// credentials are attached, so protected endpoints answer 401, which Get turns into
        /// IsPasswordRequired.
        /// </summary>
        WebClient GetWebClient()
        {
            WebClient wc = new WebClient();
            if (!string.IsNullOrEmpty(Password))
            {
                wc.Credentials = new NetworkCredential("admin", Password);
            }
            return wc;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Refresh the image that shows device status.
        /// </summary>
        public void RefreshImage()
        {
            if(PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs("CommMethod"));
            }
        }
    };
}
