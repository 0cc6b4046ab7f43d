/*
 * Describes one package for listing and JSON serialization, built either empty or from a NuGet
 * manager plus the feed's versions. The NuGet constructor prefers the locally installed version
 * and flags an update when it differs from the newest feed version. Custom metadata lives in
 * CustomValue but travels as JSON in ReleaseNotes: setting CustomValue writes that JSON, and
 * DeserializeCustomValues reads it back.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using NuGet;

namespace JalsaVex
{
    public class Package
    {
        private int download;

        private List<string> tagsList;

        private Version _latestVersion = new Version("0.0.0.0");

        private Version _publishVersion = new Version("0.0.0.0");

        private string _description = String.Empty;

        private List<string> _pluginImages;

        private List<string> _productImages;

        private CustomValues customValue;

        private string releaseNotes = String.Empty;

        public Package()
        {
            CustomValue = new CustomValues();
        }

        public Package(NuGet.PackageManager manager, string id, string version, List<Version> versions)
        {
            versions.Reverse();
            Versions = versions;

            // Matches Id with case-sensitive string Equals; an installed copy overrides the
            // version argument.
            var p = manager.LocalRepository.GetPackages().ToList().FirstOrDefault(x => x.Id.Equals(id));
            if (p != null)
            {
                IsInstalled = true;
                this.Version = p.Version.Version;
            }
            else
            {
                // A three-part version gets a revision, so it compares equal to the four-part
                // versions of the feed.
                if (version.Split('.').Length == 3)
                    version += ".0";
                // Version.Parse throws FormatException on a malformed string.
                this.Version = Version.Parse(version);
            }
            this.Id = id;
            HasUpdate = !Versions.First().Equals(this.Version);
            // Going through the property also runs SerializeCustomValues, so ReleaseNotes now
            // holds the default values as JSON.
            CustomValue = new CustomValues();
        }

        public int Downloads
        {
            set
            {
                download = value;
            }
            get
            {
                return download;
            }
        }
        public Version Version { get; set; }
        public Version LatestVersion
        {
            get
            {
                return _latestVersion;
            }
            set
            {
                if (_latestVersion != value)
                    _latestVersion = value;
            }
        }
        public Version PublishVersion
        {
            get
            {
                return _publishVersion;
            }
            set
            {
                if (_publishVersion != value)
                    _publishVersion = value;
            }
        }
        public string Id { get; set; }
        public string Description
        {
            get
            {
                return _description;
            }
            set
            {
                _description = value;
            }
        }
        public string Summary { get; set; }
        public string Author { get; set; }
        public string Copyright { get; set; }
        public string ProjectUrl { get; set; }
        public DateTimeOffset? PublishDate { get; set; }
        public string Tags { get; set; }

        /// <summary>
        /// Not written to JSON; only the Tags string is.
        /// </summary>
        [JsonIgnore]
        public List<string> TagsList
        {
            get
            {
                return tagsList;
            }
            set
            {
                tagsList = value;
            }
        }
        public string Title { get; set; }
        public string IconUrl { get; set; }
        public List<string> ContentFiles { get; set; }
        public List<string> PluginImages
        {
            get
            {
                return _pluginImages;
            }
            set
            {
                if (_pluginImages != value)
                    _pluginImages = value;
            }
        }

        public List<string> ProductImages
        {
            get
            {
                return _productImages;
            }
            set
            {
                if (_productImages != value)
                    _productImages = value;
            }
        }
        public List<Version> Versions { get; set; }
        public bool IsInstalled { get; set; }
        public bool HasUpdate { get; set; }

        /// <summary>
        /// Not written to JSON directly; its content reaches JSON as the string in ReleaseNotes.
        /// </summary>
        [JsonIgnore]
        public CustomValues CustomValue
        {
            get
            {
                return customValue;
            }
            set
            {
                customValue = value;
                // Overwrites ReleaseNotes with the new values' JSON; assigning null leaves
                // ReleaseNotes as it was.
                SerializeCustomValues();
            }
        }

        /// <summary>
        /// Holds either serialized CustomValues JSON or plain text, depending on what was last
        /// assigned.
        /// </summary>
        public string ReleaseNotes
        {
            get
            {
                return releaseNotes;
            }
            set
            {
                releaseNotes = value;
            }
        }

        /// <summary>
        /// Fills CustomValue from a ReleaseNotes string without touching ReleaseNotes itself,
        /// because it writes the field and skips the property setter.
        /// </summary>
        public void DeserializeCustomValues(string pack)
        {
            if (!String.IsNullOrEmpty(pack))
            {
                try
                {
                    // On success the object is replaced, and fields absent from the JSON keep the
                    // CustomValues defaults.
                    this.customValue = JsonConvert.DeserializeObject<CustomValues>(pack);
                }
                catch (Exception)
                {
                    // Text that is not JSON, such as "Fixed crash", lands in ReleaseNotes of the
                    // existing object, which must not be null.
                    this.customValue.ReleaseNotes = pack;
                }
            }
            else
                this.customValue.ReleaseNotes = "No Release Notes";
        }

        /// <summary>
        /// Changes made to CustomValue's properties in place do not run this, so call it afterwards
        /// to refresh ReleaseNotes.
        /// </summary>
        public void SerializeCustomValues()
        {
          if (this.CustomValue != null)
            this.releaseNotes = JsonConvert.SerializeObject(this.CustomValue);
        }

    }
}
