/*
 * Tests drive the profile copier's main window through its real controls. Each test seeds the
 * current user's registry and a random temp folder, opens the form, then clicks buttons or toggles
 * checkboxes. It checks field texts, colours, message-box texts and the copied files. Registry
 * keys are wiped before and after every test. Clicks that open modal dialogs go through Click,
 * whose timer answers them with Reply or Choose. Filled builds an eight-file profile and points
 * both path fields at it before each copy test.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace BeamProfileCopy.Tests
{
    /// <summary>
    /// xUnit creates a new instance for each test, so each test gets its own temp folder and a
    /// freshly cleared registry.
    /// </summary>
    public class Form1Tests : IDisposable
    {
        const string GameKey = @"Software\BeamNG";
        const string UninstallKey = @"Software\Microsoft\Windows\CurrentVersion\Uninstall";
        /// <summary>
        /// ClearKeys deletes only these names, so any other uninstall entry a test writes would
        /// outlive it.
        /// </summary>
        static readonly string[] UninstallNames = { "BeamMP Launcher_is1", "BeamMP Launcher_is2", "Steam App 284160" };

        /// <summary>
        /// Every path made by Dir lives under this folder, and Dispose deletes it recursively.
        /// </summary>
        readonly string temp = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        public Form1Tests()
        {
            // Clearing before the test as well means keys left by an aborted earlier run can't
            // change what the form detects on open.
            ClearKeys();
            Directory.CreateDirectory(temp);
        }

        public void Dispose()
        {
            ClearKeys();
            Directory.Delete(temp, true);
        }

        static void ClearKeys()
        {
            // Passing false makes deleting a key that was never written a no-op instead of an
            // exception.
            Registry.CurrentUser.DeleteSubKeyTree(GameKey, false);
            foreach (var name in UninstallNames) Registry.CurrentUser.DeleteSubKeyTree(UninstallKey + "\\" + name, false);
        }

        string Dir(params string[] parts)
        {
            // Dir("multi", "BeamNG", "settings") yields temp\multi\BeamNG\settings and creates
            // every missing level; an existing folder is left as is.
            var path = Path.Combine(new[] { temp }.Concat(parts).ToArray());
            Directory.CreateDirectory(path);
            return path;
        }

        static Form1 Open()
        {
            var form = new Form1();
            // Show rather than ShowDialog returns at once; the detection tests read the fields
            // right after this, so they rely on the form filling them once shown.
            form.Show();
            return form;
        }

        /// <summary>
        /// The lookup searches nested containers, and Single fails the test if the name is missing
        /// or used twice.
        /// </summary>
        static T Find<T>(Form form, string name) where T : Control => (T)form.Controls.Find(name, true).Single();

        /// <summary>
        /// Invoking OnClick dispatches to CheckBox's override, which flips Checked and raises Click
        /// as a real click would. Setting Checked directly would not raise Click.
        /// </summary>
        static void Toggle(CheckBox box) => typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(box, new object[] { EventArgs.Empty });

        // Clicks the button while a timer answers every dialog it opens, as a user would; returns the message boxes' texts.
        static List<string> Click(Form form, string button, Action<Form> answer)
        {
            var messages = new List<string>();
            // A WinForms timer ticks on the UI thread. It keeps ticking inside a modal dialog's
            // message loop, so it can answer dialogs that would otherwise block PerformClick
            // forever.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // The snapshot with ToArray is needed because answering closes forms and changes
                // OpenForms. Forms with a DialogResult set are already answered and are skipped.
                foreach (var dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.DialogResult == DialogResult.None).ToArray())
                {
                    // Only dialogs that have this private field add text. The folder browser adds
                    // nothing, so the list holds message-box texts in the order they appeared.
                    var text = dialog.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    if (text != null) messages.Add((string)text.GetValue(dialog));
                    answer(dialog);
                }
            };
            timer.Start();
            try
            {
                Find<Button>(form, button).PerformClick();
            }
            finally
            {
                // Disposing in finally stops a failed click from leaving a timer that answers the
                // next test's dialogs.
                timer.Dispose();
            }
            return messages;
        }

        /// <summary>
        /// Falling back to "OK" lets one answer serve a whole sequence. Reply("No") answers the
        /// overwrite question with No, then dismisses the one-button count box with OK.
        /// </summary>
        static Action<Form> Reply(string reply) => dialog => dialog.Controls.OfType<Button>().First(b => b.Text == reply || b.Text == "OK").PerformClick();

        // Picks the folder in the folder browser's tree, then presses OK.
        static Action<Form> Choose(string path) => dialog =>
        {
            // Starting from the root, each pass expands a node so its children exist. It then
            // steps to the child whose tag is a leading run of folders in the path.
            var tree = dialog.Controls.OfType<TreeView>().Single();
            var node = tree.Nodes[0];
            while ((string)node.Tag != path)
            {
                node.Expand();
                // The appended slash stops partial-name matches: a tag "x/ch" fails for path
                // "x/chosen" because "x/ch/" is not a prefix of "x/chosen/". First fails the test
                // if no child matches, instead of looping forever.
                node = node.Nodes.Cast<TreeNode>().First(n => (path + "/").StartsWith(((string)n.Tag).TrimEnd('/') + "/"));
            }
            tree.SelectedNode = node;
            Reply("OK")(dialog);
        };

        static void AssertFound(Form form, string field, string group, string button, string path)
        {
            Assert.Equal(path, Find<TextBox>(form, field).Text);
            // A detected or browsed folder shows its path, and both its group and browse button
            // turn green.
            Assert.Equal(Color.Green, Find<GroupBox>(form, group).ForeColor);
            Assert.Equal(Color.Green, Find<Button>(form, button).ForeColor);
        }

        static void AssertNotFound(Form form, string field, string group)
        {
            // An undetected folder shows this placeholder with a red group; the button colour is
            // not checked here.
            Assert.Equal("Could not find automagically", Find<TextBox>(form, field).Text);
            Assert.Equal(Color.Red, Find<GroupBox>(form, group).ForeColor);
        }

        /// <summary>
        /// Substring drops the root and its separator, and sorting makes the comparison independent
        /// of enumeration order.
        /// </summary>
        static string[] Files(string root) => Directory.GetFiles(root, "*", SearchOption.AllDirectories).Select(f => f.Substring(root.Length + 1)).OrderBy(f => f).ToArray();

        [Fact]
        public void MainWindowOpens()
        {
            using (var form = Open())
            {
                Assert.True(form.Visible);
                Assert.Equal("BeamMP Profile Copier", form.Text);
            }
        }

        [Fact]
        public void AllChecksAndClearsEveryBoxAndUncheckingOneClearsAll()
        {
            using (var form = Open())
            {
                var all = Find<CheckBox>(form, "check_all");
                var boxes = new[] { "check_base", "check_gfx", "check_ui", "check_veh", "check_inputs" }.Select(n => Find<CheckBox>(form, n)).ToArray();
                Toggle(all);
                Assert.All(boxes, b => Assert.True(b.Checked));
                Toggle(all);
                Assert.All(boxes, b => Assert.False(b.Checked));
                // "All" is checked again first, so unchecking one box must clear "all" while
                // leaving the others checked.
                Toggle(all);
                Toggle(boxes[2]);
                Assert.False(all.Checked);
                Assert.True(boxes[0].Checked);
            }
        }

        [Theory]
        [InlineData("btn_browseSingle", "txt_singlePath", "group_single")]
        [InlineData("btn_browseMulti", "txt_multiPath", "group_multi")]
        public void BrowsePutsTheChosenFolderInTheField(string button, string field, string group)
        {
            var chosen = Dir("chosen");
            using (var form = Open())
            {
                Click(form, button, Choose(chosen));
                AssertFound(form, field, group, button, chosen);
            }
        }

        [Fact]
        public void SingleplayerFromStartupIniUserPath()
        {
            var install = Dir("game");
            var profile = Dir("profile");
            // Both startup.ini's UserPath and userpath_override point at existing folders, and the
            // expected result shows startup.ini wins.
            File.WriteAllLines(Path.Combine(install, "startup.ini"), new[] { "[Main]", "UserPath = " + profile });
            using (var key = Registry.CurrentUser.CreateSubKey(GameKey + @"\BeamNG.drive"))
            {
                key.SetValue("rootpath", install);
                key.SetValue("userpath_override", Dir("override"));
            }
            using (var form = Open()) AssertFound(form, "txt_singlePath", "group_single", "btn_browseSingle", profile);
        }

        [Fact]
        public void SingleplayerFromUserpathOverride()
        {
            var profile = Dir("override");
            using (var key = Registry.CurrentUser.CreateSubKey(GameKey + @"\BeamNG.drive"))
            {
                // The install folder has no startup.ini here, so the override is the expected
                // result.
                key.SetValue("rootpath", Dir("game"));
                key.SetValue("userpath_override", profile);
            }
            using (var form = Open()) AssertFound(form, "txt_singlePath", "group_single", "btn_browseSingle", profile);
        }

        [Fact]
        public void SingleplayerFallsBackToDocuments()
        {
            var profile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "BeamNG.drive");
            // made records whether this test created the Documents folder, so a real existing one
            // is never deleted.
            var made = !Directory.Exists(profile);
            Directory.CreateDirectory(profile);
            try
            {
                using (var form = Open()) AssertFound(form, "txt_singlePath", "group_single", "btn_browseSingle", profile);
            }
            finally
            {
                if (made) Directory.Delete(profile);
            }
        }

        [Fact]
        public void SingleplayerFolderMissingStaysRed()
        {
            // The override names a folder that doesn't exist, so the form must show the
            // placeholder rather than that path.
            using (var key = Registry.CurrentUser.CreateSubKey(GameKey + @"\BeamNG.drive")) key.SetValue("userpath_override", Path.Combine(temp, "missing"));
            using (var form = Open()) AssertNotFound(form, "txt_singlePath", "group_single");
        }

        [Fact]
        public void MultiplayerFromNewestLauncherKey()
        {
            // _is2 is written before _is1, so expecting "new" shows the _is2 entry is preferred
            // regardless of write order.
            using (var key = Registry.CurrentUser.CreateSubKey(UninstallKey + @"\BeamMP Launcher_is2")) key.SetValue("InstallLocation", Dir("new"));
            using (var key = Registry.CurrentUser.CreateSubKey(UninstallKey + @"\BeamMP Launcher_is1")) key.SetValue("InstallLocation", Dir("old"));
            using (var form = Open()) AssertFound(form, "txt_multiPath", "group_multi", "btn_browseMulti", Path.Combine(temp, "new"));
        }

        [Fact]
        public void MultiplayerWithoutLauncherKeyStaysRed()
        {
            // A Steam entry alone must not count as a multiplayer folder.
            using (var key = Registry.CurrentUser.CreateSubKey(UninstallKey + @"\Steam App 284160")) key.SetValue("InstallLocation", Dir("steam"));
            using (var form = Open()) AssertNotFound(form, "txt_multiPath", "group_multi");
        }

        /// <summary>
        /// Eight files span settings and vehicles. Each file's content is its own relative path, so
        /// a copied file can be traced to its source.
        /// </summary>
        static readonly string[] Profile =
        {
            "settings/cloud/game-settings-cloud.ini", "settings/game-settings.ini", "settings/game-settings.cs", "settings/uiapps-layouts.json",
            "settings/inputmaps/keyboard.diff", "settings/inputmaps/old/xbox.diff", "vehicles/pickup/race.pc", "vehicles/etk800/road.pc",
        };

        /// <summary>
        /// Writes the profile under temp\single, opens the form, and points the single field there
        /// and the multi field at an empty temp\multi. It then toggles the named boxes in order.
        /// </summary>
        Form1 Filled(string single, params string[] boxes)
        {
            foreach (var file in Profile)
            {
                Dir(Path.Combine(single, Path.GetDirectoryName(file)));
                File.WriteAllText(Path.Combine(temp, single, file), file);
            }
            var form = Open();
            Find<TextBox>(form, "txt_singlePath").Text = Path.Combine(temp, single);
            Find<TextBox>(form, "txt_multiPath").Text = Dir("multi");
            foreach (var box in boxes) Toggle(Find<CheckBox>(form, box));
            return form;
        }

        [Fact]
        public void MagicCopiesEverythingWithAll()
        {
            using (var form = Filled("single", "check_all"))
            {
                var messages = Click(form, "btn_magic", Reply("OK"));
                Assert.Equal(new[] { "Copied over 8 files." }, messages);
                // With "all" checked, every file is copied with the same relative layout under
                // multi\BeamNG.
                Assert.Equal(Profile.OrderBy(f => f), Files(Path.Combine(temp, "multi", "BeamNG")));
            }
        }

        [Fact]
        public void MagicCopiesOnlyCheckedKinds()
        {
            using (var form = Filled("single", "check_gfx", "check_veh", "check_inputs"))
            {
                // Removing inputmaps leaves the checked inputs kind with nothing to copy. The
                // three files expected are game-settings.cs and the two .pc files.
                Directory.Delete(Path.Combine(temp, "single", "settings", "inputmaps"), true);
                Assert.Equal(new[] { "Copied over 3 files." }, Click(form, "btn_magic", Reply("OK")));
                Assert.Equal(new[] { "settings/game-settings.cs", "vehicles/etk800/road.pc", "vehicles/pickup/race.pc" }, Files(Path.Combine(temp, "multi", "BeamNG")));
            }
        }

        [Fact]
        public void MagicAsksBeforeOverwriting()
        {
            using (var form = Filled("single", "check_ui"))
            {
                var target = Path.Combine(Dir("multi", "BeamNG", "settings"), "uiapps-layouts.json");
                File.WriteAllText(target, "mine");
                // Answering No yields two messages: the overwrite question naming the target, then
                // a count of 0. The target keeps "mine".
                var messages = Click(form, "btn_magic", Reply("No"));
                Assert.Equal(2, messages.Count);
                Assert.Contains(target, messages[0]);
                Assert.Equal("Copied over 0 files.", messages[1]);
                Assert.Equal("mine", File.ReadAllText(target));
                // Yes overwrites, so the target's content becomes the source's relative path.
                Assert.Equal("Copied over 1 files.", Click(form, "btn_magic", Reply("Yes")).Last());
                Assert.Equal("settings/uiapps-layouts.json", File.ReadAllText(target));
            }
        }

        [Theory]
        [InlineData("missing", null)]
        [InlineData("single", "")]
        [InlineData("single", "Could not find automagically")]
        [InlineData("single", "/")]
        public void MagicDoesNothingWithoutBothFolders(string single, string multi)
        {
            using (var form = Filled("single", "check_all"))
            {
                Find<TextBox>(form, "txt_singlePath").Text = Path.Combine(temp, single);
                if (multi != null) Find<TextBox>(form, "txt_multiPath").Text = multi;
                Assert.Empty(Click(form, "btn_magic", Reply("OK")));
                Assert.Empty(Directory.GetFileSystemEntries(Path.Combine(temp, "multi")));
                Assert.False(Directory.Exists(Path.Combine(multi ?? "", "BeamNG")));
            }
        }
    }
}
