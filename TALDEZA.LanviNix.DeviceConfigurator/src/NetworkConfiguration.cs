using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Xml;
using TALDEZA.LanviNix.Discovery;

namespace TALDEZA.LanviNix.DeviceConfigurator
{
    /// <summary>
    /// A device's network settings document, an XML document whose innermost elements are the
    /// values. Each value is edited in the document itself, so ToStream writes it back in the form
    /// it was read.
    /// </summary>
    public class NetworkConfiguration
    {
        private readonly XmlDocument _document = new XmlDocument { PreserveWhitespace = true };

        /// <summary>
        /// One entry per value, in document order.
        /// </summary>
        public List<NetworkSetting> Settings { get; } = new List<NetworkSetting>();

        public static Uri GetUri(CommunicationMethod method)
        {
            return method.MakeUri("cgi-bin/network_config");
        }

        /// <summary>
        /// Reads the settings document that device sent.
        /// </summary>
        public static NetworkConfiguration FromStream(Stream stream, DeviceInfo device)
        {
            NetworkConfiguration config = new NetworkConfiguration();
            config._document.Load(stream);
            foreach (XmlElement element in config._document.SelectNodes("//*").OfType<XmlElement>())
            {
                if (!element.ChildNodes.OfType<XmlElement>().Any())
                {
                    config.Settings.Add(new NetworkSetting(element));
                }
            }
            return config;
        }

        /// <summary>
        /// Throws when no document was read.
        /// </summary>
        public void ToStream(Stream stream)
        {
            _document.Save(stream);
        }
    }

    /// <summary>
    /// One value of the settings document, named by its path below the root, e.g. "lan_a/ip".
    /// </summary>
    public class NetworkSetting : INotifyPropertyChanged
    {
        private readonly XmlElement _element;

        public NetworkSetting(XmlElement element)
        {
            _element = element;
            List<string> path = new List<string>();
            for (XmlNode node = element; node is XmlElement && node != element.OwnerDocument.DocumentElement; node = node.ParentNode)
            {
                path.Insert(0, node.Name);
            }
            Name = path.Count > 0 ? string.Join("/", path) : element.Name;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public string Name { get; }

        public string Value
        {
            get { return _element.InnerText; }
            set
            {
                if (_element.InnerText != value)
                {
                    _element.InnerText = value;
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Value"));
                }
            }
        }
    }
}
