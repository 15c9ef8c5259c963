/*
 * Exercises the network interface picker, the Wi-Fi settings dialog and the UDP broadcast helper
 * directly, without the main form. Each dialog is built with its input, shown, driven through its
 * controls and read back through its properties or its title. The picker takes a JSON interface
 * list and hands back the chosen interface's settings. The Wi-Fi dialog turns its fields into a
 * JSON command placed in its Text. The broadcast helper sends probes and settings to port 9999 and
 * passes text arriving on port 8888 to a callback until its listen flag is cleared.
 */
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using DorraNix;
using Xunit;
using static DeviceFinder.Tests.Ui;

namespace DeviceFinder.Tests
{
    // the classes that no screen of this version opens, used as their callers would
    public class DialogTests
    {
        /// <summary>
        /// Two interfaces: eth0 has its address only in addr_info and an empty config, while wlan0
        /// has it only in its config and an empty addr_info, so both sources are exercised. The
        /// statistics counts are JSON strings, not numbers.
        /// </summary>
        const string Interfaces = "{\"interfaces\":[" +
            "{\"ifname\":\"eth0\",\"address\":\"00:50:c2:00:00:11\",\"operstate\":\"UP\",\"mtu\":1500,\"config\":{}," +
            "\"addr_info\":[{\"local\":\"10.200.0.11\",\"broadcast\":\"10.200.0.255\"}],\"stats64\":{\"rx\":{\"bytes\":\"100\",\"errors\":\"0\"},\"tx\":{\"bytes\":\"200\",\"errors\":\"1\"}}}," +
            "{\"ifname\":\"wlan0\",\"address\":\"00:50:c2:00:00:99\",\"operstate\":\"UP\",\"mtu\":1500,\"addr_info\":[]," +
            "\"config\":{\"address\":\"10.9.0.1\",\"netmask\":\"255.255.0.0\",\"broadcast\":\"10.9.255.255\",\"wifi-mode\":\"Client\",\"country_code\":\"DE\",\"channel\":\"6\",\"ssid\":\"Plant\",\"wpa_passphrase\":\"secret\"}," +
            "\"stats64\":{\"rx\":{\"bytes\":\"300\",\"errors\":\"0\"},\"tx\":{\"bytes\":\"400\",\"errors\":\"0\"}}}]}";

        /// <summary>
        /// Shows a new picker, makes the cell of the row with the given ifname current and presses
        /// select; Single fails the test unless exactly one row matches. The dialog is returned
        /// open so its properties can be read.
        /// </summary>
        static frmNetworkDevice PickInterface(string ifname)
        {
            frmNetworkDevice dialog = new frmNetworkDevice(Interfaces);
            dialog.Show();
            DataGridView grid = Get<DataGridView>(dialog, "dataGridNetwork");
            grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["ifname"].Value == ifname).Cells["ifname"];
            Click(dialog, "btnInterfaceSelect");
            return dialog;
        }

        [Fact]
        public void NetworkDeviceListsTheInterfacesAndHandsBackTheChosenOne()
        {
            frmNetworkDevice wlan = PickInterface("wlan0");
            Assert.Equal(DialogResult.OK, wlan.DialogResult);
            // For wlan0 every value, the address included, comes from its config block, since its
            // addr_info is empty.
            Assert.Equal(new[] { "wlan0", "10.9.0.1", "00:50:c2:00:00:99", "10.9.255.255", "255.255.0.0", "Client", "DE", "6", "Plant", "secret" },
                new[] { wlan.InterfaceName, wlan.WlanIPAddress, wlan.MacAddress, wlan.WlanBroadcastAddress, wlan.Netmask, wlan.WifiMode, wlan.CountryCode, wlan.Channel, wlan.ssid, wlan.WpaPassphrase });

            using (frmNetworkDevice listed = new frmNetworkDevice(Interfaces))
            {
                listed.Show();
                DataGridViewRow row = Get<DataGridView>(listed, "dataGridNetwork").Rows[0];
                // The grid takes eth0's address from addr_info.local and copies rx bytes and tx
                // errors as the strings "100" and "1".
                Assert.Equal(new object[] { "eth0", "10.200.0.11", "100", "1" }, new[] { "ifname", "ipaddress", "statRxByte", "statTxError" }.Select(c => row.Cells[c].Value));
            }
            frmNetworkDevice eth = PickInterface("eth0");
            Assert.Equal(new[] { "10.200.0.11", "255.255.255.0", "AP", "IT", "1", "PLC", "1234567890" },
                new[] { eth.WlanIPAddress, eth.Netmask, eth.WifiMode, eth.CountryCode, eth.Channel, eth.ssid, eth.WpaPassphrase });

            using (frmNetworkDevice broken = new frmNetworkDevice("not json"))
            {
                broken.Show();
                // Unparsable JSON leaves an error in the message label, and pressing select then
                // leaves DialogResult at None.
                Assert.StartsWith("Error retrieving configuration", Get<Label>(broken, "lblMessages").Text);
                Click(broken, "btnInterfaceSelect");
                Assert.Equal(DialogResult.None, broken.DialogResult);
            }
        }

        /// <summary>
        /// Builds the Wi-Fi dialog for wlan0 with fixed values, sets DHCP, presses the given button
        /// and returns the dialog's Text, where the JSON result lands; ip lets a test blank the
        /// address.
        /// </summary>
        static string WlanConfig(string mode, bool dhcp, string button = "btnWlanWriteConfig", string ip = "10.9.0.1")
        {
            FrmWlanConfig dialog = new FrmWlanConfig("wlan0", ip, "10.9.255.255", "255.255.0.0", mode, "IT", "6", "Plant", "secret");
            dialog.Show();
            Get<CheckBox>(dialog, "chbDhcpEnable").Checked = dhcp;
            Click(dialog, button);
            return dialog.Text;
        }

        [Fact]
        public void WlanConfigReturnsTheJsonForEachMode()
        {
            Assert.Equal("{\"NetworkInterface\":\"wlan0\",\"SSID\":\"Plant\",\"Mode\":\"AP\",\"Address\":\"10.9.0.1\",\"NetMask\":\"255.255.0.0\",\"Password\":\"secret\",\"Country\":\"IT\",\"DHCPStart\":\"10.9.0.100\",\"DHCPEnd\":\"10.9.0.200\"}", WlanConfig("AP", true));
            Assert.DoesNotContain("DHCP", WlanConfig("AP", false));
            // Client mode puts Country and Password before the address, a key order unlike AP's,
            // and writes Address and NetMask only without DHCP; with DHCP and a blank address they
            // are left out too.
            Assert.Equal("{\"NetworkInterface\":\"wlan0\",\"SSID\":\"Plant\",\"Mode\":\"Client\",\"Country\":\"IT\",\"Password\":\"secret\",\"Address\":\"10.9.0.1\",\"NetMask\":\"255.255.0.0\"}", WlanConfig("Client", false));
            Assert.DoesNotContain("Address", WlanConfig("Client", true));
            Assert.Equal("{\"NetworkInterface\":\"wlan0\",\"SSID\":\"Plant\",\"Mode\":\"Client\",\"Country\":\"IT\",\"Password\":\"secret\"}", WlanConfig("Client", true, ip: ""));
            // Cancel leaves the Text empty, so a caller can tell that no command was made.
            Assert.Equal("", WlanConfig("AP", true, "btnCancel"));
        }

        [Fact]
        public void SocketBroadcastProbesAndModifiesOnPort9999AndHandsOnWhatReaches8888()
        {
            SocketBroadcast broadcast = new SocketBroadcast();
            // Binding port 9999 here receives what the helper sends to devices.
            using (UdpClient server = new UdpClient(9999))
            {
                IPEndPoint from = null;
                broadcast.findDevice();
                // The probe is two CRLF-ended lines carrying a fresh message id of 32 hex digits;
                // modifyIP sends its argument unchanged.
                Assert.Matches("^url:probe\r\nmsg_id:[0-9a-f]{32}\r\n$", Encoding.ASCII.GetString(server.Receive(ref from)));
                broadcast.modifyIP("url:set_network\r\nip=10.200.0.50\r\n");
                Assert.Equal("url:set_network\r\nip=10.200.0.50\r\n", Encoding.ASCII.GetString(server.Receive(ref from)));
            }
            string received = null;
            // receiveBroadcast runs until its flag is cleared, so it gets a background thread that
            // cannot keep the test process alive; its callback records the text it is given.
            Thread receiver = new Thread(() => broadcast.receiveBroadcast(msg => received = msg)) { IsBackground = true };
            receiver.Start();
            // The reply is sent anew on each try, since the listener may not yet be bound to 8888
            // when the first one goes out; 18 is the ASCII byte length of the text, 10 plus 8.
            Assert.True(Until(() =>
            {
                using (UdpClient device = new UdpClient())
                    device.Send(Encoding.ASCII.GetBytes("msg_id:1\r\ncode:0\r\n"), 18, new IPEndPoint(IPAddress.Loopback, 8888));
                return received != null;
            }, 5));
            Assert.Equal("msg_id:1\r\ncode:0\r\n", received);
            // Clearing IS_LISTEN is not enough on its own: a one-byte datagram goes out on each
            // try so that a receive waiting on the port returns and the loop can see the flag and
            // end the thread.
            Set(broadcast, "IS_LISTEN", false);
            Assert.True(Until(() =>
            {
                using (UdpClient device = new UdpClient())
                    device.Send(new byte[1], 1, new IPEndPoint(IPAddress.Loopback, 8888));
                return !receiver.IsAlive;
            }, 5));
        }
    }
}
