/*
 * Holds extra package metadata that Package turns into JSON and keeps in its release notes text;
 * every field starts with a default, most of them readable prompt strings.
 */
namespace JalsaVex
{
    public class CustomValues
    {
        public string AssetType { get; set; }
        public string CodeOwner { get; set; }
        public string DevEmail { get; set; }
        public string DevName { get; set; }
        public string DeviceType { get; set; }
        public string CustomDeviceType { get; set; }
        public bool HasPackageTabs { get; set; }
        public bool IsDeprecated { get; set; }
        public bool IsReflectEnabled { get; set; }
        public string License { get; set; }
        public string Manufacturer { get; set; }
        public string PartnerIntegration { get; set; }
        public string ReleaseNotes { get; set; }
        public string SupportEmail { get; set; }
        public string SupportName { get; set; }

        /// <summary>
        /// No string property is left null here, and when Json.NET builds this type from JSON that
        /// lacks a field, the value set here stays for that field.
        /// </summary>
        public CustomValues()
        {
            AssetType = "";
            CodeOwner = "Open";
            DevEmail = "Developer's E-Mail";
            DevName = "Developer's Name";
            DeviceType = "Other";
            CustomDeviceType = "";
            HasPackageTabs = false;
            IsDeprecated = false;
            IsReflectEnabled = false;
            License = "Package License";
            Manufacturer = "Hardware Manufacturer";
            PartnerIntegration = "Open";
            ReleaseNotes = "Package Release Notes";
            SupportEmail = "Support Contact's E-Mail";
            SupportName = "Support Contact's Name";
        }
    }
}
