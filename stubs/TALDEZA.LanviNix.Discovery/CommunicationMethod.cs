// Stand-in for the discovery library's CommunicationMethod: how one device is reached, an address
// (which may carry a port, such as 127.0.0.1:8080) and HTTP or HTTPS.
using System;

namespace TALDEZA.LanviNix.Discovery
{
    public class CommunicationMethod
    {
        private readonly bool _secure;

        /// <summary>
        /// No address: the device has not been reached.
        /// </summary>
        public CommunicationMethod()
        {
        }

        public CommunicationMethod(string ip, bool secure)
        {
            IP = ip;
            _secure = secure;
        }

        public string IP { get; }

        public bool IsValid => !string.IsNullOrEmpty(IP);

        /// <summary>
        /// The device's URL for a path, with or without its leading slash.
        /// </summary>
        public UriBuilder UriBuilder(string path)
        {
            return new UriBuilder((_secure ? Uri.UriSchemeHttps : Uri.UriSchemeHttp) + "://" + IP) { Path = path };
        }

        public Uri MakeUri(string path)
        {
            return UriBuilder(path).Uri;
        }
    }
}
