/*
 * Declares the operations a package manager offers: installing, updating, uninstalling, listing,
 * publishing and editing Package objects against a repository, plus interval-based update checks.
 * Events let listeners follow installs and uninstalls both before and after they happen, along
 * with update and check-time notices.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace JalsaVex
{
    public interface IPackageManager
    {
        event EventHandler<PackagesNeedUpdateEventArgs> PackagesNeedUpdate;
        event EventHandler<CheckTimeEventArgs> CheckTimeChanged;

        event EventHandler<PackageActionEventArgs> PackageInstalled;
        event EventHandler<PackageActionEventArgs> PackageInstalling;
        event EventHandler<PackageActionEventArgs> PackageUninstalled;
        event EventHandler<PackageActionEventArgs> PackageUninstalling;

        string InstallPath { get; set; }
        string MyGetMessage { get; set; }
        string RepositoryUrl { get; set; }

        /// <summary>
        /// Takes one of the CheckIntervals values, from Never through EveryStart, and sits beside
        /// LastCheckTime and DoIntervalCheck.
        /// </summary>
        CheckIntervals CheckInterval { get; set; }

        bool DoIntervalCheck();

        Task InstallPackage(string packageId);

        Task<bool> InstallPackage(string packageId, Version version);

        Task UninstallPackage(Package package);

        Task UpdatePackage(string packageId);

        Task UpdatePackage(string packageId, Version version);

        Task<IEnumerable<Package>> GetUpdatePackages();

        Task<IEnumerable<Package>> GetOnlinePackages();

        Task<IEnumerable<Package>> GetOnlinePackages(int skip, int take);

        Task<IEnumerable<Package>> GetInstalledPackages();

        Task<Package> GetOnlinePackage(string packageId);

        DateTime LastCheckTime { get; set; }

        /// <summary>
        /// Unlike the other package operations this one is synchronous and returns a bool; each
        /// tuple pairs two strings, named by the parameter as a file name and a content source.
        /// </summary>
        bool PublishPackage(Package package, string apiKey, IEnumerable<Tuple<string, string>> fileNameContentSourceList);

        Task<Package> EditPackage(string packageId, string path);

        void Start();
    }
}
