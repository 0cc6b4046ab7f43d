/*
 * Each text is a static expression-bodied property that returns a fixed literal on every read, so
 * no lookup by culture or resource file happens and callers read it as they would a constant.
 */
namespace TALDEZA.Common.Properties
{
    /// <summary>
    /// The product's user-facing texts, one property per name the parts use.
    /// </summary>
    public class Resources
    {
        public static string ASSET_MANAGER_NO_PACKAGE_RESULTS => "No packages were found.";
        public static string ASSET_MANAGER_MYGET_UNAVAILABLE_MESSAGE => "The package server is unavailable. Check your connection and try again.";
        /// <summary>
        /// The {0} is a composite-format placeholder that string.Format fills with the path; if the
        /// text is shown without formatting, the braces appear as written.
        /// </summary>
        public static string ASSET_MANAGER_PATH_TO_LONG => "The package path is too long: {0}";
        public static string LOCATION_NOT_FOUND_ERROR => "could not be found.";
        public static string USER_COMPONENT_UNABLE_TO_FIND_LOCATION => "Unable to find location";
        public static string USER_COMPONENT_UNABLE_TO_CREATE_FOLDER => "Unable to create the folder:";
        public static string ERROR => "Error";
        public static string DESIGNER_SEARCH_AND_REPLACE_MODULE_DESCRIPTION => "Find text in the properties of the design's objects and replace it.";
        public static string DESIGNER_SEARCH_AND_REPLACE_MODULE_MENU_TITLE => "Search and Replace...";
    }
}
