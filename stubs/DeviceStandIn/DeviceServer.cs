// Stand-in for a network device (the devices themselves are not rebuilt): serves on 127.0.0.1 the
// endpoints the device configurator calls and keeps what is sent to it. With a password, every
// request but the page and the status and card documents needs it (HTTP Basic, any user name),
// and is answered 401 without it. Feature keys are refused, as a device refuses a key it cannot
// verify.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

namespace DeviceStandIn
{
    public class DeviceServer : IDisposable
    {
        private readonly HttpListener _listener = new HttpListener();
        private readonly string _password;

        public DeviceServer(int port, string password = null)
        {
            _password = password;
            Address = "127.0.0.1:" + port;
            _listener.Prefixes.Add("http://" + Address + "/");
            _listener.Start();
            Task.Run(Serve);
        }

        /// <summary>
        /// The address the device answers on, with its port.
        /// </summary>
        public string Address { get; }

        public int BoardRevision { get; set; } = 3;
        public string HardwareId { get; set; } = "stand-in-0001";
        public string OperationMode { get; set; } = "normal";
        public bool IsIdentifying { get; set; }
        public string Fault { get; set; } = "";
        public Dictionary<string, string> Features { get; } = new Dictionary<string, string>();
        public List<string> ReceivedFeatureKeys { get; } = new List<string>();
        public Dictionary<string, string> Cards { get; } = new Dictionary<string, string> { { "Slot 1", "Mic/Line In" }, { "Slot 2", "Line Out" } };

        public string NetworkSettings { get; set; } =
            "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<network>\n  <hostname>device-1</hostname>\n  <lan_a>\n" +
            "    <mode>static</mode>\n    <ip>10.0.0.5</ip>\n    <netmask>255.255.255.0</netmask>\n  </lan_a>\n</network>\n";

        public void Dispose()
        {
            _listener.Close();
        }

        private async Task Serve()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = await _listener.GetContextAsync();
                }
                catch (Exception)
                {
                    return;
                }
                try
                {
                    Answer(context.Request, context.Response);
                }
                catch (Exception ex)
                {
                    context.Response.StatusCode = 500;
                    Console.Error.WriteLine(ex);
                }
                context.Response.Close();
            }
        }

        private void Answer(HttpListenerRequest request, HttpListenerResponse response)
        {
            string path = request.Url.AbsolutePath.Trim('/');
            string mode = request.QueryString["mode"];
            string body;
            using (var reader = new StreamReader(request.InputStream, Encoding.UTF8))
                body = reader.ReadToEnd();

            bool open = path == "" || path == "cgi-bin/cards_xml" || path.EndsWith("status_xml");
            if (!open && !IsAuthorized(request))
            {
                response.StatusCode = 401;
                response.AddHeader("WWW-Authenticate", "Basic realm=\"device\"");
                return;
            }

            string reply;
            switch (path)
            {
                case "":
                    reply = "<html><body>Device " + HardwareId + "</body></html>";
                    break;
                case "cgi-bin/board_rev":
                    reply = BoardRevision.ToString();
                    break;
                case "cgi-bin/hardware_id":
                    reply = HardwareId;
                    break;
                case "cgi-bin/operation_mode":
                    OperationMode = mode ?? OperationMode;
                    reply = OperationMode + "\n";
                    break;
                case "cgi-bin/id_mode":
                    IsIdentifying = mode == "on";
                    reply = "";
                    break;
                case "taldeza-api/id-mode":
                    IsIdentifying = Regex.IsMatch(body, "\"on\"\\s*:\\s*true");
                    reply = "{}";
                    break;
                case "cgi-bin/network_config":
                    if (request.HttpMethod == "POST")
                        NetworkSettings = body;
                    reply = NetworkSettings;
                    break;
                case "cgi-bin/feature_keys_xml":
                    reply = "<features>" + string.Concat(Features.Select(f =>
                        "<feature><feature>" + SecurityElement.Escape(f.Key) + "</feature><value>" + SecurityElement.Escape(f.Value) +
                        "</value><extra></extra><valid>1</valid></feature>")) + "</features>";
                    break;
                case "cgi-bin/feature_key_add":
                    string key = WebUtility.UrlDecode(body.StartsWith("key=") ? body.Substring(4) : body);
                    ReceivedFeatureKeys.Add(key);
                    reply = "<HTML><BODY><fault code=\"1\" pretty=\"Invalid feature key\" extra=\"" + SecurityElement.Escape(key) + "\"/></BODY></HTML>";
                    break;
                case "cgi-bin/cards_xml":
                    reply = "<cards>" + string.Concat(Cards.Select(c =>
                        "<card name=\"" + SecurityElement.Escape(c.Key) + "\" type=\"" + SecurityElement.Escape(c.Value) + "\"/>")) + "</cards>";
                    break;
                case "cgi-bin/status_xml":
                case "cgi-bin/cms5k_status_xml":
                case "cgi-bin/camera_status_xml":
                    reply = "<status><id_mode>" + (IsIdentifying ? "on" : "off") + "</id_mode><fault>" + SecurityElement.Escape(Fault) + "</fault></status>";
                    break;
                default:
                    response.StatusCode = 404;
                    return;
            }
            byte[] bytes = Encoding.UTF8.GetBytes(reply);
            response.ContentLength64 = bytes.Length;
            response.OutputStream.Write(bytes, 0, bytes.Length);
        }

        private bool IsAuthorized(HttpListenerRequest request)
        {
            if (_password == null)
                return true;
            string header = request.Headers["Authorization"] ?? "";
            if (!header.StartsWith("Basic "))
                return false;
            string credentials = Encoding.UTF8.GetString(Convert.FromBase64String(header.Substring(6)));
            return credentials.Substring(credentials.IndexOf(':') + 1) == _password;
        }
    }
}
