/*
 * Installs a file passed on the command line into a per-user folder tree under the Documents
 * folder, picking the installer by file extension. Style and module files are zip archives
 * extracted into a folder named after the file, user components are copied as single files, and
 * anything else is read as a plugin whose metadata decides which earlier copies it replaces. Each
 * installer creates its target folder first, asks for confirmation in a Yes/No dialog before
 * writing, and shows any exception in an error dialog instead of letting it end the process.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using TALDEZA.LanviNixComponents;

namespace LanviNixPluginHelper
{
    class Program
    {
        /// <summary>
        /// The WPF MessageBox used by every installer needs a single-threaded apartment thread.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // With no argument the program exits without doing anything; arguments after the first
            // are ignored.
            if (args.Length > 0)
            {
                string filePath = args[0];
                // The extension test is an exact, case-sensitive match, so a file ending in ".QUC"
                // or with no extension falls through to the plugin installer.
                if (Path.GetExtension(filePath) == ".quc")
                    InstallUserComponent(filePath);
                else if (Path.GetExtension(filePath) == ".qstyle")
                    InstallStyle(filePath);
                else if (Path.GetExtension(filePath) == ".qmod")
                    InstallModule(filePath);
                else
                    InstallPlugin(filePath);
            }
        }

        /// <summary>
        /// Recomputed on each access; every install path below is built on top of this root.
        /// </summary>
        private static string RootPath => Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\TALDEZA\\Q-Sys Designer";
        private static string PluginPath => RootPath + "\\Plugins";
        private static string UserComponentPath => RootPath + "\\User Components";
        private static string StylePath => RootPath + "\\Styles";
        private static string ModulePath => RootPath + "\\Modules";

        private static void InstallStyle(string filePath)
        {
            try
            {
                // Make sure we have a Styles directory
                if (!Directory.Exists(StylePath))
                    Directory.CreateDirectory(StylePath);

                string name = Path.GetFileNameWithoutExtension(filePath);
                string title = "Install Q-SYS Style?";
                string message = $"Install Q-SYS Style '{name}'?";

                // Example: "C:\x\Dark.qstyle" installs into "<root>\Styles\Dark", taking its name
                // from the file name without the extension.
                string installPath = Path.Combine(StylePath, name);
                if (Directory.Exists(installPath))
                {
                    title = "Replace Q-SYS Style?";
                    message = "Q-SYS Style '" + name + "' is already installed.\n  Overwrite existing one? ";
                }
                if (MessageBox.Show(message, title, MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                {
                    // The old folder is removed first because extracting into a folder that
                    // already holds a file of the same name throws instead of overwriting.
                    if (Directory.Exists(installPath))
                        Directory.Delete(installPath, true);
                    System.IO.Compression.ZipFile.ExtractToDirectory(filePath, installPath);
                }
            }
            catch (Exception ex)
            {
                // The dialog replaces the exception, so the process still ends normally after a
                // failed install.
                MessageBox.Show($"Error installing Q-SYS Style : {ex.Message}",
                    "Q-SYS Style Error", MessageBoxButton.OK, MessageBoxImage.Hand);
            }
        }

        private static void InstallModule(string filePath)
        {
            try
            {
                // Make sure we have a Modules directory
                if (!Directory.Exists(ModulePath))
                    Directory.CreateDirectory(ModulePath);

                string name = Path.GetFileNameWithoutExtension(filePath);
                string title = "Install Q-SYS Lua Module?";
                string message = $"Install Q-SYS Lua Module '{name}'?";

                string installPath = Path.Combine(ModulePath, name);
                if (Directory.Exists(installPath))
                {
                    title = "Replace Q-SYS Lua Module?";
                    message = "Q-SYS Lua Module '" + name + "' is already installed.\n  Overwrite existing one? ";
                }
                if (MessageBox.Show(message, title, MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                {
                    if (Directory.Exists(installPath))
                        Directory.Delete(installPath, true);
                    // As with styles, the earlier folder is deleted in full before extraction, so
                    // files that exist only in the old module do not survive the replacement.
                    System.IO.Compression.ZipFile.ExtractToDirectory(filePath, installPath);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show($"Error installing Q-SYS Lua Module : {ex.Message}",
                    "Q-SYS Style Lua Module", MessageBoxButton.OK, MessageBoxImage.Hand);
            }
        }

        private static void InstallUserComponent(string filePath)
        {
            try
            {
                // Make sure we have a UserComponents directory
                if (!Directory.Exists(UserComponentPath))
                    Directory.CreateDirectory(UserComponentPath);

                // Set default title and message
                string title = "Install Q-SYS User Component?";
                string message = $"Install Q-SYS User Component '{Path.GetFileName(filePath)}'?";

                // Check for exisiting file name and update title and message if neccesary.
                string fileName = Path.GetFileName(filePath);
                // User components are matched only by file name, unlike plugins, so a renamed copy
                // counts as a new install.
                string installPath = Path.Combine(UserComponentPath, fileName);
                if (File.Exists(installPath))
                {
                    title = "Replace Q-SYS User Component?";
                    message = $"Q-SYS User Component '{fileName}' is already installed.\nOverwrite existing one? ";
                }

                // Get confimation from user and install if confirmed.
                if (MessageBox.Show(message, title, MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                {
                    // Overwrite is allowed because the user has just confirmed; the read-only flag
                    // is then cleared so a later install can overwrite this copy again.
                    File.Copy(filePath, installPath, true);
                    File.SetAttributes(installPath,
                        File.GetAttributes(installPath) & ~FileAttributes.ReadOnly);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show($"Error installing Q-SYS User Component : {ex.Message}",
                    "Q-SYS User Component Error", MessageBoxButton.OK, MessageBoxImage.Hand);
            }
        }

        private static void InstallPlugin(string filePath)
        {
            try
            {
                // Make sure we have a Plugins directory
                if (!Directory.Exists(PluginPath))
                    Directory.CreateDirectory(PluginPath);

                // If the dropped file cannot be read or parsed, the exception goes to the error
                // dialog and no file is touched.
                PluginInfo info = Plugin.GetInfo(File.ReadAllText(filePath));
                // Tildes in the plugin name are shown as slashes in the replace message.
                string name = info.Name.Replace('~', '/');
                string title = "Install Q-SYS Plugin?";
                string message = $"Install Q-SYS Plugin '{info.Name} v{info.Version}'?\n\n{info.Description}";

                // Check for exisiting version of plugin
                HashSet<string> extensions = new HashSet<string>();
                extensions.Add(".qplug");
                List<string> replaced = new List<string>();
                // Existing plugins are matched by Id, not by file name, so a renamed copy still
                // counts as installed. The search includes subfolders. If several files share the
                // Id, the last one found sets the message; all of them are replaced.
                foreach (FileInfo fi in TALDEZA.Common.File.GetFiles(PluginPath, extensions, true))
                    try
                    {
                        // Files that fail to read or parse are skipped by the empty catch, so one
                        // broken plugin does not block the install.
                        PluginInfo existingInfo = Plugin.GetInfo(File.ReadAllText(fi.FullName));
                        if (existingInfo.Id == info.Id)
                        {
                            replaced.Add(fi.FullName);
                            title = "Replace Q-SYS Plugin?";
                            message = $"Plugin '{existingInfo.Name.Replace('~', '/')} v{existingInfo.Version} is already installed.\n\nReplace with {name} v{info.Version}?";
                        }
                    }
                    catch (Exception)
                    {
                    }

                // No file is written or deleted until the user answers Yes.
                if (MessageBox.Show(message, title, MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                {
                    // The new file always goes directly into the Plugins folder under its own file
                    // name. Example: installing "Foo.qplug" when "Plugins\Old\Bar.qplug" has the
                    // same Id copies to "Plugins\Foo.qplug" and deletes "Old\Bar.qplug"; an
                    // existing "Plugins\foo.qplug" with that Id is overwritten by the copy and
                    // kept, because the path test below ignores case.
                    string path = PluginPath + "\\" + Path.GetFileName(filePath);
                    File.Copy(filePath, path, true);
                    File.SetAttributes(path, File.GetAttributes(path) & ~FileAttributes.ReadOnly);
                    // The copies of the same plugin under other names or folders are removed.
                    foreach (string old in replaced)
                        if (!string.Equals(Path.GetFullPath(old), Path.GetFullPath(path), StringComparison.OrdinalIgnoreCase))
                            File.Delete(old);
                }
            }
            catch (Exception ex)
            {
                // Errors from reading, copying or deleting all end up in this dialog, so a failure
                // partway through can leave the new copy written and some older copies still in
                // place.
                MessageBox.Show($"Error loading Q-SYS Plugin : {ex.Message}",
                    "Q-SYS Plugin Error", MessageBoxButton.OK, MessageBoxImage.Hand);
            }
        }
    }
}
