/*
 * Runs the Linux devices' service jobs from the main form and checks their effect in each device's
 * file tree under Lan. The effects checked include a written serial number, a service state file
 * reading running or stopped, and removed PLC files. Each test selects PL600 or PL700 first.
 * Answer is given a click, plus a button or a file path where one is needed, and returns the texts
 * shown, which the tests compare. Jobs that end in a reset are closed with AssertResets.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static DeviceFinder.Tests.Ui;

namespace DeviceFinder.Tests
{
    // the Linux devices' service jobs over SSH, SFTP and the upgrade server
    public class LinuxServiceTests : FormTest
    {
        /// <summary>
        /// Reads a file of a device's tree under Lan, trimmed so that trailing newlines don't
        /// affect comparisons.
        /// </summary>
        static string DeviceFile(string device, string path)
        {
            return File.ReadAllText(Path.Combine(Lan, device, path)).Trim();
        }

        /// <summary>
        /// A path in the temp folder with any earlier file removed (File.Delete does nothing if it
        /// is absent), so whatever is there afterwards was written by this run.
        /// </summary>
        static string LocalFile(string name)
        {
            string path = Path.Combine(Path.GetTempPath(), name);
            File.Delete(path);
            return path;
        }

        [Fact]
        public void SerialNumberKeepsWhatFollowsMatAndIsWrittenOnTheDevice()
        {
            Select(form, PL600);
            TextBox serial = Get<TextBox>(form, "textSerialNumber");
            // Pressing Enter keeps only what follows "mat=", here SN'0123456789ABCDEF with its
            // apostrophe, and drops the rest of the scanned link.
            serial.Text = "https://www.jalvinex.net/qr.php?cod=PL600&mat=SN'0123456789ABCDEF";
            Raise(serial, "OnKeyPress", new KeyPressEventArgs('\r'));
            Assert.Equal("SN'0123456789ABCDEF", serial.Text);
            Assert.Empty(Answer(() => Click(form, "btnSerialNumberProgram")));
            // The number lands in etc/device.info as a "Serial Number = " line, with no message
            // shown.
            Assert.Contains("Serial Number = SN'0123456789ABCDEF", DeviceFile("pl600", "etc/device.info"));

            // An OS version ending in -SD marks a device booted from SD; programming is then
            // refused with a message and the file keeps the earlier number.
            Set(form, "OSVERSel", "PL600-1.4.2-SD");
            serial.Text = "SN0000000000000000000";
            Assert.Equal(new[] { "SD Boot - Serial Nuber can't be programmed on SD" }, Answer(() => Click(form, "btnSerialNumberProgram")));
            Assert.DoesNotContain("SN0000", DeviceFile("pl600", "etc/device.info"));
        }

        [Fact]
        public void AxelActivationRunsTheLicenceClientThenResets()
        {
            Select(form, PL600);
            C(form, "txtAxelLicenseServerIp").Text = "127.0.0.1";
            string[] shown = Answer(() => Click(form, "btn_AxelLicenseActivation"), DialogResult.Yes).ToArray();
            Assert.Equal("ACTIVATE axel license on PLC with IP " + PL600, shown[0]);
            Assert.Contains("licence server 127.0.0.1 refused", shown[1]);
            Assert.Equal("stopped", DeviceFile("pl600", "var/service/LLExec.service"));
            Assert.False(File.Exists(Path.Combine(Lan, "pl600/data/plc/HardwareID.txt")));
            AssertResets(form, PL600);
        }

        [Fact]
        public void LicenceBackupLandsInTheChosenFile()
        {
            // Both Linux types must write a gzip archive to the chosen path; 0x1f 0x8b are the two
            // bytes every gzip stream starts with.
            foreach (string device in new[] { PL600, PL700 })
            {
                Select(form, device);
                string local = LocalFile("backup.tgz");
                Answer(() => Click(form, "btnLicenceBackup"), path: local);
                byte[] bytes = File.ReadAllBytes(local);
                Assert.Equal(new byte[] { 0x1f, 0x8b }, bytes.Take(2));
            }

            // With the persistence script moved aside and no archive left in home/user, the backup
            // has nothing to offer and says so; the finally block puts the script back so the tree
            // is whole for other tests.
            string script = Path.Combine(Lan, "pl600/etc/persistence.d/logiclab.sh");
            File.Move(script, script + ".off");
            foreach (string archive in Directory.GetFiles(Path.Combine(Lan, "pl600/home/user"), "*.tgz"))
                File.Delete(archive);
            try
            {
                Select(form, PL600);
                Assert.Equal(new[] { "Automatic license backup not available." }, Answer(() => Click(form, "btnLicenceBackup")));
            }
            finally
            {
                File.Move(script + ".off", script);
            }
        }

        [Fact]
        public void ListsComeFromTheUpgradeServerForTheDeviceType()
        {
            // The lists depend on the device type: PL700 gets runtime, OS and package lists, with
            // package download and runtime upgrade enabled but OS upgrade not.
            Select(form, PL700);
            Click(form, "btnDownloadRuntimeFromFTP");
            Assert.Equal(new object[] { "codesyscontrol_4.9_all.deb" }, Get<ComboBox>(form, "comboRuntimeList").Items.Cast<object>());
            Assert.Equal(new object[] { "PL700-OS-2.0.swu" }, Get<ComboBox>(form, "comboListUpgradeOs").Items.Cast<object>());
            Assert.Equal(new object[] { "Example-1.0.package" }, Get<ComboBox>(form, "comboPackageList").Items.Cast<object>());
            Assert.True(C(form, "btnPackageDownload").Enabled);
            Assert.True(C(form, "btnUpgradeRuntime").Enabled);
            Assert.False(C(form, "btnUpgradeOS").Enabled);

            // PL600 gets a runtime and a tools list instead, and package download is disabled.
            Select(form, PL600);
            Click(form, "btnDownloadRuntimeFromFTP");
            Assert.Equal(new object[] { "LLExec-2.0.zip" }, Get<ComboBox>(form, "comboRuntimeList").Items.Cast<object>());
            Assert.Equal(new object[] { "PL600-Tools-1.0.zip" }, Get<ComboBox>(form, "comboToolsList").Items.Cast<object>());
            Assert.False(C(form, "btnPackageDownload").Enabled);
            Assert.Equal("List updated.", C(form, "lblUpgradeStatus").Text);

            // The status is cleared first, so an empty label after the panel's click shows the
            // button did nothing for a device that is not Linux.
            C(form, "lblUpgradeStatus").Text = "";
            Select(form, TD);
            Click(form, "btnDownloadRuntimeFromFTP");
            Assert.Equal("", C(form, "lblUpgradeStatus").Text);
        }

        [Fact]
        public void RuntimeUpgradeInstallsTheChosenRuntime()
        {
            // The runtime list is fetched before upgrading. Each upgrade shows one message,
            // installs the version named in the file (2.0, then 4.9) and leaves that runtime's
            // service running.
            Select(form, PL600);
            Click(form, "btnDownloadRuntimeFromFTP");
            Assert.Single(Answer(() => Click(form, "btnUpgradeRuntime")));
            Assert.Equal("2.0", DeviceFile("pl600", "data/plc/version.txt"));
            Assert.Equal("running", DeviceFile("pl600", "var/service/LLExecDaemon.service"));
            // The downloaded PL600 runtime is kept in the user's application data folder under
            // Linux\PL600.
            Assert.True(File.Exists(Application.UserAppDataPath + "\\Linux\\PL600\\LLExec-2.0.zip"));

            Select(form, PL700);
            Click(form, "btnDownloadRuntimeFromFTP");
            Assert.Single(Answer(() => Click(form, "btnUpgradeRuntime")));
            Assert.Equal("4.9", DeviceFile("pl700", "var/opt/codesys/version.txt"));
            Assert.Equal("running", DeviceFile("pl700", "var/service/codesyscontrol.service"));
            Assert.Equal("Upgrade Finished", C(form, "lblUpgradeStatus").Text);
        }

        [Fact]
        public void PackageDownloadLandsInTheChosenFile()
        {
            Select(form, PL700);
            Click(form, "btnDownloadRuntimeFromFTP");
            string local = LocalFile("chosen.package");
            Answer(() => Click(form, "btnPackageDownload"), path: local);
            Assert.Equal("package", File.ReadAllText(local).Trim());

            // The package's name in the current folder is removed first, so its absence after a
            // download with no path answered proves nothing was saved there.
            string unchosen = Path.Combine(Environment.CurrentDirectory, "Example-1.0.package");
            File.Delete(unchosen);
            Answer(() => Click(form, "btnPackageDownload"));
            Assert.False(File.Exists(unchosen));
            Assert.Equal("Download cancelled.", C(form, "lblUpgradeStatus").Text);
        }

        [Fact]
        public void FinalizeStopsTheRuntimeClearsThePlcAndResets()
        {
            Select(form, PL600);
            // On PL600 finalize stops the runtime daemon and removes the .bin files and retained
            // data under data/plc. On PL700 it removes the whole PlcLogic folder and then resets
            // the device.
            Click(form, "btnFinalize");
            Assert.Equal("stopped", DeviceFile("pl600", "var/service/LLExecDaemon.service"));
            Assert.Empty(Directory.GetFiles(Path.Combine(Lan, "pl600/data/plc"), "*.bin"));
            Assert.Empty(Directory.GetFiles(Path.Combine(Lan, "pl600/data/plc/Retain_data")));
            Select(form, PL700);
            Click(form, "btnFinalize");
            Assert.False(Directory.Exists(Path.Combine(Lan, "pl700/var/opt/codesys/PlcLogic")));
            AssertResets(form, PL700);
        }
    }
}
