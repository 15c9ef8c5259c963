/*
 * Shows existing WLAN settings in a dialog, lets the user pick AP or Client mode with optional
 * DHCP, and turns the choice into a single-line JSON object. The constructor stores the incoming
 * values, Load copies them into the text boxes and sets the mode radio button, and the radio and
 * checkbox handlers both end in WlanGuiUpdate, which fills derived fields and enables or disables
 * inputs. On send, the dictionary is filled for the current mode, serialised, and the JSON is put
 * in the form's Text before closing with OK; cancel empties Text and closes with Cancel.
 */
using DeviceFinder.Properties;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace DeviceFinder
{
    public partial class FrmWlanConfig : Form
    {
        string jsonWlanSetup;        
        string wlanName = "";
        /// <summary>
        /// Set only by SelectNetworkMode from the radio buttons; it stays empty until Load first
        /// calls it.
        /// </summary>
        string NetworkMode = ""; // Client or AP
        string IPaddr = "";
        string BroadcastAddr = "";

        string wlan_NetMask;
        string wlan_WifiMode;
        string wlan_CountryCode;
        string wlan_Channel;
        string wlan_SSID;
        string wlan_WpaPassphrase;

        /// <summary>
        /// Dictionary.Add throws on a repeated key, so this map is filled once per dialog, right
        /// before the form closes.
        /// </summary>
        Dictionary<string, string> wlanconfig = new Dictionary<string, string>();

        /// <summary>
        /// Values are only stored here; they replace the designer defaults in the text boxes when
        /// Load runs, not at construction.
        /// </summary>
        public FrmWlanConfig(string WlanInterfaceName, string IP, string Broadcast, string NetMask, string WifiMode, string CountryCode, string Channel, string SSID, string WpaPassphrase)
        {
            this.wlanName = WlanInterfaceName;

            this.IPaddr = IP;
            this.BroadcastAddr = Broadcast;

            this.wlan_NetMask = NetMask;
            this.wlan_WifiMode = WifiMode;
            this.wlan_CountryCode = CountryCode;
            this.wlan_Channel = Channel;
            this.wlan_SSID = SSID;
            this.wlan_WpaPassphrase = WpaPassphrase;

            InitializeComponent();
        }

        private void frmWlanConfig_Load(object sender, EventArgs e)
        {
            txtNetMask.Text = wlan_NetMask;
            txtSSID.Text = wlan_SSID;
            txtPassword.Text = wlan_WpaPassphrase;
            txtWlanInterfaceName.Text = wlanName;
            txtAddress.Text = IPaddr;
            txtBroadcast.Text = BroadcastAddr;

            // Any mode other than exactly "AP", including null, falls back to Client.
            if (wlan_WifiMode == "AP")
            {
                radioNetworkMode_AP.Checked = true;
                
            }
            else
            {
                radioNetworkMode_Client.Checked = true;
            }

            // Needed because Client is already checked by the designer, so setting it again raises
            // no CheckedChanged and NetworkMode would otherwise stay empty.
            SelectNetworkMode();

            WlanGuiUpdate();
        }


        private void btnWlanWriteConfig_Click(object sender, EventArgs e)
        {
            GenerateWlanConfigString();

            // Formatting.None gives one line, for example
            // {"NetworkInterface":"wlan0","SSID":"PL600","Mode":"Client",...} with keys in the
            // order they were added.
            jsonWlanSetup = JsonConvert.SerializeObject(wlanconfig, Formatting.None);

            Text = jsonWlanSetup;
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// AP always sends address and netmask, plus the DHCP range only when DHCP is checked;
        /// Client sends address and netmask only when DHCP is off. With an empty NetworkMode
        /// nothing is added and the JSON is "{}".
        /// </summary>
        void GenerateWlanConfigString()
        {
            if (NetworkMode == "AP")
            {
                wlanconfig.Add("NetworkInterface", txtWlanInterfaceName.Text);
                wlanconfig.Add("SSID", txtSSID.Text);
                wlanconfig.Add("Mode", NetworkMode);
                wlanconfig.Add("Address", txtAddress.Text);
                wlanconfig.Add("NetMask", txtNetMask.Text);    
                wlanconfig.Add("Password", txtPassword.Text);
                wlanconfig.Add("Country", wlan_CountryCode);

                if (chbDhcpEnable.Checked)
                {
                    wlanconfig.Add("DHCPStart", txtDHCPRangeStart.Text);
                    wlanconfig.Add("DHCPEnd", txtDHCPRangeStop.Text);
                }                
                
            }

            if (NetworkMode == "Client")
            {
                wlanconfig.Add("NetworkInterface", txtWlanInterfaceName.Text);
                wlanconfig.Add("SSID", txtSSID.Text);
                wlanconfig.Add("Mode", NetworkMode);
                wlanconfig.Add("Country", wlan_CountryCode);
                wlanconfig.Add("Password", txtPassword.Text);

                if (!chbDhcpEnable.Checked)
                {
                    wlanconfig.Add("Address", txtAddress.Text);
                    wlanconfig.Add("NetMask", txtNetMask.Text);                    
                } 
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Cleared so that no JSON is left in Text after a cancel.
            Text = "";
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void radioNetworkMode_AP_CheckedChanged(object sender, EventArgs e)
        {
            SelectNetworkMode();
        }

        private void radioNetworkMode_Client_CheckedChanged(object sender, EventArgs e)
        {
            SelectNetworkMode();
        }
        private void chbDhcpEnable_CheckedChanged(object sender, EventArgs e)
        {           
            WlanGuiUpdate();
        }
        /// <summary>
        /// The checks are independent; if neither radio is checked, NetworkMode keeps its previous
        /// value.
        /// </summary>
        void SelectNetworkMode()
        {
            if (radioNetworkMode_AP.Checked)
            {
                NetworkMode = "AP";
            }

            if (radioNetworkMode_Client.Checked)
            {
                NetworkMode = "Client";
            }

            WlanGuiUpdate();
        }

        void WlanGuiUpdate()
        {

            string[] wlanAddress = txtAddress.Text
                                        .Split('.')
                                        .Select(str => str.Trim())
                                        .ToArray();
            if (wlanAddress.Length >= 3)
            {
                string subnetPrefix = wlanAddress[0] + "." + wlanAddress[1] + "." + wlanAddress[2] + ".";

                // The range boxes are rewritten on every call, so any edit the user made to them
                // is replaced whenever the mode or the DHCP checkbox changes.
                txtDHCPRangeStart.Text = subnetPrefix+"100";
                txtDHCPRangeStop.Text = subnetPrefix+"200";
                if (txtBroadcast.Text == "") txtBroadcast.Text = subnetPrefix + "255";
            }
            if (txtNetMask.Text == "") txtNetMask.Text = "255.255.255.0";

            // In AP mode only the DHCP range boxes follow the checkbox; the address, broadcast and
            // netmask boxes keep their current enabled state.
            if (NetworkMode == "AP")
            {
                if (chbDhcpEnable.Checked)
                {
                    txtDHCPRangeStart.Enabled = true;
                    txtDHCPRangeStop.Enabled = true;                    
                }
                else
                {
                    txtDHCPRangeStart.Enabled = false;
                    txtDHCPRangeStop.Enabled = false;
                }                

            }

            // A client never serves DHCP, so the range boxes are always disabled; the static
            // address fields are disabled only when DHCP is checked.
            if (NetworkMode == "Client")
            {
                if (chbDhcpEnable.Checked)
                {
                    txtDHCPRangeStart.Enabled = false;
                    txtDHCPRangeStop.Enabled = false;

                    txtAddress.Enabled = false;
                    txtBroadcast.Enabled = false;
                    txtNetMask.Enabled = false;

                }
                else
                {
                    txtDHCPRangeStart.Enabled = false;
                    txtDHCPRangeStop.Enabled = false;

                    txtAddress.Enabled = true;
                    txtBroadcast.Enabled = true;
                    txtNetMask.Enabled = true;
                }                
            }
        }
    }
}
