/*
 * Finds a BeamNG.drive user folder and a BeamMP install folder when the form loads, then copies
 * the chosen settings files and folders from the first into a BeamNG subfolder of the second.
 * Form1_Load fills both path boxes and colours each group green if a folder was found, red if not,
 * and the browse buttons let the user replace either path. btn_magic_Click does the copying
 * through CopyFile and CopyDir, which add to the static copiedcount that the click handler reports
 * and then resets. Two checkbox handlers keep the ALL box and the category boxes in step.
 */
using System;
using Microsoft.Win32;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

namespace BeamProfileCopy
{
    public partial class Form1 : Form
    {
        public Form1()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Both groups start in the red "not found" state and turn green only if a lookup below
        /// succeeds.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            txt_singlePath.Text = "Could not find automagically";
            group_single.ForeColor = Color.Red;
            btn_browseSingle.ForeColor = Color.Red;

            //Find singleplayer path
            RegistryKey key = Registry.CurrentUser.OpenSubKey(@"Software\BeamNG\BeamNG.drive"); // finds the game's install path
            var installPath = key == null ? null : (string)key.GetValue("rootpath");


            // With no rootpath value or no startup.ini, info is empty, the loop is skipped and
            // userpath stays "".
            string[] info = installPath != null && File.Exists(Path.Combine(installPath, "startup.ini")) ? File.ReadAllLines(Path.Combine(installPath, "startup.ini")) : new string[0]; // goes thru startup.ini to find profile path

            string userpath = "";

            for (int i = 0; i < info.Length; i++)
            {
                if (info[i].StartsWith("UserPath = "))
                {
                    // Cuts the first 10 characters, "UserPath =", and trims the space after them.
                    // For "UserPath = \profile" this gives "\profile", which is then appended
                    // directly to installPath. ".\" stands for the install folder itself. If
                    // several lines match, the last one wins.
                    userpath = info[i].Remove(0, 10).Trim();
                    if (userpath.StartsWith("\\")) userpath = installPath + userpath;
                    else if (userpath == ".\\") userpath = installPath;
                }
            }
            // The registry override is read only when startup.ini supplied no UserPath. It is null
            // if the key or the value is missing, which leads to the fallback below.
            if (userpath == "")
            {
                userpath = key == null ? null : (string)key.GetValue("userpath_override");
            }
            if (userpath == null) userpath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "BeamNG.drive"); //fallback to stock beamng path if startup.ini and no registry

            // A path that does not exist is never shown; the box keeps its "Could not find" text.
            if (Directory.Exists(userpath))
            {
                txt_singlePath.Text = userpath;
                group_single.ForeColor = Color.Green;
                btn_browseSingle.ForeColor = Color.Green;
            }


            //find multiplayer path
            txt_multiPath.Text = "Could not find automagically";
            group_multi.ForeColor = Color.Red;
            btn_browseMulti.ForeColor = Color.Red;

            // Any failure here is swallowed and the multiplayer group stays red. This covers a
            // missing Uninstall key, no matching subkey (Last throws on an empty array) and a
            // missing InstallLocation value.
            try
            {
                RegistryKey uninstall = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Uninstall");
                string[] names = uninstall.GetSubKeyNames();
                names = names.Where(x => x.StartsWith("BeamMP Launcher", StringComparison.OrdinalIgnoreCase)).ToArray();
                // After sorting, the last name is taken as the newest launcher. For example,
                // "BeamMP Launcher 2" sorts after "BeamMP Launcher 1".
                Array.Sort(names);
                string name = names.Last();

                RegistryKey newestKey = uninstall.OpenSubKey(name);
                var mppath = (string)newestKey.GetValue("InstallLocation");
                // Directory.Exists returns false for null, so a missing InstallLocation also
                // leaves the group red.
                if (Directory.Exists(mppath))
                {
                    txt_multiPath.Text = mppath;
                    group_multi.ForeColor = Color.Green;
                    btn_browseMulti.ForeColor = Color.Green;
                }
            }
            catch (Exception) { }
        }

        private void btn_magic_Click(object sender, EventArgs e)
        {
            // Returns with no message unless the singleplayer folder exists, the multiplayer path
            // is rooted and its parent folder exists. The multiplayer folder itself may be
            // missing, because it is created below.
            if (!Directory.Exists(txt_singlePath.Text) || !Path.IsPathRooted(txt_multiPath.Text) || Directory.GetParent(txt_multiPath.Text)?.Exists != true) return;
            //Add BeamNG to multipath if the user didnt do it
            if (!txt_multiPath.Text.EndsWith("BeamNG"))
            {
                // Writes the result back into the box, so a second click sees the EndsWith match
                // and does not append again. For example, C:\BeamMP becomes C:\BeamMP\BeamNG.
                txt_multiPath.Text = Path.Combine(txt_multiPath.Text, "BeamNG");
            }
            if (!Directory.Exists(txt_multiPath.Text)) Directory.CreateDirectory(txt_multiPath.Text);
            // Game settings means two files: the cloud ini and the main game-settings.ini.
            if (check_base.Checked)
            {
                var sourceFile = new FileInfo(Path.Combine(txt_singlePath.Text, "settings", "cloud", "game-settings-cloud.ini"));
                var targetDir = new DirectoryInfo(Path.Combine(txt_multiPath.Text, "settings", "cloud"));
                CopyFile(targetDir, sourceFile, "Game settincs");


                sourceFile = new FileInfo(Path.Combine(txt_singlePath.Text, "settings", "game-settings.ini"));
                targetDir = new DirectoryInfo(Path.Combine(txt_multiPath.Text, "settings"));
                CopyFile(targetDir, sourceFile, "Game settincs");
            }
            if (check_inputs.Checked)
            {
                string sourceDir = Path.Combine(txt_singlePath.Text, "settings", "inputmaps");
                string targetDir = Path.Combine(txt_multiPath.Text, "settings", "inputmaps");

                CopyDir(new DirectoryInfo(sourceDir), new DirectoryInfo(targetDir), "Controls");

            }
            if (check_gfx.Checked)
            {
                var sourceFile = new FileInfo(Path.Combine(txt_singlePath.Text, "settings", "game-settings.cs"));
                var targetDir = new DirectoryInfo(Path.Combine(txt_multiPath.Text, "settings"));
                CopyFile(targetDir, sourceFile, "Graphics");
            }
            if (check_ui.Checked)
            {
                var sourceFile = new FileInfo(Path.Combine(txt_singlePath.Text, "settings", "uiapps-layouts.json"));
                var targetDir = new DirectoryInfo(Path.Combine(txt_multiPath.Text, "settings"));
                CopyFile(targetDir, sourceFile, "UI");
            }
            if (check_veh.Checked)
            {
                string sourceDir = Path.Combine(txt_singlePath.Text, "vehicles");
                string targetDir = Path.Combine(txt_multiPath.Text, "vehicles");

                CopyDir(new DirectoryInfo(sourceDir), new DirectoryInfo(targetDir), "Vehicle configs");

            }

            // Counts only files actually written. Missing sources and overwrites the user declined
            // are not counted. The reset makes the next click start from zero.
            MessageBox.Show("Copied over " + copiedcount + " files.");
            copiedcount = 0;
        }

        private static int copiedcount = 0;

        /// <summary>
        /// Returns without creating the target if the source is missing. Otherwise it mirrors the
        /// tree recursively, and every file goes through CopyFile, so the overwrite prompt appears
        /// once for each existing file.
        /// </summary>
        public void CopyDir(DirectoryInfo source, DirectoryInfo target, string category)
        {
            if (!source.Exists) return;
            // Check if the target directory exists, if not, create it. 
            if (Directory.Exists(target.FullName) == false)
            {
                Directory.CreateDirectory(target.FullName);
            }

            // Copy each file into it's new directory. 
            foreach (FileInfo fi in source.GetFiles())
            {
                CopyFile(target, fi, category);
            }
            // Copy each subdirectory using recursion. 
            foreach (DirectoryInfo diSourceSubDir in source.GetDirectories())
            {
                // CreateSubdirectory returns the folder whether it already existed or was just
                // created.
                DirectoryInfo nextTargetSubDir =
                    target.CreateSubdirectory(diSourceSubDir.Name);
                CopyDir(diSourceSubDir, nextTargetSubDir, category);
            }
        }

        /// <summary>
        /// A missing source file is skipped silently. An existing destination triggers a Yes/No
        /// prompt, and only Yes overwrites it.
        /// </summary>
        private static void CopyFile(DirectoryInfo target, FileInfo fi, string category)
        {
            bool overwrite = false;
            if (!fi.Exists) return;
            if (!target.Exists) target.Create();
            string destName = Path.Combine(target.FullName, fi.Name);
            if (File.Exists(destName))
            {
                overwrite = MessageBox.Show(string.Format("A file called {0} already exists,\ndo you want to overwrite it?", destName), "File already exists in category " + category, MessageBoxButtons.YesNo) == DialogResult.Yes;
                if (overwrite)
                {
                    fi.CopyTo(destName, true);
                    copiedcount++;
                }
            }
            else
            {
                // Overwrite is false here because the destination was just checked to be absent.
                fi.CopyTo(destName, false);
                copiedcount++;
            }
        }

        private void btn_browseSingle_Click(object sender, EventArgs e)
        {
            // Opens the dialog at Documents. Choosing OK marks the group green without checking
            // what the folder contains.
            folderBrowserDialog1.SelectedPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            DialogResult result = this.folderBrowserDialog1.ShowDialog();
            if (result == DialogResult.OK)
            {
                txt_singlePath.Text = this.folderBrowserDialog1.SelectedPath;
                group_single.ForeColor = Color.Green;
                btn_browseSingle.ForeColor = Color.Green;
            }
        }

        private void btn_browseMulti_Click(object sender, EventArgs e)
        {
            // Opens at Program Files. As with the singleplayer button, OK alone turns the group
            // green.
            folderBrowserDialog1.SelectedPath = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
            DialogResult result = this.folderBrowserDialog1.ShowDialog();
            if (result == DialogResult.OK)
            {
                txt_multiPath.Text = this.folderBrowserDialog1.SelectedPath;
                group_multi.ForeColor = Color.Green;
                btn_browseMulti.ForeColor = Color.Green;
            }
        }

        private void check_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking any category box clears ALL. Checking a box never sets ALL, even when
            // every category ends up checked.
            if (!((CheckBox)sender).Checked) check_all.Checked = false;
        }

        /// <summary>
        /// Runs on Click, not CheckedChanged, so when check_CheckedChanged clears check_all in
        /// code, this handler does not fire and the other boxes keep their state. Checking the
        /// categories here raises check_CheckedChanged, but that handler acts only when a box is
        /// unchecked.
        /// </summary>
        private void check_all_Click(object sender, EventArgs e)
        {
            if (check_all.Checked)
            {
                check_base.Checked = true;
                check_gfx.Checked = true;
                check_ui.Checked = true;
                check_veh.Checked = true;
                check_inputs.Checked = true;
            }
            else
            {
                check_base.Checked = false;
                check_gfx.Checked = false;
                check_ui.Checked = false;
                check_veh.Checked = false;
                check_inputs.Checked = false;
            }
        }
    }
}
