/*
 * Drives the installer pieces against this test project's own settings. Clicking Install on a real
 * MainForm must create the monitored value under the current user and start two installers, which
 * write their arguments to a temp file. The configured registry setting must split into a key path
 * and a value name, hive names must map to registry roots, and an existing value must be left
 * alone. Link text must get one link per configured word, and ScaleImage must fit images into a
 * box while keeping the aspect ratio.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using GUIInstallerForDemos;
using Microsoft.Win32;
using Xunit;

namespace Tests
{
    // Settings come from this project's App.config; the installers are stubs/installer.sh.
    public class InstallerTests
    {
        /// <summary>
        /// Must match the key in the App.config registry setting, as the split test asserts.
        /// </summary>
        private const string KeyPath = @"Software\GUIInstallerForDemosTests";

        /// <summary>
        /// CreateSubKey makes sure the key exists, and passing false to DeleteValue means no
        /// exception when the value is already absent. This lets the install test see a value made
        /// by the click itself, not one left by another test.
        /// </summary>
        private static void ClearFinishValue()
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(KeyPath))
            {
                key.DeleteValue("Finished", false);
            }
        }

        private static object FinishValue()
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(KeyPath))
            {
                return key.GetValue("Finished");
            }
        }

        [Fact]
        public void InstallCreatesTheFinishValueAndStartsBothInstallers()
        {
            ClearFinishValue();
            string argsFile = Path.GetTempFileName();
            // The stub installers append their arguments to the file named here; processes started
            // later by this process inherit the variable.
            Environment.SetEnvironmentVariable("INSTALLER_ARGS_FILE", argsFile);
            try
            {
                using (var form = new MainForm("a b"))
                {
                    // PerformClick raises Click only when the button can be selected, which needs
                    // a shown form, so Show must come first.
                    form.Show();
                    ((Button)form.Controls["install"]).PerformClick();
                }
                // The value created when none existed is expected to be "default".
                Assert.Equal("default", FinishValue());

                string[] lines = new string[0];
                // The installers run on their own, so the file may still be empty right after the
                // click. The loop polls up to 100 times at 100 ms, about 10 seconds, until two
                // lines appear.
                for (int i = 0; i < 100 && lines.Length < 2; i++)
                {
                    Thread.Sleep(100);
                    lines = File.ReadAllLines(argsFile);
                }
                // Sorted because the two processes can write in either order. One line is empty,
                // from the installer run without arguments, and the other is "DEMO" followed by
                // the form's "a b".
                Assert.Equal(new[] { "", "DEMO a b" }, lines.OrderBy(l => l));
            }
            finally
            {
                // Runs even when an assert fails, so later tests see no leftover variable or temp
                // file.
                Environment.SetEnvironmentVariable("INSTALLER_ARGS_FILE", null);
                File.Delete(argsFile);
            }
        }

        [Fact]
        public void RegistrySettingSplitsIntoHiveKeyAndValueName()
        {
            // The configured setting splits into the full key path, hive included, and the
            // trailing value name.
            Assert.Equal(new[] { @"HKEY_CURRENT_USER\Software\GUIInstallerForDemosTests", "Finished" },
                RegFuncs.GetRegPathAndKeyFromString());

            Assert.Same(Registry.CurrentUser, RegFuncs.GetBaseKeyFromString(@"HKEY_CURRENT_USER\Software"));
            Assert.Same(Registry.ClassesRoot, RegFuncs.GetBaseKeyFromString(@"HKEY_CLASSES_ROOT\Software"));
            Assert.Same(Registry.Users, RegFuncs.GetBaseKeyFromString(@"HKEY_USERS\Software"));
            Assert.Same(Registry.CurrentConfig, RegFuncs.GetBaseKeyFromString(@"HKEY_CURRENT_CONFIG\Software"));
            Assert.Same(Registry.LocalMachine, RegFuncs.GetBaseKeyFromString(@"HKEY_LOCAL_MACHINE\Software"));
            // Both the full hive name and the HKLM short form map to LocalMachine; a string
            // without a backslash yields null.
            Assert.Same(Registry.LocalMachine, RegFuncs.GetBaseKeyFromString(@"HKLM\Software"));
            Assert.Null(RegFuncs.GetBaseKeyFromString("NoBackslash"));
        }

        [Fact]
        public void CreateRegistryKeyToMonitorKeepsAValueAlreadyThere()
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(KeyPath))
            {
                key.SetValue("Finished", "done");
            }
            // The value is preset to "done" and must stay unchanged, so "default" is written only
            // when no value exists yet.
            RegFuncs.CreateRegistryKeyToMonitor();
            Assert.Equal("done", FinishValue());
        }

        [Fact]
        public void CreateLinksLinksEachConfiguredWordAtItsPlace()
        {
            var label = new LinkLabel();
            ConfiguredLinks.createlinks(label, "main", "main_text");

            // Example: in "Read the Guide or visit our Website", Guide starts at index 9 with
            // length 5 and Website starts at 28 with length 7.
            Assert.Equal("Read the Guide or visit our Website", label.Text);
            Assert.Equal(2, label.Links.Count);
            LinkLabel.Link guide = label.Links.Cast<LinkLabel.Link>().Single(l => (string)l.LinkData == "https://example.com/guide");
            Assert.Equal(label.Text.IndexOf("Guide"), guide.Start);
            Assert.Equal(5, guide.Length);
            LinkLabel.Link website = label.Links.Cast<LinkLabel.Link>().Single(l => (string)l.LinkData == "https://example.com");
            Assert.Equal(label.Text.IndexOf("Website"), website.Start);
            Assert.Equal(7, website.Length);

            // A prefix word ("We"), a double space, punctuation and a repeated word: each key once, on its word.
            var again = new LinkLabel();
            ConfiguredLinks.createlinks(again, "again", "again_text");
            // The sorted starts must equal the first index of each word, so a repeated word gets
            // no second link.
            Assert.Equal(new[] { again.Text.IndexOf("Guide"), again.Text.IndexOf("Website") },
                again.Links.Cast<LinkLabel.Link>().Select(l => l.Start).OrderBy(i => i));

            var plain = new LinkLabel();
            ConfiguredLinks.createlinks(plain, "none", "main_text");
            // With the "none" link keys, no characters may end up linked: the link area and every
            // link must have zero length.
            Assert.Equal(0, plain.LinkArea.Length);
            Assert.All(plain.Links.Cast<LinkLabel.Link>(), l => Assert.Equal(0, l.Length));
        }

        [Fact]
        public void ScaleImageKeepsTheAspectRatioAndEnlargesSmallerImages()
        {
            // The tests expect the result to fit inside 100×100 with the same aspect ratio. A
            // 400×200 bitmap shrinks by 0.25 to 100×50, and a 50×25 bitmap is enlarged by 2 to the
            // same 100×50.
            using (Bitmap wide = ImageProcessingUtility.ScaleImage(new Bitmap(400, 200), 100, 100))
            using (Bitmap small = ImageProcessingUtility.ScaleImage(new Bitmap(50, 25), 100, 100))
            {
                Assert.Equal(new Size(100, 50), wide.Size);
                Assert.Equal(new Size(100, 50), small.Size);
            }
        }
    }
}
