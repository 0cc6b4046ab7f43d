/*
 * Tests the device configurator against a local DeviceServer on a free port. The tests cover
 * reading settings and operation mode, sending changes and reading them back, toggling
 * identification, retrying with a password, the network browser listing a service announced
 * through the ServiceBrowser singleton, and Util choosing how to reach an address. Each server is
 * disposed by its using block. The browser test withdraws its service in finally, so the shared
 * singleton keeps no leftover service.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Threading;
using DeviceStandIn;
using TALDEZA.Common.Enums;
using TALDEZA.LanviNix.DeviceConfigurator;
using TALDEZA.LanviNix.Discovery;
using TALDEZA.LanviNix.Discovery.Core;
using Xunit;

namespace Security.Tests
{
    public class DeviceConfiguratorTests
    {
        /// <summary>
        /// The device's only address is the server's, so every call the configurator makes goes to
        /// this test's server.
        /// </summary>
        private static DeviceInfo Device(DeviceServer server)
        {
            return new DeviceInfo { Id = "core-1", Name = "core-1", Ips = new List<string> { server.Address }, PartNumber = "Core Nano" };
        }

        /// <summary>
        /// Checks the condition before each 50 ms wait, so a condition that already holds returns
        /// at once. After 30 seconds the test fails through Assert.
        /// </summary>
        private static async Task WaitUntil(Func<bool> done)
        {
            var clock = Stopwatch.StartNew();
            while (!done())
            {
                Assert.True(clock.Elapsed < TimeSpan.FromSeconds(30), "timed out");
                await Task.Delay(50);
            }
        }

        [Fact]
        public async Task SettingsAndOperationModeAreReadSentAndReadBack()
        {
            using (var server = new DeviceServer(Ports.Free()))
            {
                var original = server.NetworkSettings;
                var device = Device(server);

                await device.Get();
                Assert.Null(device.ErrorMessage);
                Assert.Equal("stand-in-0001", device.HardwareId);
                Assert.Equal("normal", device.OperationMode.Value);
                device.NetworkConfig.Settings.Single(x => x.Name == "lan_a/ip").Value = "10.0.0.6";
                device.OperationMode = device.AllOperationModes.Single(x => x.Value == "peripheral");
                await device.Send();

                Assert.Equal(original.Replace("10.0.0.5", "10.0.0.6"), server.NetworkSettings);
                Assert.Equal("peripheral", server.OperationMode);
                // Reading back after Send checks that both changes round-trip and that the
                // operation mode is no longer marked dirty.
                await device.Get();
                Assert.Equal("10.0.0.6", device.NetworkConfig.Settings.Single(x => x.Name == "lan_a/ip").Value);
                Assert.Equal("peripheral", device.OperationMode.Value);
                Assert.False(device.IsOperationModeDirty);
            }
        }

        [Fact]
        public async Task ToggleIdReachesBothEndpoints()
        {
            using (var server = new DeviceServer(Ports.Free()))
            {
                var device = Device(server);
                // CommMethod and Status are set by hand, since this test never calls Get.
                device.CommMethod = new CommunicationMethod(server.Address, false);
                device.Status = new DeviceStatus();

                await device.ToggleId();
                Assert.True(server.IsIdentifying);
                Assert.True(device.Status.IsId);

                // The second toggle runs with WebConfigurationAddress set. It must turn
                // identification off again on both the server and the device's status.
                device.WebConfigurationAddress = "/";
                await device.ToggleId();
                Assert.False(server.IsIdentifying);
                Assert.False(device.Status.IsId);
            }
        }

        [Fact]
        public async Task WrongPasswordAsksForTheRightOne()
        {
            using (var server = new DeviceServer(Ports.Free(), "secret"))
            {
                var device = Device(server);
                device.Password = "wrong";

                // A wrong password must leave the device asking for one. The retry with the
                // server's password must clear that and read the mode.
                await device.Get();
                Assert.True(device.IsPasswordRequired);

                device.Password = "secret";
                await device.Get();
                Assert.False(device.IsPasswordRequired);
                Assert.Equal("normal", device.OperationMode.Value);
            }
        }

        [Fact]
        public async Task BrowserListsAnAnnouncedDeviceAndPollsItsStatus()
        {
            using (var server = new DeviceServer(Ports.Free()))
            {
                // Set before announcing, so the status the browser polls must already report
                // identification.
                server.IsIdentifying = true;
                var service = new Service { Name = "core-9", HostName = "core-9", Ips = { server.Address }, DeviceType = DeviceType.NamedCore };
                service.TextRecords["part_number"] = "Core 510i";
                // Announced before the browser exists, so Start has to pick up services that are
                // already current. Assert.Single expects the device right after Start, before its
                // polling finishes.
                ServiceBrowser.Singleton.Announce(service);
                var browser = new NetworkBrowser(Dispatcher.CurrentDispatcher);
                try
                {
                    browser.Start();

                    var device = Assert.Single(browser.Devices);
                    await WaitUntil(() => device.State == State.Ok);
                    Assert.Equal("core-9", device.Name);
                    Assert.Equal(new[] { "Slot 1", "Slot 2" }, device.Cards.Select(x => x.Name));
                    Assert.True(device.Status.IsId);
                }
                finally
                {
                    browser.Stop();
                    ServiceBrowser.Singleton.Withdraw(service);
                }
            }
        }

        [Fact]
        public async Task BestCommunicationMethodIsTheFirstAddressThatAnswers()
        {
            using (var server = new DeviceServer(Ports.Free()))
            {
                // A free port with nothing listening, so this address never answers.
                var closed = "127.0.0.1:" + Ports.Free();

                var method = await Util.Instance.BestCommunicationMethodAsync(new List<string> { closed, server.Address }, true);
                Assert.Equal(server.Address, method.IP);
                // Secure was asked for, but the expected scheme is http: the HTTPS attempt on the
                // server's address must fail, and Util then falls back to HTTP on that same
                // address.
                Assert.Equal("http", method.MakeUri("x").Scheme);

                // With only the closed address, no attempt answers and the result carries no
                // address.
                Assert.False((await Util.Instance.BestCommunicationMethodAsync(new List<string> { closed }, true)).IsValid);
            }
        }
    }
}
