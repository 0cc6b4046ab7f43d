/*
 * Wraps a NuGet package manager and a remote repository so the rest of the program works with its
 * own Package objects. Setting RepositoryUrl builds the remote repository, Start builds the
 * PackageManager over that repository and InstallPath, and the local queries and the install,
 * update and uninstall calls then go through that manager. ConvertNugetToLanviNixPackage turns
 * each NuGet IPackage into a Package and marks it installed from the local repository; the online
 * queries add version lists and, for packages with tabs, image paths. Long NuGet calls run on the
 * thread pool, and failures are mostly logged and reported through MyGetMessage or a dialog
 * instead of thrown. PublishPackage builds a .nupkg in a temporary folder and pushes it to
 * RepositoryUrl.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using NuGet;
using TALDEZA.Common.Properties;
using TALDEZA.LanviNix.windows.Dialogs;
using MessageBox = TALDEZA.LanviNix.windows.Dialogs.MessageBox;
using Path = System.IO.Path;

namespace JalsaVex
{
    /// <summary>
    /// Event data holding the set of packages that need an update; Updates keeps the sequence
    /// passed in.
    /// </summary>
    public class PackagesNeedUpdateEventArgs : EventArgs
    {
        public IEnumerable<Package> Updates { get; set; }

        public PackagesNeedUpdateEventArgs(IEnumerable<Package> updates)
        {
            Updates = updates;
        }
    }

    /// <summary>
    /// Event data for CheckTimeChanged, carrying the new last-check time.
    /// </summary>
    public class CheckTimeEventArgs : EventArgs
    {
        public CheckTimeEventArgs(DateTime time)
        {
            CheckTime = time;
        }

        public DateTime CheckTime { get; set; }
    }

    /// <summary>
    /// Event data for the install and uninstall events: the converted Package and the install path
    /// NuGet reports for the operation.
    /// </summary>
    public class PackageActionEventArgs : EventArgs
    {
        public PackageActionEventArgs(Package p, string installPath)
        {
            Package = p;
            InstallPath = installPath;
        }

        public Package Package { get; set; }
        public string InstallPath { get; set; }
    }

    /// <summary>
    /// Start must run after RepositoryUrl and InstallPath are set and before any method that reads
    /// _packageManager, which includes every conversion through ConvertNugetToLanviNixPackage.
    /// </summary>
    public class NuGetPackageManager : IPackageManager
    {
        #region Events

        /// <summary>
        /// Raised from the wrapped PackageManager's matching events, each with the NuGet package
        /// converted through ConvertNugetToLanviNixPackage.
        /// </summary>
        public event EventHandler<PackageActionEventArgs> PackageInstalled;
        public event EventHandler<PackageActionEventArgs> PackageInstalling;
        public event EventHandler<PackageActionEventArgs> PackageUninstalled;
        public event EventHandler<PackageActionEventArgs> PackageUninstalling;
        public event EventHandler<PackagesNeedUpdateEventArgs> PackagesNeedUpdate;
        public event EventHandler<CheckTimeEventArgs> CheckTimeChanged;

        #endregion //Events

        #region Fields / Properties

        /// <summary>
        /// Backing field for LastCheckTime; DoIntervalCheck reads it directly.
        /// </summary>
        private DateTime _lastCheck;

        /// <summary>
        /// Read by DoIntervalCheck; the constructor sets it to EveryStart.
        /// </summary>
        public CheckIntervals CheckInterval { get; set; }
        /// <summary>
        /// Folder of the local NuGet repository; Start throws when it is empty, InstallPackage
        /// creates it if missing and UpdatePackage throws if it is missing.
        /// </summary>
        public string InstallPath { get; set; }


        public DateTime LastCheckTime
        {
            get { return _lastCheck; }
            set
            {
                // Equal values are ignored, so CheckTimeChanged fires only on a real change; the
                // constructor writes _lastCheck directly and raises nothing.
                if (_lastCheck != value)
                {
                    _lastCheck = value;
                    if (CheckTimeChanged != null)
                        CheckTimeChanged(this, new CheckTimeEventArgs(_lastCheck));
                }
            }
        }

        /// <summary>
        /// Status text for the last online call: reset to the no-results resource after each
        /// successful fetch or update and switched to the unavailable resource when one throws.
        /// </summary>
        private string _myGetMessage = Resources.ASSET_MANAGER_NO_PACKAGE_RESULTS;

        public string MyGetMessage
        {
            get { return _myGetMessage; }
            set
            {
                if (_myGetMessage != value)
                {
                    _myGetMessage = value;
                }
            }
        }

        private string _repositoryUrl = "";

        public string RepositoryUrl
        {
            get { return _repositoryUrl; }
            set
            {
                if (_repositoryUrl != value)
                {
                    _repositoryUrl = value;
                    // A new remote repository is built only when the URL changes; an already
                    // started PackageManager keeps the old repository until Start is called again.
                    _repository = PackageRepositoryFactory.Default.CreateRepository(RepositoryUrl);
                }
            }
        }

        private IPackageRepository _repository;
        /// <summary>
        /// Null until Start runs; the local-repository queries and the install, update and
        /// uninstall calls all go through it.
        /// </summary>
        private PackageManager _packageManager;

        public static readonly string TALDEZA_SAMPLE_DESIGN_TAG = "TALDEZA_SAMPLE_DESIGN";
        public static readonly string TALDEZA_CSS_TAG = "TALDEZA_CSS";
        public static readonly string TALDEZA_USER_COMPONENT_TAG = "TALDEZA_USER_COMPONENT";
        public static readonly string TALDEZA_PLUGIN_TAG = "TALDEZA_PLUGIN";
        public static readonly string TALDEZA_LUA_MODULE_TAG = "TALDEZA_LUA_MODULE";
        public static readonly string TALDEZA_LANVINIX_TOOLS_TAG = "TALDEZA_LANVINIX_TOOLS";
        public static readonly string TALDEZA_HTML_RENDER_TAG = "TALDEZA_HTML_RENDER";

        #endregion // Fields / Properties

        #region Methods

        private void RaisePackagesNeedUpdate()
        {
            if (PackagesNeedUpdate != null)
                PackagesNeedUpdate(this, null);
        }

        /// <summary>
        /// Rebuilds the NuGet PackageManager over the current _repository and InstallPath and wires
        /// its four events to the forwarding handlers.
        /// </summary>
        public void Start()
        {
            // Checked before detaching, so a failed restart leaves the previous manager in place
            // with its event handlers.
            if (string.IsNullOrEmpty(InstallPath))
                throw new ArgumentException("InstallPath cannot be null or empty", "InstallPath");

            // Handlers are detached from the old manager so that, once replaced, it no longer
            // raises this object's events.
            if (_packageManager != null)
            {
                _packageManager.PackageInstalling -= _packageManager_PackageInstalling;
                _packageManager.PackageInstalled -= _packageManager_PackageInstalled;
                _packageManager.PackageUninstalling -= _packageManager_PackageUninstalling;
                _packageManager.PackageUninstalled -= _packageManager_PackageUninstalled;
            }

            // _repository is whatever the RepositoryUrl setter last built, so the URL has to be
            // set before Start.
            _packageManager = new PackageManager(_repository, InstallPath);
            _packageManager.PackageInstalling += _packageManager_PackageInstalling;
            _packageManager.PackageInstalled += _packageManager_PackageInstalled;
            _packageManager.PackageUninstalling += _packageManager_PackageUninstalling;
            _packageManager.PackageUninstalled += _packageManager_PackageUninstalled;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public NuGetPackageManager()
        {
            // Thirty days back makes DoIntervalCheck return true on the first call for Daily and
            // Weekly.
            _lastCheck = DateTime.Now.AddDays(-30);
            CheckInterval = CheckIntervals.EveryStart;
        }

        /// <summary>
        /// PackageUninstalled Event handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _packageManager_PackageUninstalled(object sender, PackageOperationEventArgs e)
        {
            // Conversion reads the local repository, so IsInstalled on the forwarded Package
            // reflects that repository at the moment the event fires; the same holds for the other
            // three handlers.
            if (PackageUninstalled != null)
                PackageUninstalled(this, new PackageActionEventArgs(ConvertNugetToLanviNixPackage(e.Package), e.InstallPath));
        }

        /// <summary>
        /// PackageUninstalling Event handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _packageManager_PackageUninstalling(object sender, PackageOperationEventArgs e)
        {
            if (PackageUninstalling != null)
                PackageUninstalling(this, new PackageActionEventArgs(ConvertNugetToLanviNixPackage(e.Package), e.InstallPath));
        }

        /// <summary>
        /// PackageInstalling
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _packageManager_PackageInstalling(object sender, PackageOperationEventArgs e)
        {
            if (PackageInstalling != null)
                PackageInstalling(this, new PackageActionEventArgs(ConvertNugetToLanviNixPackage(e.Package), e.InstallPath));
        }

        /// <summary>
        /// PackageInstalled
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _packageManager_PackageInstalled(object sender, PackageOperationEventArgs e)
        {
            if (PackageInstalled != null)
                PackageInstalled(this, new PackageActionEventArgs(ConvertNugetToLanviNixPackage(e.Package), e.InstallPath));
        }


        public static string GetDefaultPluginPath()
        {
            // Combines the user's Personal special folder with a fixed relative path; nothing is
            // created on disk.
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), @"TALDEZA\Q-Sys Designer\Assets");
        }

        /// <summary>
        /// Convert a NuGet package to LanviNix package
        /// </summary>
        /// <param name="nugetPackage"></param>
        /// <returns></returns>
        private Package ConvertNugetToLanviNixPackage(IPackage nugetPackage)
        {
            Package p = new Package();
            // Custom values are restored from ReleaseNotes first, the counterpart of
            // SerializeCustomValues in PublishPackage; the fields assigned below overwrite
            // anything it set for the same properties.
            p.DeserializeCustomValues(nugetPackage.ReleaseNotes);
            p.Id = nugetPackage.Id;
            if (nugetPackage.Authors != null)
                p.Author = String.Join(", ", nugetPackage.Authors);
            p.Copyright = nugetPackage.Copyright != null ? nugetPackage.Copyright : DateTime.Now.Year.ToString();
            if (nugetPackage.Published.HasValue)
            { p.PublishDate = nugetPackage.Published; }
            p.Description = nugetPackage.Description != null ? nugetPackage.Description : "No Description";
            p.ProjectUrl = nugetPackage.ProjectUrl != null ? nugetPackage.ProjectUrl.ToString() : "https://www.vendor.example";
            p.Summary = nugetPackage.Summary != null ? nugetPackage.Summary : "No Summary";
            p.Tags = nugetPackage.Tags != null ? nugetPackage.Tags : "";
            p.Title = nugetPackage.Title != null ? nugetPackage.Title : "No Title";
            p.Version = nugetPackage.Version.Version != null ? nugetPackage.Version.Version : System.Version.Parse("0.0.0.0");
            p.Downloads = nugetPackage.DownloadCount >= 0 ? nugetPackage.DownloadCount : 0;
            if (nugetPackage.IconUrl != null)
            {
                p.IconUrl = nugetPackage.IconUrl.ToString();
            }
            else
            { p.IconUrl = ""; }

            // Left empty here; the online and update queries fill it with the versions they
            // fetched for the same Id.
            p.Versions = new List<Version>();
            IPackage inst;
            // Installed means this exact Id and version is in the local repository; another
            // installed version of the same Id does not count.
            if (_packageManager.LocalRepository.TryFindPackage(nugetPackage.Id, nugetPackage.Version,
                                                               out inst))
            {
                p.IsInstalled = true;
            }
            // The latest version has an update to offer only when it is not the version installed.
            if (nugetPackage.IsLatestVersion && !p.IsInstalled)
            {
                p.HasUpdate = true;
            }
            return p;
        }

        /// <summary>
        /// Collects content paths of .png or .jpg files under pluginimages or productimages, with
        /// backslashes turned into slashes, so content\pluginimages\a.png becomes
        /// content/pluginimages/a.png. The extension match is case-sensitive, so .PNG is skipped,
        /// and a path containing both folder names lands in both lists.
        /// </summary>
        private void GetPackageImages(IPackage nugetPackage, Package pack)
        {
            try
            {
                IEnumerable<IPackageFile> contentFiles = nugetPackage.GetContentFiles();
                var plugins = new List<string>();
                var products = new List<string>();
                foreach (IPackageFile contentFile in contentFiles)
                {
                    if (contentFile.Path.Contains("pluginimages"))
                    {
                        if (contentFile.Path.EndsWith(".png") || contentFile.Path.EndsWith(".jpg"))
                        {
                            plugins.Add(contentFile.Path.Replace('\\', '/'));
                        }
                    }
                    if (contentFile.Path.Contains("productimages"))
                    {
                        if (contentFile.Path.EndsWith(".png") || contentFile.Path.EndsWith(".jpg"))
                        {
                            products.Add(contentFile.Path.Replace('\\', '/'));
                        }
                    }
                }
                pack.PluginImages = plugins;
                pack.ProductImages = products;
            }
            catch
            {
                // On any failure the package keeps whatever image lists it had; the error is only
                // logged.
                Console.WriteLine("No package images found for {0}", pack.Title);
            }
        }

        /// <summary>
        /// Reads every locally installed package on the thread pool, then converts each one; only
        /// packages flagged with tabs get image lists, and the version lists stay empty.
        /// </summary>
        public async Task<IEnumerable<Package>> GetInstalledPackages()
        {
            var results = new List<Package>();
            var installed = await Task.Run(() => _packageManager.LocalRepository.GetPackages());
            foreach (IPackage nugetPackage in installed)
            {
                var p = ConvertNugetToLanviNixPackage(nugetPackage);
                if (p.CustomValue.HasPackageTabs)
                {
                    GetPackageImages(nugetPackage, p);
                }
                results.Add(p);
            }
            return results;
        }

        /// <summary>
        /// Publish a package with the given content files
        /// </summary>
        /// <param name="package"></param>
        /// <param name="apiKey"></param>
        /// <param name="fileNameContentSourceList"></param>
        /// <returns></returns>
        public bool PublishPackage(Package package, string apiKey, IEnumerable<Tuple<string, string>> fileNameContentSourceList)
        {
            package.SerializeCustomValues();
            // SerializeCustomValues has already run before ReleaseNotes is copied into the
            // manifest; ConvertNugetToLanviNixPackage reads custom values back from a package's
            // ReleaseNotes.
            var packageBuilder = new PackageBuilder();
            var manifestMetadata = new ManifestMetadata
            {
                Id = package.Id,
                Title = package.Title,
                Description = package.Description,
                Version = package.PublishVersion.ToString(),
                Authors = package.Author,
                Summary = package.Summary,
                ReleaseNotes = package.ReleaseNotes,
                Tags = package.Tags,
            };
            // An empty project URL is stored as null instead of an empty string.
            if (!string.IsNullOrEmpty(package.ProjectUrl))
            {
                manifestMetadata.ProjectUrl = package.ProjectUrl;
            }
            else manifestMetadata.ProjectUrl = null;

            if (!string.IsNullOrEmpty(package.IconUrl))
            {
                // Trailing slashes are trimmed, so an icon URL ending in /icon/ ends in /icon.
                manifestMetadata.IconUrl = package.IconUrl.TrimEnd('/');
            }
            else
                manifestMetadata.IconUrl = null;

            //get a random path for exporting .nupkg
            var exportPath = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

            var exportPathContent = Path.Combine(exportPath, "content");

            //get path + filename for .nupkg file
            var fileExportFullPath = Path.Combine(exportPath,
                                               string.Format("{0}{1}.nupkg", package.Id,
                                                             package.Version));

            // Paths over 259 characters are shortened by cutting the Id and keeping the version.
            // With an Id of 20 characters and a full path of 270, pathLength is 259 + 20 - 270 =
            // 9, so the first 9 Id characters are kept and the path becomes exactly 259. If the
            // excess is at least the Id length, PathTooLongException is thrown.
            if (fileExportFullPath.Length > 259)
            {
                var pathLength = 259 + package.Id.Length - fileExportFullPath.Length;
                if (pathLength <= 0)
                    throw new PathTooLongException(string.Format(Resources.ASSET_MANAGER_PATH_TO_LONG, fileExportFullPath));

                fileExportFullPath = Path.Combine(exportPath,
                                              string.Format("{0}{1}.nupkg", package.Id.Substring(0, pathLength),
                                                            package.Version));
            }
            //create the export folders
            if (!Directory.Exists(exportPath))
            {
                Directory.CreateDirectory(exportPath);
            }
            if (!Directory.Exists(exportPathContent))
            {
                Directory.CreateDirectory(exportPathContent);
            }

            // Each tuple is a source file path plus an optional subfolder under content; the file
            // name is lowercased for both the copy and the manifest target, so Logo.PNG with
            // subfolder img is copied to content\img\logo.png.
            var list = new List<ManifestFile>();
            foreach (var fileNameContentSource in fileNameContentSourceList)
            {
                string fullPathContent = string.Empty;
                if (fileNameContentSource.Item2 != null)
                {
                    fullPathContent = Path.Combine(exportPath, "content", fileNameContentSource.Item2);
                }
                else
                {
                    fullPathContent = Path.Combine(exportPath, "content");
                }

                if (!Directory.Exists(fullPathContent))
                {
                    Directory.CreateDirectory(fullPathContent);
                }

                // File.Copy does not overwrite, so two sources with the same lowercased name in
                // the same subfolder throw IOException and end the publish.
                var file = Path.GetFileName(fileNameContentSource.Item1).ToLower();
                //copy files into folder
                File.Copy(fileNameContentSource.Item1, Path.Combine(fullPathContent, file));
                if (fileNameContentSource.Item2 != null)
                {
                    list.Add(new ManifestFile()
                    {
                        Source = fileNameContentSource.Item1,
                        Target = Path.Combine("content/", fileNameContentSource.Item2, file)
                    });
                }
                else
                {
                    list.Add(new ManifestFile()
                    {
                        Source = fileNameContentSource.Item1,
                        Target = Path.Combine("content/", file)
                    });
                }
            }

            // With an empty base path, each ManifestFile Source path is used as given.
            packageBuilder.PopulateFiles("", list);
            packageBuilder.Populate(manifestMetadata);

            //build package and save it
            using (var stream = File.Open(fileExportFullPath, FileMode.OpenOrCreate))
            {
                packageBuilder.Save(stream);
            }
            // The saved .nupkg is read back through a local repository over the export folder so
            // it can be pushed as an IPackage; First throws if no package with that Id is found
            // there.
            var packageUpload = PackageRepositoryFactory.Default.CreateRepository(exportPath).FindPackagesById(package.Id).First();


            var localPackage = new FileInfo(fileExportFullPath);
            var size = localPackage.Length;

            var packageServer = new PackageServer(this.RepositoryUrl, "userAgent");

            // An apiKey of "TEST" skips the push, so the result only reports whether the Id can
            // already be found online.
            if (apiKey != "TEST")
            {
                int packageSendTimeOutMs = 60000;
                // size is the .nupkg length in bytes; the push waits at most 60000 ms.
                packageServer.PushPackage(apiKey, packageUpload, size, packageSendTimeOutMs, false);
            }
            // Waits on the thread pool, so a caller on the UI thread does not deadlock.
            return Task.Run(() => GetOnlinePackage(package.Id)).Result != null;
        }

        /// <summary>
        /// Allow us to quickly modify a package file
        /// </summary>
        /// <param name="packageId"></param>
        /// <param name="path"></param>
        /// <returns></returns>
        public async Task<Package> EditPackage(string packageId, string path)
        {
            Package p = null;
            try
            {
                // A separate manager over path is used, so this object's InstallPath,
                // _packageManager and event subscribers are untouched; it installs the latest
                // version of packageId there.
                NuGetPackageManager npm = new NuGetPackageManager();
                npm.RepositoryUrl = RepositoryUrl;
                npm.InstallPath = path;
                npm.Start();

                await npm.InstallPackage(packageId);

                var installed = await npm.GetInstalledPackages();
                // Returns the first package found in path, which is packageId only if nothing else
                // is installed there; any exception leaves null.
                p = installed.FirstOrDefault();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return p;
        }

        /// <summary>
        /// Get a page of packages from the online repository
        /// </summary>
        /// <param name="skip"></param>
        /// <param name="take"></param>
        /// <returns></returns>
        public async Task<IEnumerable<Package>> GetOnlinePackages(int skip, int take)
        {
            var results = new List<Package>();
            try
            {
                // Skip and Take page over package versions, not Ids, so with skip 0 and take 100
                // an Id with 3 versions uses 3 of the 100 slots. The version lists built below
                // only include versions on this page.
                var packages = await Task.Run(() => _repository.GetPackages().Skip(skip).Take(take).ToList());

                MyGetMessage = Resources.ASSET_MANAGER_NO_PACKAGE_RESULTS;

                if (packages != null)
                {
                    // Only the latest release version of each Id becomes a result; older versions
                    // only feed its Versions list.
                    var latest = packages.Where(x => x.IsLatestVersion).ToList();
                    if (latest != null)
                    {
                        foreach (var nugetPackage in latest)
                        {
                            // A package that fails conversion is logged and skipped, and the rest
                            // of the page is still returned.
                            try
                            {
                                if (nugetPackage.IsReleaseVersion())
                                {
                                    var versions =
                                    packages.Where(
                                        x => x.Id == nugetPackage.Id && x.Version != null).Select(y => y.Version);

                                    var p = ConvertNugetToLanviNixPackage(nugetPackage);
                                    if (p.CustomValue.HasPackageTabs)
                                    {
                                        await Task.Run(() => GetPackageImages(nugetPackage, p));
                                    }
                                    if (versions != null)
                                    {
                                        foreach (var version in versions.ToList())
                                        {
                                            p.Versions.Add(version.Version);
                                        }
                                    }
                                    results.Add(p);
                                }
                            }
                            catch (Exception ex)
                            {
                                if (nugetPackage != null && nugetPackage.Title != null)
                                    Console.WriteLine("BAD PACKAGE! " + nugetPackage.Title + "\r\n" + ex.Message);
                                else Console.WriteLine(ex.ToString());
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // A failed fetch sets the unavailable message and returns whatever was collected,
                // which is empty when the fetch itself threw.
                MyGetMessage = Resources.ASSET_MANAGER_MYGET_UNAVAILABLE_MESSAGE;
                Console.WriteLine(ex.ToString());
            }
            return results;
        }

        /// <summary>
        /// Same conversion as the paged query but for one Id; returns the first latest release
        /// version found, or null when there is none or the fetch fails.
        /// </summary>
        public async Task<Package> GetOnlinePackage(string packageId)
        {
            Package p = null;
            try
            {
                var packages = await Task.Run(() => _repository.FindPackagesById(packageId).ToList());

                MyGetMessage = Resources.ASSET_MANAGER_NO_PACKAGE_RESULTS;

                if (packages != null)
                {
                    var latest = packages.Where(x => x.IsLatestVersion).ToList();
                    if (latest != null)
                    {
                        foreach (var nugetPackage in latest)
                        {
                            if (nugetPackage.IsReleaseVersion())
                            {
                                var versions =
                                packages.Where(
                                    x => x.Id == nugetPackage.Id && x.Version != null).Select(y => y.Version);

                                p = ConvertNugetToLanviNixPackage(nugetPackage);
                                if (p.CustomValue.HasPackageTabs)
                                {
                                    await Task.Run(() => GetPackageImages(nugetPackage, p));
                                }
                                if (versions != null)
                                {
                                    foreach (var version in versions.ToList())
                                    {
                                        p.Versions.Add(version.Version);
                                    }
                                }
                                break; //only need first one
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MyGetMessage = Resources.ASSET_MANAGER_MYGET_UNAVAILABLE_MESSAGE;
                Console.WriteLine(ex.ToString());
            }
            return p;
        }

        public async Task<IEnumerable<Package>> GetOnlinePackages()
        {
            // Fetches up to 100000 package versions in a single page.
            return await GetOnlinePackages(0, 100000);
        }

        /// <summary>
        /// Get a list of packages that have an update
        /// </summary>
        /// <returns></returns>
        public async Task<IEnumerable<Package>> GetUpdatePackages()
        {
            var results = new List<Package>();
            try
            {
                // If Start has not run, this call throws and the catch sets the unavailable
                // message.
                IEnumerable<Package> local = await GetInstalledPackages();
                var local_packages = local.ToList();

                // Filled inside the task and reused below for each package's version list.
                var all_packages = new List<IPackage>();
                var packages = await TaskTime.TimeoutAfter(Task.Run(() =>
                {
                    all_packages = _repository.FindPackages(local_packages.Select(x => x.Id).ToList()).ToList();
                    return all_packages.Where(x => x.IsLatestVersion && x.Version.Version != local_packages.Where(old => old.Id == x.Id).First().Version).ToList();
                }), TimeSpan.FromSeconds(5));

                MyGetMessage = Resources.ASSET_MANAGER_NO_PACKAGE_RESULTS;
                if (packages != null)
                {
                    foreach (var nugetPackage in packages)
                    {
                        var p = ConvertNugetToLanviNixPackage(nugetPackage);

                        var versions =
                        all_packages.Where(
                            x => x.Id == nugetPackage.Id && x.Version != null).Select(y => y.Version);

                        if (versions != null)
                        {
                            foreach (var version in versions.ToList())
                            {
                                p.Versions.Add(version.Version);
                            }
                        }

                        results.Add(p);
                    }
                }
            }
            catch (Exception)
            {
                MyGetMessage = Resources.ASSET_MANAGER_MYGET_UNAVAILABLE_MESSAGE;
            }
            return results;
        }

        /// <summary>
        /// Install a package, will grab the latest version
        /// </summary>
        /// <param name="packageId"></param>
        public Task InstallPackage(string packageId)
        {
            // Passes a null version so the latest version is installed; the bool result is not
            // exposed through this overload.
            return InstallPackage(packageId, null);
        }

        /// <summary>
        /// Returns true on success, or false after showing an error dialog; exceptions are not
        /// rethrown.
        /// </summary>
        public async Task<bool> InstallPackage(string packageId, Version version)
        {
            try
            {
                // The install folder is created on demand, unlike UpdatePackage, which throws when
                // it is missing.
                if (!Directory.Exists(InstallPath))
                {
                    Directory.CreateDirectory(InstallPath);
                }
                if (version == null)
                {
                    await Task.Run(() => _packageManager.InstallPackage(packageId));
                }
                else
                {
                    // Installs exactly this version, wrapped in a SemanticVersion.
                    await Task.Run(
                        () => _packageManager.InstallPackage(packageId, new SemanticVersion(version)));
                }
                return true;
            }
            catch (DirectoryNotFoundException d)
            {
                Console.WriteLine(d.Message);
                // Dialogs go through the WPF dispatcher, since the catch may run off the UI thread
                // after the await; Invoke blocks until the dialog closes.
                Application.Current.Dispatcher.Invoke(new Action(() =>
                {
                    new MessageBox
                    {
                        Line1 = string.Format("\"{0}\" {1}", InstallPath, Resources.LOCATION_NOT_FOUND_ERROR),
                        Header = Resources.USER_COMPONENT_UNABLE_TO_FIND_LOCATION,
                        IsError = true
                    }.ShowDialog();
                }));
                return false;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                Application.Current.Dispatcher.Invoke(new Action(() =>
                {
                    new MessageBox
                    {
                        Line1 = string.Format("{0}{1}{2}", Resources.USER_COMPONENT_UNABLE_TO_CREATE_FOLDER, Environment.NewLine, InstallPath),
                        Header = Resources.ERROR,
                        IsError = true
                    }.ShowDialog();
                }));
                return false;
            }
        }
        /// <summary>
        /// Uninstall a package
        /// </summary>
        /// <param name="package"></param>
        public async Task UninstallPackage(Package package)
        {
            try
            {
                // Removes the exact version recorded on the Package; failures are only logged.
                await Task.Run(() => _packageManager.UninstallPackage(package.Id, new SemanticVersion(package.Version)));
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Decides from CheckInterval and _lastCheck whether an update check is due. It does not
        /// change LastCheckTime, so the caller has to set it after checking or the same answer
        /// repeats. Daily and Weekly need strictly more than one or seven days since the last
        /// check, so a check 25 hours ago passes Daily; Monthly uses calendar months.
        /// </summary>
        public bool DoIntervalCheck()
        {
            bool doCheck = false;
            switch (CheckInterval)
            {
                case CheckIntervals.Never:
                    {
                        doCheck = false;
                        break;
                    }
                case CheckIntervals.Daily:
                    {
                        doCheck = _lastCheck.AddDays(1) < DateTime.Now;
                        break;
                    }
                case CheckIntervals.Weekly:
                    {
                        doCheck = _lastCheck.AddDays(7) < DateTime.Now;
                        break;
                    }
                case CheckIntervals.Monthly:
                    {
                        doCheck = _lastCheck.AddMonths(1) < DateTime.Now;
                        break;
                    }
                case CheckIntervals.EveryStart:
                    doCheck = true;
                    break;
                // Any other value counts as not due.
                default:
                    break;
            }
            return doCheck;
        }

        /// <summary>
        /// This will update a package to the latest version
        /// </summary>
        /// <param name="packageId"></param>
        public Task UpdatePackage(string packageId)
        {
            return UpdatePackage(packageId, null);
        }

        /// <summary>
        /// Throws DirectoryNotFoundException when InstallPath does not exist; other failures are
        /// caught, logged and reported through MyGetMessage.
        /// </summary>
        public async Task UpdatePackage(string packageId, Version version)
        {
            if (!Directory.Exists(InstallPath))
            {
                throw new DirectoryNotFoundException();
            }
            if (version == null)
            {
                try
                {
                    // Updates to the latest version, passing true to update dependencies and to
                    // allow prerelease versions.
                    await Task.Run(() => _packageManager.UpdatePackage(packageId, true, true));
                    MyGetMessage = Resources.ASSET_MANAGER_NO_PACKAGE_RESULTS;
                }
                catch (Exception ex)
                {
                    MyGetMessage = Resources.ASSET_MANAGER_MYGET_UNAVAILABLE_MESSAGE;
                    Console.WriteLine(ex.Message);
                }
            }
            else
            {
                try
                {
                    // A VersionSpec built from a single SemanticVersion targets exactly that
                    // version.
                    await Task.Run(
                        () => _packageManager.UpdatePackage(packageId, new VersionSpec(new SemanticVersion(version)), true,
                                                            true));
                    MyGetMessage = Resources.ASSET_MANAGER_NO_PACKAGE_RESULTS;
                }
                catch (Exception ex)
                {
                    MyGetMessage = Resources.ASSET_MANAGER_MYGET_UNAVAILABLE_MESSAGE;
                    Console.WriteLine(ex.Message);
                }
            }
        }

        #endregion // Methods
    }
}
