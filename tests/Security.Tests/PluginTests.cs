/*
 * Checks that Plugin.GetInfo reads the PluginInfo fields from plug-in source text and throws when
 * no such table exists outside a comment. It also checks that File.GetFiles filters by extension
 * and descends into subfolders only when asked, using a temporary folder tree it builds and
 * deletes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using TALDEZA.LanviNixComponents;
using Xunit;

namespace Security.Tests
{
    public class PluginTests
    {
        [Fact]
        public void GetInfoReadsTheTableWithoutRunningThePlugin()
        {
            // The braces in the leading comment, inside the quoted Description and in the trailing
            // comment must not open or close the table, and Version is in single quotes. The error
            // call after the table would fail the test if GetInfo executed the text.
            const string text = @"-- Mixer plug-in {
PluginInfo = {
  Name = ""Audio~Mixer"",
  Version = '1.2',
  Id = ""mixer-7"",
  Description = ""Mixes {audio} }"", -- a brace } in a comment
}
error(""the plug-in's code ran"")
";
            PluginInfo info = Plugin.GetInfo(text);

            Assert.Equal("Audio~Mixer", info.Name);
            Assert.Equal("1.2", info.Version);
            Assert.Equal("mixer-7", info.Id);
            Assert.Equal("Mixes {audio} }", info.Description);
        }

        [Fact]
        public void GetInfoThrowsWithoutAPluginInfoTable()
        {
            // PluginInfo appears only after a comment marker, so there is no table to read.
            Assert.ThrowsAny<Exception>(() => Plugin.GetInfo("-- PluginInfo = { Name = \"x\" }\nprint('hello')"));
        }

        [Fact]
        public void GetFilesKeepsTheExtensionsAndGoesIntoSubfoldersOnlyWhenRecursive()
        {
            var folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(Path.Combine(folder, "sub"));
            File.WriteAllText(Path.Combine(folder, "top.qplug"), "");
            File.WriteAllText(Path.Combine(folder, "notes.txt"), "");
            File.WriteAllText(Path.Combine(folder, "sub", "deep.qplug"), "");
            var extensions = new HashSet<string> { ".qplug" };

            var flat = TALDEZA.Common.File.GetFiles(folder, extensions, false).Select(f => f.Name);
            // Recursive results are sorted by name so the assertion does not depend on enumeration
            // order; notes.txt is left out in both calls.
            var all = TALDEZA.Common.File.GetFiles(folder, extensions, true).Select(f => f.Name).OrderBy(n => n);

            Assert.Equal(new[] { "top.qplug" }, flat);
            Assert.Equal(new[] { "deep.qplug", "top.qplug" }, all);
            Directory.Delete(folder, true);
        }
    }
}
