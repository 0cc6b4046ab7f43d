using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using System.Xml;
using TALDEZA.LanviNix.Discovery;

namespace TALDEZA.LanviNix.DeviceConfigurator
{
    /// <summary>
    /// What a device reports when polled: whether it is identifying itself, and the fault it
    /// reports ("" when none). The status documents have the form
    /// &lt;status&gt;&lt;id_mode&gt;on&lt;/id_mode&gt;&lt;fault&gt;text&lt;/fault&gt;&lt;/status&gt;.
    /// </summary>
    public class DeviceStatus : INotifyPropertyChanged
    {
        private bool? _IsId;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Null when the device did not say.
        /// </summary>
        public bool? IsId
        {
            get { return _IsId; }
            set
            {
                if (_IsId != value)
                {
                    _IsId = value;
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("IsId"));
                }
            }
        }

        public string StatusPretty { get; set; } = "";

        public static Task<DeviceStatus> GetDeviceStatus(CommunicationMethod method)
        {
            return GetStatus(method, "cgi-bin/status_xml");
        }

        public static Task<DeviceStatus> GetCMS5kStatus(CommunicationMethod method)
        {
            return GetStatus(method, "cgi-bin/cms5k_status_xml");
        }

        public static Task<DeviceStatus> GetCameraStatus(CommunicationMethod method)
        {
            return GetStatus(method, "cgi-bin/camera_status_xml");
        }

        /// <summary>
        /// Taken from the id mode the device advertises ("on" or "off"), without asking it.
        /// </summary>
        public static DeviceStatus GetLCQLNStatus(string idMode)
        {
            return new DeviceStatus { IsId = string.Equals(idMode, "on", StringComparison.OrdinalIgnoreCase) };
        }

        /// <summary>
        /// The I/O cards of a core, from &lt;cards&gt;&lt;card name="..." type="..."/&gt;&lt;/cards&gt;.
        /// </summary>
        public static async Task<List<IOCard>> GetDeviceCards(CommunicationMethod method)
        {
            XmlDocument doc = await GetXml(method, "cgi-bin/cards_xml");
            return doc.SelectNodes("/cards/card").OfType<XmlElement>()
                .Select(card => new IOCard { Name = card.GetAttribute("name"), Type = card.GetAttribute("type") })
                .ToList();
        }

        private static async Task<DeviceStatus> GetStatus(CommunicationMethod method, string path)
        {
            XmlDocument doc = await GetXml(method, path);
            string idMode = doc.SelectSingleNode("/status/id_mode")?.InnerText;
            return new DeviceStatus
            {
                IsId = idMode == null ? (bool?)null : idMode == "on",
                StatusPretty = doc.SelectSingleNode("/status/fault")?.InnerText ?? "",
            };
        }

        private static async Task<XmlDocument> GetXml(CommunicationMethod method, string path)
        {
            using (WebClient wc = new WebClient())
            {
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(await wc.DownloadStringTaskAsync(method.MakeUri(path)));
                return doc;
            }
        }
    }
}
