/*
 * Checks the panel jobs of the main form. These are the system upgrade that copies a local upgrade
 * folder to the panel's FTP and resets it, stopping an upgrade and failing on an unreachable
 * panel, the log folder, the two restore check boxes, and the FTP login with folder clearing. The
 * upgrade reads its files from the application data folder that LayOutUpgradeFolder fills. The
 * panel's Upgrade folder under Lan shows what arrived. Upgrades end later than the click that
 * starts them, so their end is awaited through the status label or the JobInCorso flag.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using Xunit;
using static DeviceFinder.Tests.Ui;

namespace DeviceFinder.Tests
{
    // the TD panel's system upgrade over its FTP, the log folder, the backup choices
    public class PanelTests : FormTest
    {
        /// <summary>
        /// The panel's FTP root is a folder under Lan, so files sent to its Upgrade folder are read
        /// back from here.
        /// </summary>
        static readonly string Upgrade = Path.Combine(Lan, "td/Upgrade");

        // a local upgrade folder as GetDirUpgrade() reads it
        static void LayOutUpgradeFolder()
        {
            // NewUpgrade2.txt names the upgrade zip; its unpacked copy holds the TD710 folder with
            // runtime and Fonts, and a bck\TD folder with the system zip.
            string root = Application.UserAppDataPath + "\\";
            File.WriteAllText(root + "NewUpgrade2.txt", "TDUpgrade.zip");
            string dir = root + "TDUpgrade\\TDUpgrade";
            Directory.CreateDirectory(Path.Combine(dir + "\\TD710", "Fonts"));
            File.WriteAllText(Path.Combine(dir + "\\TD710", "runtime.bin"), "runtime");
            File.WriteAllText(Path.Combine(dir + "\\TD710", "Fonts", "font.ttf"), "font");
            Directory.CreateDirectory(dir + "\\bck\\TD");
            File.WriteAllText(Path.Combine(dir + "\\bck\\TD", "TD710_5.20.0001.zip"), "system");
        }

        void StartUpgrade()
        {
            // Starting an upgrade shows exactly one question, answered Yes.
            Assert.Single(Answer(() => Click(form, "BtUpgradeDev"), DialogResult.Yes));
        }

        [Fact]
        public void SystemUpgradeSendsTheFilesAndResetsThePanel()
        {
            LayOutUpgradeFolder();
            Directory.CreateDirectory(Upgrade);
            // A file left from before must be gone afterwards, so the Upgrade folder is expected
            // to be cleared before the new files are sent.
            File.WriteAllText(Path.Combine(Upgrade, "old.bin"), "old");
            Select(form, TD);
            Get<ComboBox>(form, "cBoxDevice").SelectedIndex = 1;
            Get<CheckBox>(form, "cbboot").Checked = true;
            StartUpgrade();
            // Success is read from the status label. By then runtime, fonts and system zip must
            // have been copied, the progress bar filled and the start button enabled again.
            Assert.True(Until(() => C(form, "LbUpgrade").Text == "Upgrade Device OK", 20));
            Assert.Equal("runtime", File.ReadAllText(Path.Combine(Upgrade, "runtime.bin")));
            Assert.Equal("font", File.ReadAllText(Path.Combine(Upgrade, "Fonts/font.ttf")));
            Assert.Equal("system", File.ReadAllText(Path.Combine(Upgrade, "TD710_5.20.0001.zip")));
            Assert.False(File.Exists(Path.Combine(Upgrade, "old.bin")));
            ProgressBar progress = Get<ProgressBar>(form, "progressBar2");
            Assert.Equal(progress.Maximum, progress.Value);
            Assert.True(C(form, "BtUpgradeDev").Enabled);
            // The panel then resets: reading its settings gets no answer for 1.5 s, and the last
            // wait gives it time before the test ends.
            Wait(0.5);
            SelectOnIpPage(form);
            Assert.False(Until(() => C(form, "tbIPdev").Text != "", 1.5));
            Wait(3);
        }

        [Fact]
        public void StopAndAnUnreachablePanelEndInRedWithTheButtonsUsable()
        {
            LayOutUpgradeFolder();
            Select(form, TD);
            // No device answers at this address, so the upgrade cannot finish and is still running
            // when stopped.
            C(form, "tbIPD").Text = "10.200.0.99";
            StartUpgrade();
            Wait(0.5);
            Assert.False(C(form, "BtUpgradeDev").Enabled);
            // The upgrade's target stays on the panel while the job runs: selecting PL600 does not
            // change tbIP.
            Select(form, PL600);
            Assert.Equal(TD, C(form, "tbIP").Text);
            Click(form, "BtStopUPG");
            Assert.Equal("STOP Upgrade Device", C(form, "LbUpgrade").Text);
            Assert.True(C(form, "BtUpgradeDev").Enabled);

            // The stopped job must end before a new start. The second attempt fails on the
            // unreachable address with a red label, the start button usable, stop disabled and the
            // job flag cleared.
            Assert.True(Until(() => !Get<bool>(form, "JobInCorso"), 10));
            StartUpgrade();
            Assert.True(Until(() => C(form, "LbUpgrade").Text.StartsWith("Upgrade Device failed: "), 20));
            Assert.Equal(System.Drawing.Color.Red, C(form, "LbUpgrade").BackColor);
            Assert.True(C(form, "BtUpgradeDev").Enabled);
            Assert.False(C(form, "BtStopUPG").Enabled);
            Assert.False(Get<bool>(form, "JobInCorso"));
        }

        [Fact]
        public void LogFolderExistsFromTheStartAndIsHandedToTheShell()
        {
            Assert.True(Directory.Exists(Application.UserAppDataPath + "\\TEMP\\"));
            // Opening the log folder goes to the shell; the click is expected to throw with an
            // inner Win32Exception whose stack trace passes through OpenApplicationPath.
            Exception e = Assert.ThrowsAny<Exception>(() => Click(form, "btfilelog"));
            Assert.IsType<Win32Exception>(e.InnerException);
            Assert.Contains("OpenApplicationPath", e.InnerException.StackTrace);
        }

        [Fact]
        public void TheTwoRestoreChoicesExcludeEachOther()
        {
            CheckBox disk = Get<CheckBox>(form, "cbdskrest"), backup = Get<CheckBox>(form, "cbbackrest");
            // Checking either box unchecks the other, in both directions.
            disk.Checked = true;
            backup.Checked = true;
            Assert.False(disk.Checked);
            disk.Checked = true;
            Assert.False(backup.Checked);
        }

        [Fact]
        public void PanelLoginFollowsTheOsVersionAndFoldersAreClearedAndSent()
        {
            Select(form, TD);
            // The FTP login depends on the OS version: with a CE6 version, listing the root fails
            // with a WebException, while with CE7 the connection can clear folders.
            Set(form, "OSVERSel", "TD710-CE6-3.9");
            Assert.ThrowsAny<System.Net.WebException>(() => ((FTP.FTPclient)Call(form, "OpenFTPDevice")).ListDirectory("/"));
            Set(form, "OSVERSel", "TD710-CE7-5.1");
            FTP.FTPclient ftp = (FTP.FTPclient)Call(form, "OpenFTPDevice");
            Directory.CreateDirectory(Path.Combine(Lan, "td/Clear"));
            File.WriteAllText(Path.Combine(Lan, "td/Clear/a.bin"), "a");
            File.WriteAllText(Path.Combine(Lan, "td/Clear/b.bin"), "b");
            // FTPFilesDirectoryDelete empties the folder but keeps it and returns true; for a
            // folder that does not exist it returns false.
            Assert.True((bool)Call(form, "FTPFilesDirectoryDelete", ftp, "Clear"));
            Assert.Empty(Directory.GetFileSystemEntries(Path.Combine(Lan, "td/Clear")));
            Assert.False((bool)Call(form, "FTPFilesDirectoryDelete", ftp, "Missing"));
        }
    }
}
