/*
 * Shows a maximized dialog that lists a device's network interfaces and returns the one the user
 * picks. The constructor only stores the JSON text, and Load parses its "interfaces" array. Each
 * element becomes a NetworkDevice whose missing IP, netmask, Wi-Fi and traffic values are read
 * from either "config" or "addr_info" and "stats64". The list is bound to the grid. The select
 * button copies the current row into the public fields, putting defaults in place of empty cells,
 * and ends the dialog with OK.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace DeviceFinder
{
    public partial class frmNetworkDevice : Form
    {

        /// <summary>
        /// Public fields are the dialog's output. They are set only by btnInterfaceSelect_Click and
        /// have meaning only after a DialogResult of OK.
        /// </summary>
        public string JsonNetworkDetail;
        public string InterfaceName;
        public string WlanIPAddress;
        public string MacAddress;
        public string WlanBroadcastAddress;
        public string Netmask;
        public string Broadcast;
        public string WifiMode;
        public string CountryCode;
        public string Channel;
        public string ssid;
        public string WpaPassphrase;
        /// <summary>
        /// The JSON is stored before InitializeComponent, but it is not parsed until the Load
        /// event.
        /// </summary>
        public frmNetworkDevice(string Messages)
        {
            JsonNetworkDetail = Messages;
            InitializeComponent();
        }

        private void frmNetworkDevice_Load(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Maximized;
            ShowNetworkConfiguration();
        }

        private void ShowNetworkConfiguration()
        {
            try
            {
                // Invalid JSON, or JSON without an "interfaces" array, fails here and goes to the
                // outer catch. The grid then stays hidden, since the designer sets it invisible.
                JObject results = JObject.Parse(JsonNetworkDetail);
                List<JToken> interfaces = results["interfaces"].Children().ToList();
                IList<NetworkDevice> networkDevices = new List<NetworkDevice>();
                int index = 0;
                foreach (JToken networkInterface in interfaces)
                {

                    // ToObject fills the properties whose names match keys of the element, such as
                    // ifname, address, operstate, link_type and mtu. The rest are filled from
                    // nested objects below.
                    NetworkDevice NetworkDevice = networkInterface.ToObject<NetworkDevice>();

                    // index follows the same element as networkInterface. Each element needs a
                    // "config" key, because a missing one throws to the outer catch and drops the
                    // whole list. A non-empty config selects this branch, and an empty one selects
                    // the addr_info branch.
                    if (results["interfaces"][index]["config"].Children().ToList().Count > 0)
                    {

                        try
                        {

                            // The config object must be flat with scalar values to fit a string
                            // dictionary. address, netmask and broadcast must be present, but the
                            // Wi-Fi keys may be absent and are left null.
                            Dictionary<string, string> IPInfoDictInfo = JsonConvert.DeserializeObject<Dictionary<string, string>>(results["interfaces"][index]["config"].ToString());
                            // If a required key is missing, KeyNotFoundException reaches the empty
                            // catch. Properties set before it keep their values and the later ones
                            // stay null.
                            NetworkDevice.ipaddress = IPInfoDictInfo["address"].Trim();
                            NetworkDevice.netmask = IPInfoDictInfo["netmask"].Trim();
                            NetworkDevice.broadcast = IPInfoDictInfo["broadcast"].Trim();
                            NetworkDevice.wifimode = IPInfoDictInfo.ContainsKey("wifi-mode") ? IPInfoDictInfo["wifi-mode"] : null;
                            NetworkDevice.country_code = IPInfoDictInfo.ContainsKey("country_code") ? IPInfoDictInfo["country_code"] : null;
                            NetworkDevice.channel = IPInfoDictInfo.ContainsKey("channel") ? IPInfoDictInfo["channel"] : null;
                            NetworkDevice.ssid = IPInfoDictInfo.ContainsKey("ssid") ? IPInfoDictInfo["ssid"] : null;
                            NetworkDevice.wpa_passphrase = IPInfoDictInfo.ContainsKey("wpa_passphrase") ? IPInfoDictInfo["wpa_passphrase"] : null;

                            // rx and tx come from stats64. Numeric JSON values arrive as strings.
                            Dictionary<string, string> IPInfoRxStats = JsonConvert.DeserializeObject<Dictionary<string, string>>(results["interfaces"][index]["stats64"]["rx"].ToString());
                            NetworkDevice.statRxByte = IPInfoRxStats["bytes"];
                            NetworkDevice.statRxError = IPInfoRxStats["errors"];

                            Dictionary<string, string> IPInfoTxStats = JsonConvert.DeserializeObject<Dictionary<string, string>>(results["interfaces"][index]["stats64"]["tx"].ToString());
                            NetworkDevice.statTxByte = IPInfoTxStats["bytes"];
                            NetworkDevice.statTxError = IPInfoTxStats["errors"];
                        }
                        catch
                        {

                        }
                    }
                    else
                    {
                        try
                        {
                            Dictionary<string, string> IPInfoDict = JsonConvert.DeserializeObject<Dictionary<string, string>>(results["interfaces"][index]["addr_info"][0].ToString());
                            NetworkDevice.ipaddress = IPInfoDict["local"].Trim();
                            NetworkDevice.broadcast = IPInfoDict["broadcast"].Trim();

                            Dictionary<string, string> IPInfoRxStats = JsonConvert.DeserializeObject<Dictionary<string, string>>(results["interfaces"][index]["stats64"]["rx"].ToString());
                            NetworkDevice.statRxByte = IPInfoRxStats["bytes"];
                            NetworkDevice.statRxError = IPInfoRxStats["errors"];

                            Dictionary<string, string> IPInfoTxStats = JsonConvert.DeserializeObject<Dictionary<string, string>>(results["interfaces"][index]["stats64"]["tx"].ToString());
                            NetworkDevice.statTxByte = IPInfoTxStats["bytes"];
                            NetworkDevice.statTxError = IPInfoTxStats["errors"];
                        }
                        catch
                        {

                        }

                    }
                    // The row is added even when the inner parse failed partway, so every
                    // interface appears in the grid, some with empty cells.
                    index++;
                    networkDevices.Add(NetworkDevice);
                }
                dataGridNetwork.Rows.Clear();
                // Binding generates one column per NetworkDevice property, named after that
                // property. btnInterfaceSelect_Click looks cells up by these names, so renaming a
                // property breaks that lookup.
                dataGridNetwork.DataSource = networkDevices;
                dataGridNetwork.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
                dataGridNetwork.Visible = true;
                lblMessages.Text = "Double click on the row to select the device.";
            }
            catch
            {
                lblMessages.Text = "Error retrieving configuration, close the form and click on the device row again.";
                dataGridNetwork.Rows.Clear();
            }
        }

        /// <summary>
        /// A flat row model for the grid. Its property names serve at once as JSON keys for
        /// ToObject and as column names.
        /// </summary>
        public class NetworkDevice
        {
            public string ifname { get; set; }
            public string ipaddress { get; set; }
            public string broadcast { get; set; }
            public string netmask { get; set; }
            public string wifimode { get; set; }
            public string country_code { get; set; }
            public string channel { get; set; }
            public string ssid { get; set; }
            public string wpa_passphrase { get; set; }
            public string dip { get; set; }
            public string statRxByte { get; set; }
            public string statRxError { get; set; }
            public string statTxByte { get; set; }
            public string statTxError { get; set; }

            public string address { get; set; }
            public string family { get; set; }
            public string operstate { get; set; }
            public string link_type { get; set; }
            public int mtu { get; set; }
        }

        /// <summary>
        /// The properties mirror keys of an addr_info entry, such as local, broadcast and
        /// prefixlen.
        /// </summary>
        public class AddressInfo
        {
            public string address { get; set; }
            public string netmask { get; set; }
            public string broadcast { get; set; }
            public string family { get; set; }
            public string local { get; set; }
            public string prefixlen { get; set; }
            public string scope { get; set; }
            public string label { get; set; }


            public double valid_life_time { get; set; }
            public double preferred_life_time { get; set; }
        }

        private void dataGridNetwork_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void btnInterfaceSelect_Click(object sender, EventArgs e)
        {
            // With no current row, for example when the grid is empty, the dialog stays open and
            // no output is set.
            if (dataGridNetwork.CurrentRow == null) return;

            // ifname and address are read without a null check, so a row lacking either throws
            // here.
            InterfaceName = dataGridNetwork.CurrentRow.Cells["ifname"].Value.ToString();
            if (dataGridNetwork.CurrentRow.Cells["ipaddress"].Value != null)
            {
                WlanIPAddress = dataGridNetwork.CurrentRow.Cells["ipaddress"].Value.ToString();
            }
            else
            {
                // Each field below follows the same pattern: use the cell value, or use a fixed
                // default when the cell is null because parsing left that property unset.
                WlanIPAddress = "192.168.50.1";
            }
            MacAddress = dataGridNetwork.CurrentRow.Cells["address"].Value.ToString();
            if (dataGridNetwork.CurrentRow.Cells["broadcast"].Value != null)
            {
                WlanBroadcastAddress = dataGridNetwork.CurrentRow.Cells["broadcast"].Value.ToString();
            }
            else
            {
                WlanBroadcastAddress = "192.168.50.255";
            }
            if (dataGridNetwork.CurrentRow.Cells["netmask"].Value != null)
            {
                Netmask = dataGridNetwork.CurrentRow.Cells["netmask"].Value.ToString();
            }
            else
            {
                Netmask = "255.255.255.0";
            }
            if (dataGridNetwork.CurrentRow.Cells["wifimode"].Value != null)
            {
                WifiMode = dataGridNetwork.CurrentRow.Cells["wifimode"].Value.ToString();
            }
            else
            {
                WifiMode = "AP";
            }
            if (dataGridNetwork.CurrentRow.Cells["country_code"].Value != null)
            {
                CountryCode = dataGridNetwork.CurrentRow.Cells["country_code"].Value.ToString();
            }
            else
            {
                CountryCode = "IT";
            }
            if (dataGridNetwork.CurrentRow.Cells["channel"].Value != null)
            {
                Channel = dataGridNetwork.CurrentRow.Cells["channel"].Value.ToString();
            }
            else
            {
                Channel = "1";
            }
            if (dataGridNetwork.CurrentRow.Cells["ssid"].Value != null)
            {
                ssid = dataGridNetwork.CurrentRow.Cells["ssid"].Value.ToString();
            }
            else
            {
                ssid = "PLC";
            }

            if (dataGridNetwork.CurrentRow.Cells["wpa_passphrase"].Value != null)
            {
                WpaPassphrase = dataGridNetwork.CurrentRow.Cells["wpa_passphrase"].Value.ToString();
            }
            else
            {
                WpaPassphrase = "1234567890";
            }
            // For a modal dialog, setting DialogResult already ends it. Closing any other way
            // gives Cancel, which tells the caller to ignore the fields.
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
