// Stand-in for the discovery library's service browser. Announce and Withdraw stand in for the
// advertisements of devices on the network: they keep the current services and raise
// ServiceChanged.
using System;
using System.Collections.Generic;
using TALDEZA.Common.Enums;

namespace TALDEZA.LanviNix.Discovery.Core
{
    public enum AdvertisementType
    {
        MdnsAdvertisement,
        SSHAdvertisement
    }

    public enum ServerState
    {
        Init,
        Active,
        Standby,
        Idle,
        Fault
    }

    /// <summary>
    /// One advertised device.
    /// </summary>
    public class Service
    {
        public string Name { get; set; }
        public string HostName { get; set; }
        public List<string> Ips { get; set; } = new List<string>();
        public AdvertisementType AdType { get; set; }
        public ServerState State { get; set; }
        public DeviceType DeviceType { get; set; }
        public Dictionary<string, string> TextRecords { get; } = new Dictionary<string, string>();

        /// <summary>
        /// The advertised text record, or "" when the service has none of that name.
        /// </summary>
        public string GetTextRecord(string name)
        {
            string value;
            return TextRecords.TryGetValue(name, out value) ? value : "";
        }
    }

    public class ServiceChangeEventArgs : EventArgs
    {
        public enum Changes
        {
            Added,
            Removed
        }

        public ServiceChangeEventArgs(Changes change, Service service)
        {
            Change = change;
            Service = service;
        }

        public Changes Change { get; }
        public Service Service { get; }
    }

    public class ServiceBrowser
    {
        private readonly object _lock = new object();
        private readonly List<Service> _services = new List<Service>();

        public static ServiceBrowser Singleton { get; } = new ServiceBrowser();

        public event EventHandler<ServiceChangeEventArgs> ServiceChanged;

        public IEnumerable<Service> CurrentServices
        {
            get
            {
                lock (_lock)
                    return _services.ToArray();
            }
        }

        // Discovery on the network is not rebuilt: here services come and go only through
        // Announce and Withdraw, so these calls have nothing to start or stop.
        public void PeripheralDiscoveryCountIncrement() { }
        public void PeripheralDiscoveryCountDecrement() { }
        public void StartWSDiscovery() { }
        public void StopWSDiscovery() { }

        public void Announce(Service service)
        {
            lock (_lock)
                _services.Add(service);
            ServiceChanged?.Invoke(this, new ServiceChangeEventArgs(ServiceChangeEventArgs.Changes.Added, service));
        }

        public void Withdraw(Service service)
        {
            lock (_lock)
                _services.Remove(service);
            ServiceChanged?.Invoke(this, new ServiceChangeEventArgs(ServiceChangeEventArgs.Changes.Removed, service));
        }
    }
}
