/*
 * Tests NuGetPackageManager against a folder feed under a random temporary directory, which
 * Dispose deletes. AddToFeed builds .nupkg files with NuGet's PackageBuilder and stores
 * CustomValues as JSON in the release notes. InstallWithNuGet installs with NuGet's own
 * PackageManager, so the manager under test has to find packages it did not install itself.
 * Started points the manager at the feed and install path and calls Start, which the other calls
 * come after.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using JalsaVex;
using NuGet;
using TALDEZA.Common.Properties;
using Xunit;

namespace Security.Tests
{
    public class PackageManagerTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so each test gets its own feed and install
        /// folder.
        /// </summary>
        private readonly string _root = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        private string Feed => Path.Combine(_root, "feed");
        private string InstallPath => Path.Combine(_root, "installed");

        public PackageManagerTests()
        {
            Directory.CreateDirectory(Feed);
        }

        public void Dispose()
        {
            // The recursive delete removes the feed, the install folder and the content files
            // together.
            Directory.Delete(_root, true);
        }

        private void AddToFeed(string id, string version, string devName = "Dev")
        {
            // The content file name includes the version, so Alpha 1.0.0 and 2.0.0 each get their
            // own source file, for example Alpha1.0.0.txt.
            var content = Path.Combine(_root, id + version + ".txt");
            File.WriteAllText(content, id);
            var builder = new PackageBuilder
            {
                Id = id,
                Version = new SemanticVersion(version),
                Description = "Package " + id,
                ReleaseNotes = Newtonsoft.Json.JsonConvert.SerializeObject(new CustomValues { DevName = devName }),
            };
            // NuGet will not save a package without at least one author.
            builder.Authors.Add("Author");
            builder.PopulateFiles("", new[] { new ManifestFile { Source = content, Target = "content/" + id + ".txt" } });
            using (var stream = File.Create(Path.Combine(Feed, id + "." + version + ".nupkg")))
                builder.Save(stream);
        }

        private NuGetPackageManager Started(string repository = null)
        {
            // With no repository given, the manager reads the local folder feed.
            var manager = new NuGetPackageManager { RepositoryUrl = repository ?? Feed, InstallPath = InstallPath };
            manager.Start();
            return manager;
        }

        private void InstallWithNuGet(string id, string version)
        {
            new PackageManager(PackageRepositoryFactory.Default.CreateRepository(Feed), InstallPath)
                .InstallPackage(id, new SemanticVersion(version));
        }

        [Fact]
        public async Task OnlinePackagesAreListedWholeAndPaged()
        {
            AddToFeed("Alpha", "1.0.0");
            AddToFeed("Beta", "1.0.0");
            AddToFeed("Gamma", "1.0.0");
            var manager = Started();

            // Sorted because the order the feed lists packages in is not asserted.
            var all = (await manager.GetOnlinePackages()).Select(p => p.Id).OrderBy(x => x).ToList();
            Assert.Equal(new[] { "Alpha", "Beta", "Gamma" }, all);
            // With arguments 1 and 1, the call must return exactly one of the three packages.
            var page = (await manager.GetOnlinePackages(1, 1)).ToList();
            Assert.Single(page);
            Assert.Contains(page[0].Id, all);
        }

        [Fact]
        public async Task OnlinePackageCarriesItsVersionsAndCustomValues()
        {
            AddToFeed("Alpha", "1.0.0", "Ada");
            AddToFeed("Alpha", "2.0.0", "Ada");
            var manager = Started();

            var package = await manager.GetOnlinePackage("Alpha");

            Assert.Equal("Alpha", package.Id);
            Assert.Equal("Ada", package.CustomValue.DevName);
            // Versions come back as four-part System.Version values, so 1.0.0 is expected as
            // 1.0.0.0.
            Assert.Equal(new[] { new Version(1, 0, 0, 0), new Version(2, 0, 0, 0) }, package.Versions.OrderBy(v => v));
        }

        [Fact]
        public async Task UnknownIdGivesNullAndTheNoResultsMessage()
        {
            AddToFeed("Alpha", "1.0.0");
            var manager = Started();
            // Cleared first, so the assertion proves this lookup set the message.
            manager.MyGetMessage = "";

            Assert.Null(await manager.GetOnlinePackage("Missing"));
            Assert.Equal(Resources.ASSET_MANAGER_NO_PACKAGE_RESULTS, manager.MyGetMessage);
        }

        [Fact]
        public async Task UnreachableFeedGivesTheUnavailableMessage()
        {
            // A free port with nothing listening. Listing must then give an empty result and set
            // the unavailable message rather than throw.
            var manager = Started("http://127.0.0.1:" + Ports.Free() + "/nuget/");

            Assert.Empty(await manager.GetOnlinePackages());
            Assert.Equal(Resources.ASSET_MANAGER_MYGET_UNAVAILABLE_MESSAGE, manager.MyGetMessage);
        }

        [Fact]
        public async Task InstalledPackageIsFoundOutdatedAndUpdated()
        {
            AddToFeed("Alpha", "1.0.0");
            AddToFeed("Alpha", "2.0.0");
            // 1.0.0 is installed while 2.0.0 is in the feed, so an update must be found. After
            // UpdatePackage, 2.0.0 is installed and has no further update.
            InstallWithNuGet("Alpha", "1.0.0");
            var manager = Started();

            var installed = (await manager.GetInstalledPackages()).Single();
            Assert.Equal(new Version(1, 0, 0, 0), installed.Version);
            var update = (await manager.GetUpdatePackages()).Single();
            Assert.Equal(new Version(2, 0, 0, 0), update.Version);
            Assert.True(update.HasUpdate);

            await manager.UpdatePackage("Alpha");

            installed = (await manager.GetInstalledPackages()).Single();
            Assert.Equal(new Version(2, 0, 0, 0), installed.Version);
            Assert.False(installed.HasUpdate);
        }

        [Fact]
        public void PackageAtTheLatestThreePartVersionHasNoUpdate()
        {
            var manager = new PackageManager(PackageRepositoryFactory.Default.CreateRepository(Feed), InstallPath);
            var versions = new System.Collections.Generic.List<Version> { new Version(1, 0, 0, 0), new Version(1, 0, 10, 0) };

            // The current version is given as the three-part string 1.0.10 and must count as equal
            // to the latest, 1.0.10.0. A two-digit part makes it larger than 1.0.0.0.
            Assert.False(new Package(manager, "Alpha", "1.0.10", versions).HasUpdate);
        }

        [Fact]
        public async Task UninstallRemovesTheInstalledPackage()
        {
            AddToFeed("Alpha", "1.0.0");
            InstallWithNuGet("Alpha", "1.0.0");
            var manager = Started();

            await manager.UninstallPackage((await manager.GetInstalledPackages()).Single());

            Assert.Empty(await manager.GetInstalledPackages());
        }

        [Fact]
        public async Task PublishPushesIntoTheFeedAndReportsIt()
        {
            var file = Path.Combine(_root, "Plugin.qplug");
            File.WriteAllText(file, "-- plugin");
            var manager = Started();
            var package = new Package
            {
                Id = "Published", Title = "Published", Description = "A published package", Author = "Author",
                PublishVersion = new Version(1, 2, 0), Summary = "Summary", Tags = "TALDEZA_PLUGIN",
            };

            // The key "TEST" must make publishing return false, while any other key pushes into
            // the feed. The second item of each tuple is null in the first call and "plugins" in
            // the second.
            Assert.False(manager.PublishPackage(package, "TEST", new[] { Tuple.Create(file, (string)null) }));
            Assert.True(manager.PublishPackage(package, "any-key", new[] { Tuple.Create(file, "plugins") }));
            // PublishVersion 1.2.0 is read back from the feed as 1.2.0.0.
            Assert.Equal(new Version(1, 2, 0, 0), (await manager.GetOnlinePackage("Published")).Version);
        }

        /// <summary>
        /// Each row sets the last check that many days back. Never is never due, even after 40
        /// days, and EveryStart is due at once. Daily, weekly and monthly each pair an age inside
        /// the period with one past it (0/2, 6/8, 20/32), without testing the exact boundary.
        /// </summary>
        [Theory]
        [InlineData(CheckIntervals.Never, 40, false)]
        [InlineData(CheckIntervals.EveryStart, 0, true)]
        [InlineData(CheckIntervals.Daily, 0, false)]
        [InlineData(CheckIntervals.Daily, 2, true)]
        [InlineData(CheckIntervals.Weekly, 6, false)]
        [InlineData(CheckIntervals.Weekly, 8, true)]
        [InlineData(CheckIntervals.Monthly, 20, false)]
        [InlineData(CheckIntervals.Monthly, 32, true)]
        public void IntervalCheckIsDueAfterItsPeriod(CheckIntervals interval, int daysSinceLastCheck, bool due)
        {
            var manager = new NuGetPackageManager
            {
                CheckInterval = interval,
                LastCheckTime = DateTime.Now.AddDays(-daysSinceLastCheck),
            };

            Assert.Equal(due, manager.DoIntervalCheck());
        }

        [Fact]
        public void StartWithoutInstallPathThrows()
        {
            var manager = new NuGetPackageManager { RepositoryUrl = Feed };

            // Without an InstallPath, Start must refuse with ArgumentException.
            Assert.Throws<ArgumentException>(() => manager.Start());
        }
    }
}
