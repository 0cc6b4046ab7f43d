using System.Net.Configuration;
using System.Reflection;


namespace TALDEZA.LanviNix.DeviceConfigurator
{
    /// <summary>
    /// Reaches into System.Net internals by reflection; each step is null-checked so a runtime
    /// without these members returns false instead of throwing.
    /// </summary>
    static class HttpFixer
    {

        /// <summary>
        /// Allowing unsafe header parsing is a compatibility fix that is permanently
        /// held in the runtime and will significantly affect the web request classes.
        /// The web request classes include System.Net.WebRequest.Create, System.Net.HttpWebRequest,
        /// and classes built on top of those classes. Typically, permanently holding the behavior
        /// change is not acceptable. However, the performance cost is minimal and this technique
        /// enables applications to temporarily try enabling the behavior.
        /// </summary>
        /// <returns></returns>
        public static bool SetAllowUnsafeHeaderParsing()
        {
            //Get the assembly that contains the internal class

            Assembly aNetAssembly = Assembly.GetAssembly(typeof(SettingsSection));

            if (aNetAssembly != null)
            {

                //Use the assembly in order to get the internal type for the internal class

                var aSettingsType = aNetAssembly.GetType("System.Net.Configuration.SettingsSectionInternal");

                if (aSettingsType != null)
                {

                    //Use the internal static property to get an instance of the internal settings class.

                    // Section is a non-public static property, so it is read with GetProperty plus
                    // NonPublic and invoked with a null target and an empty argument list.
                    object anInstance = aSettingsType.InvokeMember("Section", BindingFlags.Static | BindingFlags.GetProperty | BindingFlags.NonPublic, null, null, new object[] { });

                    if (anInstance != null)
                    {

                        //Locate the private field that controls the unsafe header parsing state

                        var aUseUnsafeHeaderParsing = aSettingsType.GetField("useUnsafeHeaderParsing", BindingFlags.NonPublic | BindingFlags.Instance);

                        if (aUseUnsafeHeaderParsing != null)
                        {

                            // This writes to the one process-wide settings instance, so every
                            // later HttpWebRequest in the process parses response headers
                            // leniently.
                            aUseUnsafeHeaderParsing.SetValue(anInstance, true);

                            return true;

                        }

                    }

                }

            }

            // Any missing piece (assembly, internal type, Section instance or private field) ends
            // here with nothing changed, so callers can tell the setting did not take effect.
            return false;

        }
    }
}
