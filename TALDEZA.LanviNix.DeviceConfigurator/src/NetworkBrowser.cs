/*
 * Keeps a dispatcher-owned list of discovered devices in step with the shared ServiceBrowser and
 * polls each device for status. Start registers with the browser, subscribes to ServiceChanged,
 * loads the services already known and begins WS-Discovery; Stop undoes these steps. Service
 * change events are moved onto the dispatcher, where UpdateServices adds or removes entries
 * through AddService. A DispatcherTimer drives periodic passes over a snapshot of the list, and
 * UpdateDevice fills in the communication method, cards, status, State and ErrorString of each
 * DeviceInfo, with IsUpdating keeping two refreshes of one device from overlapping.
 */
using TALDEZA.Common.Enums;
using TALDEZA.LanviNix.Discovery;
using TALDEZA.LanviNix.Discovery.Core;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Threading;

namespace TALDEZA.LanviNix.DeviceConfigurator
{
    internal class NetworkBrowser
    {
        /// <summary>
        /// Dispatcher that owns Devices; service change events and the timer both run through it.
        /// </summary>
        private readonly Dispatcher _Dispatcher;
        /// <summary>
        /// Entries are matched by DeviceInfo.Equals when adding, updating or removing, so equality
        /// decides what counts as the same device.
        /// </summary>
        private readonly ObservableCollection<DeviceInfo> _Devices = new ObservableCollection<DeviceInfo>();
        /// <summary>
        /// Null while stopped; Stop clears it so that a pass finishing afterwards does not restart
        /// polling.
        /// </summary>
        private DispatcherTimer _Timer;
        /// <summary>
        /// Guards Start and Stop so repeated calls neither double-count discovery users nor
        /// subscribe the handler twice.
        /// </summary>
        private bool _Started = false;
        public ObservableCollection<DeviceInfo> Devices
        {
            get { return _Devices; }
        }


        public NetworkBrowser(Dispatcher dispatcher)
        {
            _Dispatcher = dispatcher;
        }

        /// <summary>
        /// Subscribing before reading CurrentServices means services found after the snapshot still
        /// reach the list through ServiceChanged. Each AddService call refreshes its device at
        /// once, and periodic passes begin with the first tick 5 seconds later.
        /// </summary>
        public void Start()
        {
            if (!_Started)
            {
                _Started = true;

                _Timer = new DispatcherTimer(DispatcherPriority.Normal, _Dispatcher)
                {
                    Interval = TimeSpan.FromSeconds(5),
                };
                _Timer.Tick += Dt_Tick;
                _Timer.Start();
                ServiceBrowser.Singleton.PeripheralDiscoveryCountIncrement();
                ServiceBrowser.Singleton.ServiceChanged += _Browser_ServiceChanged;
                foreach (var s in ServiceBrowser.Singleton.CurrentServices)
                {
                    AddService(s);
                }
                ServiceBrowser.Singleton.StartWSDiscovery();
            }
        }

        /// <summary>
        /// The timer stays stopped for the whole pass and UpdateDevices restarts it only after
        /// every device has been visited, so passes never overlap and the 5 second gap counts from
        /// the end of a pass. The pass runs on a task so network calls do not block the dispatcher.
        /// </summary>
        private void Dt_Tick(object sender, EventArgs e)
        {
            _Timer?.Stop();

            Task.Factory.StartNew(() => UpdateDevices());
        }

        /// <summary>
        /// Iterates a ToList copy so entries added or removed by service events during the awaits
        /// do not break enumeration; devices are refreshed one after another, not in parallel.
        /// </summary>
        private async Task UpdateDevices()
        {
            foreach (var device in Devices.ToList())
            {
                await UpdateDevice(device);
            }

            // After Stop, _Timer is null and polling does not resume.
            _Timer?.Start();
        }

        /// <summary>
        /// Releases this browser's discovery count, unsubscribes, drops the timer and stops
        /// WS-Discovery; devices already listed stay in the collection.
        /// </summary>
        public void Stop()
        {
            if (_Started)
            {
                ServiceBrowser.Singleton.PeripheralDiscoveryCountDecrement();
                ServiceBrowser.Singleton.ServiceChanged -= _Browser_ServiceChanged;

                if (_Timer != null)
                {
                    _Timer.Stop();
                    _Timer = null;
                }

                ServiceBrowser.Singleton.StopWSDiscovery();
                _Started = false;
            }
        }

        /// <summary>
        /// Events may arrive on any thread, so the change is queued onto the dispatcher that owns
        /// the collection.
        /// </summary>
        private void _Browser_ServiceChanged(object sender, ServiceChangeEventArgs e)
        {
            _Dispatcher.BeginInvoke(new Action(() => { UpdateServices(e); }));

        }

        /// <summary>
        /// Skips devices already being refreshed and virtual cores, whose State comes from their
        /// SSH advertisement in AddService. On an exception State is left as it was, the message
        /// goes to ErrorString, and CommMethod is replaced with a new CommunicationMethod, which
        /// the next pass tests with IsValid before use.
        /// </summary>
        private async Task UpdateDevice(DeviceInfo device)
        {
            if (!device.IsUpdating && device.CoreType != CoreType.Core_VCore)
            {
                try
                {
                    device.IsUpdating = true;

                    // Resolved only while invalid, so a working method is reused across passes
                    // instead of being probed again.
                    if (!device.CommMethod.IsValid)
                    {
                        device.CommMethod = await Discovery.Util.Instance.BestCommunicationMethodAsync(device.Ips, device.HasSecureWebServer);
                    }

                    if (device.CommMethod.IsValid)
                    {
                        // If it's a core, get its IO cards (unless it's an I/O frame)
                        if (device.DeviceType == DeviceType.NamedCore || device.DeviceType == DeviceType.UnnamedCore
                            || device.DeviceType == DeviceType.QIO || device.DeviceType == DeviceType.NVX)
                        {
                            // Cards are fetched once per device, only while Cards is null, and
                            // never for the part numbers listed here.
                            if (device.PartNumber != "Core 110f"
                                && device.PartNumber != "Core 110c"
                                && device.PartNumber != "CMS-5000"
                                && device.PartNumber != "I/O-Core 110f"
                                && device.Cards == null)
                            {
                                device.Cards = await DeviceStatus.GetDeviceCards(device.CommMethod);
                            }
                        }

                        // Get the device's status
                        if (device.PartNumber == "CMS-5000")
                        {
                            // For this part, as for cameras and LCQLN-based devices, a non-empty
                            // StatusPretty is treated as an error shown with NoContentMessage,
                            // while an empty one means Ok.
                            device.Status = await DeviceStatus.GetCMS5kStatus(device.CommMethod);
                            if (!string.IsNullOrEmpty(device.Status.StatusPretty))
                            {
                                device.State = State.Error;
                                device.ErrorString = device.NoContentMessage;
                            }
                            else
                            {
                                device.State = State.Ok;
                                device.ErrorString = null;
                            }
                        }
                        else if (device.IsLcqlnBased)
                        {
                            // Built from DiscoveryIdMode alone, with no request over CommMethod,
                            // so it is not awaited.
                            device.Status = DeviceStatus.GetLCQLNStatus(device.DiscoveryIdMode);
                            if (!string.IsNullOrEmpty(device.Status.StatusPretty))
                            {
                                device.State = State.Error;
                                device.ErrorString = device.NoContentMessage;
                            }
                            else
                            {
                                device.State = State.Ok;
                                device.ErrorString = null;
                            }
                        }
                        else if (device.DeviceType != DeviceType.Camera)
                        {
                            // These devices are marked Ok whenever the status call returns without
                            // throwing.
                            device.Status = await DeviceStatus.GetDeviceStatus(device.CommMethod);
                            device.State = State.Ok;
                            device.ErrorString = null;
                        }
                        else
                        {
                            device.Status = await DeviceStatus.GetCameraStatus(device.CommMethod);
                            if (!string.IsNullOrEmpty(device.Status.StatusPretty))
                            {
                                device.State = State.Error;
                                device.ErrorString = device.NoContentMessage;
                            }
                            else
                            {
                                device.State = State.Ok;
                                device.ErrorString = null;
                            }
                        }
                    }
                    else
                    {
                        // No valid communication method was obtained, so the device is flagged
                        // without any status request.
                        device.State = State.Error;
                        device.ErrorString = device.NoContentMessage;
                    }
                }
                catch (Exception ex)
                {
                    device.CommMethod = new CommunicationMethod();
                    device.ErrorString = ex.Message;
                }
                finally
                {
                    // Cleared on every exit path so the next pass can refresh the device again.
                    device.IsUpdating = false;
                }
            }
        }

        /// <summary>
        /// Builds a DeviceInfo from the advertisement and its text records, then either appends it
        /// or, when an equal entry is already listed, copies the changed fields onto that entry.
        /// Name, SiteId and RemoteCoreId of an existing entry keep their first-seen values.
        /// </summary>
        private void AddService(Service service)
        {
            DeviceInfo newDevice = new DeviceInfo
            {
                Id = service.Name,
                Name = service.HostName,
                Ips = service.Ips.ToList(),
                DeviceType = DeviceType.NamedCore,
                PartNumber = service.GetTextRecord("part_number"),
                WebConfigurationAddress = service.GetTextRecord("web_cfg_url"),
                PeripheralConfigAddress = service.GetTextRecord("periph_cfg_url"),
                DiscoveryIdMode = service.GetTextRecord("id_mode"),
                SiteId = service.GetTextRecord("site_id"),
                RemoteCoreId = service.GetTextRecord("core_id"),
            };

            if (service.AdType == AdvertisementType.SSHAdvertisement)
            {
                newDevice.CoreType = CoreType.Core_VCore;
                // Only SSH advertisements set server state here: Init maps to Init, Active and
                // Standby to Ok, Idle and Fault to Error; any other value leaves State at its
                // default.
                switch (service.State)
                {
                    case ServerState.Init:
                        newDevice.State = State.Init;
                        break;
                    case ServerState.Active:
                        newDevice.ErrorString = null;
                        newDevice.State = State.Ok;
                        break;
                    case ServerState.Standby:
                        newDevice.ErrorString = null;
                        newDevice.State = State.Ok;
                        break;
                    case ServerState.Idle:
                    case ServerState.Fault:
                        newDevice.State = State.Error;
                        newDevice.ErrorString = newDevice.NoContentMessage;
                        break;
                    default:
                        break;
                }
            }


            // The type reported by the service replaces the NamedCore set in the initializer
            // before the equality check below.
            newDevice.DeviceType = service.DeviceType;

            // Try to add the device or update the IP addresses if it already exists.
            try
            {
                if (!_Devices.Contains(newDevice))
                {
                    try
                    {
                        // If adding fails, the add is queued at Background priority on the current
                        // thread's dispatcher, and a failure there is ignored.
                        _Devices.Add(newDevice);
                    }
                    catch (Exception exception)
                    {
                        try
                        {
                            Dispatcher.CurrentDispatcher.BeginInvoke(
                                (Action)(() => _Devices.Add(newDevice)),
                                DispatcherPriority.Background);
                        }
                        catch (Exception ex)
                        {
                            /* suppress */
                        }
                    }
                }
                else
                {
                    // Updates go onto the entry already in the list rather than replacing it in
                    // the collection.
                    DeviceInfo deviceInfo = _Devices.Where(d => d.Equals(newDevice)).FirstOrDefault();
                    if (deviceInfo != null)
                    {
                        deviceInfo.Ips = newDevice.Ips.ToList();
                        deviceInfo.DeviceType = newDevice.DeviceType;
                        deviceInfo.PartNumber = newDevice.PartNumber;
                        deviceInfo.DiscoveryIdMode = newDevice.DiscoveryIdMode;
                        deviceInfo.WebConfigurationAddress = newDevice.WebConfigurationAddress;
                        deviceInfo.PeripheralConfigAddress = newDevice.PeripheralConfigAddress;
                        // For virtual cores the advertised state is copied, but skipped while a
                        // refresh holds IsUpdating; the flag is set around the copy the same way
                        // UpdateDevice uses it.
                        if (newDevice.CoreType == CoreType.Core_VCore && deviceInfo != null && !deviceInfo.IsUpdating)
                        {
                            deviceInfo.IsUpdating = true;
                            deviceInfo.State = newDevice.State;
                            deviceInfo.ErrorString = newDevice.ErrorString;
                            deviceInfo.IsUpdating = false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are written to the console, and the refresh below still runs.
                Console.WriteLine("Error in Network Browser: " + ex.Message);
            }

            UpdateDevice(newDevice);
        }

        /// <summary>
        /// Only Added and Removed are handled; other change kinds are ignored. Removal builds a
        /// stub holding just Id and, for SSH advertisements, the VCore core type, and relies on
        /// DeviceInfo equality to match the listed entry.
        /// </summary>
        private void UpdateServices(ServiceChangeEventArgs e)
        {

            if (e.Change == ServiceChangeEventArgs.Changes.Added)
            {
                AddService(e.Service);
            }
            else if (e.Change == ServiceChangeEventArgs.Changes.Removed)
            {
                DeviceInfo compareDevice = new DeviceInfo
                {
                    Id = e.Service.Name,
                };
                if (e.Service.AdType == AdvertisementType.SSHAdvertisement)
                {
                    compareDevice.CoreType = CoreType.Core_VCore;
                }

                if (_Devices.Contains(compareDevice))
                {
                    try
                    {
                        // Same fallback as adding: on failure, removal is queued on the current
                        // thread's dispatcher and its errors are ignored.
                        this._Devices.Remove(compareDevice);
                    }
                    catch (Exception exception)
                    {
                        try
                        {
                            Dispatcher.CurrentDispatcher.BeginInvoke(
                                (Action)(() => _Devices.Remove(compareDevice)),
                                DispatcherPriority.Background);
                        }
                        catch (Exception ex)
                        {
                            /* suppress */
                        }
                    }
                }
            }
        }
    }
}
