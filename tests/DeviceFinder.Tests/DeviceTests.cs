/*
 * Drives the main form against the devices the test LAN answers with: two Linux devices (PL600,
 * PL700) and one panel (TD). It checks what the device grid, the tab pages and the network fields
 * show for each of them. Selecting a device picks the tab pages and fills the fields. Settings
 * read over the network arrive later, so such checks are wrapped in Until rather than read at
 * once. Datagram injects a raw reply for the test of a device that stops answering. The reset test
 * ends by checking that the device reports its settings again.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static DeviceFinder.Tests.Ui;

namespace DeviceFinder.Tests
{
    // finding, selecting, network settings, reset and service mode with the LAN stand-in's devices
    public class DeviceTests : FormTest
    {
        [Fact]
        public void FindsTheDevicesWithTheirFields()
        {
            // All three devices must have answered before any cell is read, since their rows
            // appear only as replies arrive.
            Assert.True(Until(() => Row(form, PL600) != null && Row(form, PL700) != null && Row(form, TD) != null));
            object[] pl600 = Row(form, PL600).Cells.Cast<DataGridViewCell>().Select(c => c.Value).ToArray();
            // Cells 0 to 3 hold name, IP address, MAC and OS version in that order; cell 4 is not
            // read as a value, only its colour is checked below.
            Assert.Equal(new object[] { "PL600-DEV1", PL600, "00:50:C2:00:00:11", "PL600-1.4.2" }, pl600.Take(4));
            // Cell 5 holds the memory size in Kb, shown with a thousands separator.
            Assert.Equal("51,200 Kb", pl600[5]);
            Assert.Equal("8,192 Kb", Row(form, TD).Cells[5].Value);
            // The panel's row carries its own name, TD710-335, which the bridge message in
            // ReceiveTests also quotes.
            Assert.Equal("TD710-335", Row(form, TD).Cells[0].Value);
            // Cell 4's back colour differs between the two Linux devices: white for PL600, yellow
            // for PL700.
            Assert.Equal(Color.White, Row(form, PL600).Cells[4].Style.BackColor);
            Assert.Equal(Color.Yellow, Row(form, PL700).Cells[4].Style.BackColor);
        }

        [Fact]
        public void ASilentDeviceLeavesAfterFivePings()
        {
            // A reply from a device not otherwise known; it carries the trailing F field, without
            // which ReceiveTests shows a FOUND_BRO reply is skipped, and its row is looked up by
            // the loopback address it is sent from.
            Datagram("FOUND_BRO  ,GONE,PL600-1.0.0,00:11:22:33:44:55,1/1/2020 0:0:0,0,F1");
            Assert.True(Until(() => Row(form, "127.0.0.1") != null, 3));
            // The row must outlive a further 3 s and then vanish within 4 s more, so its removal
            // is expected between about 3 and 7 s after it first showed.
            Wait(3);
            Assert.NotNull(Row(form, "127.0.0.1"));
            Assert.True(Until(() => Row(form, "127.0.0.1") == null, 4));
        }

        [Fact]
        public void SelectingShowsTheDeviceTypesPagesAndFields()
        {
            // The tab pages change with the selected device's type; the two Linux devices get the
            // same three pages.
            TabControl tab = Get<TabControl>(form, "Tab");
            Select(form, PL600);
            Assert.Equal(new[] { "PL600", "LinuxNetworking", "tabLinuxDevice" }, tab.TabPages.Cast<TabPage>().Select(p => p.Name));
            Assert.Equal("PL600-DEV1", C(form, "txtLinuxDeviceName").Text);
            Assert.Equal(PL600, C(form, "tbIPD_PL600").Text);
            Select(form, PL700);
            Assert.Equal(new[] { "PL700", "LinuxNetworking", "tabLinuxDevice" }, tab.TabPages.Cast<TabPage>().Select(p => p.Name));
            Assert.Equal("PL700-1.4.2", C(form, "txtLinuxOSVer").Text);
            Select(form, TD);
            // a header click, as Windows reports it (Mono raises no CellClick for the header)
            Call(form, "dG_LocalDevice_CellClick", null, new DataGridViewCellEventArgs(0, -1));
            // The header click, with row index -1, must leave the selection as it was: the six
            // pages and the fields still belong to the panel.
            Assert.Equal(new[] { "Device", "IP_Device", "Backup", "Upgrade_Device", "IDE", "CANBUS" }, tab.TabPages.Cast<TabPage>().Select(p => p.Name));
            Assert.Equal("TD710-CE7-5.1", C(form, "tbOSVER").Text);
            Assert.Equal("00:50:C2:00:00:13", C(form, "tBMAC").Text);
            Assert.Equal(TD, C(form, "tBipb").Text);
        }

        [Fact]
        public void ShowsNetworkSettingsOfLinuxDeviceAndPanel()
        {
            Select(form, PL700);
            Assert.True(Until(() => C(form, "txtLinuxIpAddress").Text == PL700, 3));
            Assert.Equal("255.255.255.0", C(form, "txtLinuxSubNet").Text);
            Assert.Equal("eth0", C(form, "txtLinuxNetworkInterface").Text);
            Assert.False(Get<CheckBox>(form, "cbxLinuxDHCP_Enable").Checked);
            Assert.Equal("DIP2_192.168.0.xx", C(form, "cbxLinuxDip2Status").Text);

            Select(form, TD);
            // With the first tab page active the panel's address field stays empty; its network
            // settings are read only when the IP_Device page, index 1 of the panel's pages, is
            // showing and the panel is selected again.
            Assert.Equal("", C(form, "tbIPdev").Text);
            Get<TabControl>(form, "Tab").SelectedIndex = 1;
            Select(form, TD);
            Assert.True(Until(() => C(form, "tbIPdev").Text == TD, 3));
            Assert.Equal("10.200.0.1", C(form, "tbGatDev").Text);
            // For a panel the address is editable, the DIP group is hidden and writing is enabled.
            Assert.False(Get<TextBox>(form, "tbIPdev").ReadOnly);
            Assert.False(Get<GroupBox>(form, "gbdip").Visible);
            Assert.True(Get<Button>(form, "btnWriteNetworkConfig").Enabled);
        }

        [Fact]
        public void WritesAPanelsSettingsAndRefusesAMalformedAddress()
        {
            // The test writes a DNS server and reads the settings back to see it stored, then
            // tries the three-octet address 10.200.0 together with a new DNS server.
            SelectOnIpPage(form);
            Assert.True(Until(() => C(form, "tbIPdev").Text == TD, 3));
            C(form, "tbDnsDev").Text = "10.200.0.53";
            Click(form, "btnWriteNetworkConfig");
            SelectOnIpPage(form);
            Assert.True(Until(() => C(form, "tbDnsDev").Text == "10.200.0.53", 3));

            C(form, "tbIPdev").Text = "10.200.0";
            C(form, "tbDnsDev").Text = "10.200.0.54";
            Click(form, "btnWriteNetworkConfig");
            // The malformed address is refused before anything is written: reading back still
            // gives the panel's own address and the DNS server of the first write, not
            // 10.200.0.54.
            Assert.StartsWith("Invalid IP address", C(form, "lbmsgdev").Text);
            SelectOnIpPage(form);
            Assert.True(Until(() => C(form, "tbIPdev").Text == TD, 3));
            Assert.Equal("10.200.0.53", C(form, "tbDnsDev").Text);
        }

        [Fact]
        public void ResetMakesTheDeviceSilentThenItAnswersAgain()
        {
            Select(form, PL600);
            Assert.True(Until(() => C(form, "txtLinuxIpAddress").Text == PL600, 3));
            // After the reset AssertResets checks the device going silent, and selecting it again
            // must then bring its settings back.
            Click(form, "BtResetLinux");
            AssertResets(form, PL600);
            Select(form, PL600);
            Assert.True(Until(() => C(form, "txtLinuxIpAddress").Text == PL600, 3));
        }

        [Fact]
        public void NineQuickClicksOnTheTabsShowTheServiceControls()
        {
            Select(form, PL600);
            TabControl tab = Get<TabControl>(form, "Tab");
            tab.SelectedTab = Get<TabPage>(form, "tabLinuxDevice");
            // Waits up to 2 s for the Linux page's backup button to show; the result is not
            // asserted.
            Until(() => C(form, "btnLicenceBackup").Visible, 2);
            // Eight clicks in a row, with no pause, must not yet reveal the service controls; the
            // ninth reveals them and adds a mode suffix to the form title.
            for (int i = 0; i < 8; i++)
                Raise(tab, "OnClick", System.EventArgs.Empty);
            Assert.False(C(form, "textSerialNumber").Visible);
            Assert.False(C(form, "btnFinalize").Visible);
            Raise(tab, "OnClick", System.EventArgs.Empty);
            Assert.True(C(form, "textSerialNumber").Visible);
            Assert.True(C(form, "btnSerialNumberProgram").Visible);
            Assert.True(C(form, "btnFinalize").Visible);
            Assert.EndsWith("JALVINEX MODE ENABLED", form.Text);
        }
    }
}
