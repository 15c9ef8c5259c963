/*
 * Finds devices on the local network over UDP port 12346, keeps a table of them with a per-entry
 * life counter, and drives the device pages from the selected one. A ping timer broadcasts a
 * discovery request and ages out the table, while a receive timer drains the UDP socket. Replies
 * go through Add_IP into IPlive, and the grid is rebuilt from that array. Clicking a row fills the
 * shared selection fields (IPSel, MACSel, OSVERSel, DEVNAMESel) and rebuilds the tab set.
 * UpgradeDevice then uses those fields on a worker thread for the FTP upgrade, and JobInCorso
 * blocks row clicks until it ends.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Net.NetworkInformation;
using System.Data;
using System.Drawing;
using RestSharp;
using Renci.SshNet;
using Renci.SshNet.Common;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;


namespace DeviceFinder
{
    public partial class FormMain : Form
    {
        private void TimerRX12346_Tick(object sender, EventArgs e)
        {            
            // Poll driven by a timer on the UI thread, so Receive_Device can write to controls
            // directly without Invoke.
            Receive_Device();            
        }

        private void TimerPing_Tick(object sender, EventArgs e)
        {   
            int ii;
            // Starts as true, so the grid is cleared and rebuilt on every tick, whether or not an
            // entry expired.
            bool refresh = true;
            // One buffer is reused for every row; Rows.Add copies the values into new cells, so
            // overwriting it for the next device does not change rows already added.
            String[] newrow = new string[10];
            // Replies to this broadcast come back in through Receive_Device on the receive timer,
            // and Add_IP sets live back to 5. A device that misses five ticks in a row therefore
            // reaches 0 here and is cleared.
            Send_WHOAREYOU();
            for (ii = 0; ii < IPlive.Length; ii++)
            {
                if (IPlive[ii].ip != null)
                {
                    // Only occupied slots (ip not null) are aged; free slots are left alone so
                    // Add_IP can reuse them.
                    IPlive[ii].live--;
                    if (IPlive[ii].live == 0)
                    {
                        // Setting ip to null frees the slot for Add_IP, and setting mac to null
                        // hides it from the grid loop below and from the MAC lookup in Add_IP.
                        IPlive[ii].ip = null;
                        IPlive[ii].name = null;
                        IPlive[ii].mac = null;
                        IPlive[ii].osver = null;
                        IPlive[ii].freeram = null;
                        refresh = true;
                        IPlive[ii].rtc = null;
                    }
                }
            }
            if (refresh)
            {
                // Stays -1 when the previously selected IP is no longer listed. Rows[-1] then
                // throws, and the catch below clears CurrentCell.
                int selectedRow = -1;
                dG_LocalDevice.Rows.Clear();
                int jj = 0;
                for (ii = 0; ii < IPlive.Length; ii++)
                {
                    if (IPlive[ii].mac != null)
                    {
                        // The cells are filled in grid column order: 0 name, 1 IP, 2 MAC, 3 OS
                        // version, 4 clock, 5 free RAM. The CellClick handler reads the selection
                        // back by these same indexes.
                        newrow[1] = IPlive[ii].ip;

                        // jj counts only the rows actually added, so it matches the grid row
                        // index, while ii also counts empty slots.
                        if (newrow[1] == IPSel)
                            selectedRow = jj;

                        newrow[0] = IPlive[ii].name;
                        newrow[2] = IPlive[ii].mac;
                        newrow[3] = IPlive[ii].osver;
                        try
                        {
                            // Drops the first character of the reported value before parsing. For
                            // example "x2097152" gives 2097152, which becomes 2048 with the /1024
                            // branch and is shown as "2,048 Kb" with the current culture's group
                            // separator.
                            int ram = int.Parse(IPlive[ii].freeram.Substring(1).Trim()); //legge i byte di ram
                            // Substring(0, 6) throws for an OS string shorter than six characters.
                            // The catch then shows the raw free-RAM text, and the same happens
                            // when the RAM text is not numeric.
                            string strOsVersion = IPlive[ii].osver.Trim().Substring(0, 6);
                            // For the three listed prefixes the number is shown as received,
                            // without dividing by 1024; every other prefix is divided.
                            if (!(strOsVersion== "PL600-" || strOsVersion == "PL700-" || strOsVersion == "CNV600"))
                                newrow[5] = String.Format("{0:n0}", ram / 1024) + " Kb";//converte in Kb
                            else
                                newrow[5] = String.Format("{0:n0}", ram) + " Kb";//non converte in Kb
                        }
                        catch
                        {
                            newrow[5] = IPlive[ii].freeram;
                        }
                        // convtime sets the shared flag timeok as a side effect, so it has to run
                        // before timeok is read below to colour this same row. A null rtc makes
                        // Trim throw here, and nothing in this method catches it.
                        newrow[4] = convtime(IPlive[ii].rtc.Trim());
                        dG_LocalDevice.Rows.Add(newrow);
                        // The row just added is the last one, so RowCount - 1 addresses its clock
                        // cell.
                        int ri = dG_LocalDevice.RowCount;
                        if (timeok)
                        {
                            dG_LocalDevice[4, ri - 1].Style.BackColor = Color.White;
                        }
                        else
                        {
                            // Yellow marks a device clock at least 59 seconds away from the PC
                            // clock.
                            dG_LocalDevice[4, ri - 1].Style.BackColor = Color.Yellow;
                        }
                        jj++;
                    }
                }
                try
                {
                    dG_LocalDevice.CurrentCell = dG_LocalDevice.Rows[selectedRow].Cells[0];
                }
                catch
                {
                    dG_LocalDevice.CurrentCell = null;
                }
            }

        }

       

        //fa il reset del device.
        //reset the device.
        void BtResetLinux_Click(object sender, EventArgs e)
        {
            // The MAC follows the command after a comma. The command is broadcast rather than sent
            // to one IP, so the device matches it by MAC.
            string cmd = "RESETM***:," + MACSel.Trim();
            Send_Device_Broadcast(cmd);
        }
       
        //invia un comando in brodcast.
        //send the command in broadcast.
        private void Send_Device_Broadcast(string cmd)
        {
            // Every outgoing frame is addressed to the limited broadcast address on port 12346,
            // the same port that replies are read from.
            IPEndPoint sendClient = new IPEndPoint(IPAddress.Broadcast, 12346);

            foreach (NetworkInterface nic in NetworkInterface.GetAllNetworkInterfaces())
            {
                try
                {
                    // Sends one datagram from each IPv4 address of each network interface, so the
                    // broadcast reaches every attached subnet and not just the one the default
                    // route uses.
                    foreach (UnicastIPAddressInformation ip in nic.GetIPProperties().UnicastAddresses)
                    {
                        if (ip.Address.AddressFamily == AddressFamily.InterNetwork)
                        {
                            using (Socket UDPSocket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp))
                            {
                                // Sending to the broadcast address fails unless SO_BROADCAST is
                                // set on the socket.
                                UDPSocket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.Broadcast,1);
                                IPEndPoint ipend = new IPEndPoint(ip.Address, 12346); 

                                // Binding to the interface address picks which network the
                                // broadcast leaves through. If the bind fails, for example because
                                // the port is already taken on that address, the exception jumps
                                // to the catch and the rest of that interface's addresses are
                                // skipped.
                                UDPSocket.Bind(ipend);

                                // All frames are UTF-16 little-endian (Encoding.Unicode), and
                                // Receive_Device decodes replies the same way; an ASCII frame
                                // would not match on the device side.
                                byte[] sendframe = System.Text.Encoding.Unicode.GetBytes(cmd);
                                UDPSocket.SendTo(sendframe, sendClient);
                                UDPSocket.Close();
                            }

                        }
                    }
                }
                catch 
                {
                }
            }
        }

        private void Send_WHOAREYOU()
        {
            Send_Device_Broadcast("WHOAREYOU:");
        }

        //controlla che sia un indirizzo IPv4
        //check that it is an IPv4 address
        private bool CheckIPValid(string strIP)
        {
            IPAddress address;
            // The check for four dot-separated parts is needed because IPAddress.TryParse also
            // accepts short forms such as "10.1". Together the checks accept only a dotted-quad
            // IPv4 address. A null or invalid value also posts a red message through LabDEVRed.
            if (strIP != null && strIP.Trim().Split('.').Length == 4 && IPAddress.TryParse(strIP.Trim(), out address) && address.AddressFamily == AddressFamily.InterNetwork)
                return true;
            LabDEVRed("Invalid IP address: " + strIP);
            return false;
        }

        //il dispositivo conferma il bridge LAN>CAN1
        //the device confirms the LAN>CAN1 bridge
        private void InitBridgeCan()
        {
            LabDEVRed("LAN>CAN1 bridge active: " + DEVNAMESel + " " + IPSel);
        }

        private void SendDeviceIP(string cmd)
        {
            // Sends a unicast command to the address typed in tbIP; the overload below takes the
            // address as a parameter instead. Both use the same port and encoding as the broadcast
            // path.
            if (CheckIPValid(tbIP.Text) == false) return;
            UdpClient FrameUdpSend = new UdpClient();
            IPEndPoint sendIPD = new IPEndPoint(IPAddress.Parse(tbIP.Text), 12346);
            byte[] sendframe = System.Text.Encoding.Unicode.GetBytes(cmd);
            FrameUdpSend.Send(sendframe, sendframe.Length, sendIPD);
            FrameUdpSend.Close();
        }
        private void SendDeviceIP(string cmd,string ip)
        {
            if (CheckIPValid(ip) == false) return;
            UdpClient FrameUdpSend = new UdpClient();
            IPEndPoint sendIPD = new IPEndPoint(IPAddress.Parse(ip), 12346);
            byte[] sendframe = System.Text.Encoding.Unicode.GetBytes(cmd);
            FrameUdpSend.Send(sendframe, sendframe.Length, sendIPD);
            FrameUdpSend.Close();
        }
        //aggiunge un dispositivo alla lista IP
        //add a device to the list IP
        private void Add_IP(String[] row)
        {
            int ii;
            // Devices are keyed by MAC, so a device that changes IP updates its existing slot
            // instead of taking a second one.
            int index = Array.FindIndex(IPlive, ipRow => ipRow.mac == row[2]);
            if (index == -1)
            {
                // A new device goes into the first free slot (ip == null). When every slot is
                // taken, the device is silently not added.
                for (ii = 0; ii < IPlive.Length; ii++)
                {
                    if (IPlive[ii].ip == null)
                    {
                        IPlive[ii].ip = row[0];
                        IPlive[ii].name = row[1];
                        IPlive[ii].mac = row[2];
                        IPlive[ii].osver = row[3];
                        IPlive[ii].freeram = row[4];
                        IPlive[ii].rtc = row[5];
                        // Five ping ticks of grace before TimerPing_Tick clears the entry.
                        IPlive[ii].live = 5;
                        return;
                    }
                }
            }
            else
            {
                // A repeat reply resets the life counter and refreshes all fields, including the
                // IP, so the grid shows the latest values on the next ping tick.
                IPlive[index].live = 5;
                IPlive[index].ip = row[0];
                IPlive[index].name = row[1];                
                IPlive[index].rtc = row[5];
                IPlive[index].freeram = row[4];
                IPlive[index].mac = row[2];
                IPlive[index].osver = row[3];
            }
        }
        /// <summary>
        /// Returns the text to show for the device clock and sets timeok to whether that clock is
        /// within 59 seconds of the PC clock.
        /// </summary>
        private string convtime(string tim)
        {
            try
            {
                DateTime dt = DateTime.Now;
                DateTime dtdev;
                IFormatProvider culture = System.Globalization.CultureInfo.InvariantCulture;
                // Format "M/d/yyyy H:m:s" with the invariant culture accepts one- or two-digit
                // fields. A string that does not match goes to the catch, which returns it
                // unchanged and counts it as in time, so it is never shown yellow.
                dtdev = DateTime.ParseExact(tim, "M/d/yyyy H:m:s", culture);
                TimeSpan timeSpan = dt.Subtract(dtdev);
                // The absolute value flags the device both ahead and behind. For example a device
                // 90 seconds behind gives |90| >= 59, so timeok is false; one 30 seconds off gives
                // true.
                if (Math.Abs(timeSpan.TotalSeconds)>=59)
                    timeok = false;
                else
                    timeok = true;
                // Re-formatted with the current culture, so the displayed layout follows the PC
                // settings and not the device's format.
                return dtdev.ToString();    
            }
            catch
            {
                timeok = true;
                return tim;
            }
        }
        //riceve il dispositivo
        //receive the device
        private void Receive_Device()
        {
            // Reads every queued datagram on each tick, so one tick can handle several replies. A
            // return in the RGETIP branch leaves the remaining datagrams for the next tick.
            while (FrameUdp.Available != 0)
            {
                // RemoteIpEndPoint is filled with the sender, and the table uses its address as
                // the device IP instead of any address inside the payload.
                Byte[] receiveBytes = FrameUdp.Receive(ref RemoteIpEndPoint);
                string returnData = System.Text.Encoding.Unicode.GetString(receiveBytes);
                // Every reply is comma-separated and values[0] selects the branch. The comparisons
                // ignore case but must match trailing spaces exactly.
                string[] values = returnData.Split(new Char[] { ',' });
                string[] row = new String[10];
                
                // The PC receives its own WHOAREYOU broadcasts on this port, and this empty branch
                // drops them.
                if (string.Compare(values[0], "WHOAREYOU:", true) == 0)
                {
                }
                else if (string.Compare(values[0], "FOUND_BRO  ", true) == 0)
                {
                    // Layout here: [1] name, [2] OS version, [3] MAC, [4] clock, [6] free RAM, so
                    // at least seven fields are needed. They are rearranged into the row order
                    // Add_IP expects: IP, name, MAC, OS version, free RAM, clock.
                    if (values.Length < 7)
                        continue;
                    row[0] = RemoteIpEndPoint.Address.ToString();
                    row[1] = values[1].Trim();
                    row[2] = values[3].Trim();
                    row[3] = values[2].Trim();
                    row[4] = values[6].Trim();
                    row[5] = values[4].Trim();
                    Add_IP(row);
                }
                else if (string.Compare(values[0], "TD710-335 ", true) == 0 || string.Compare(values[0], "TD710-AD ", true) == 0 || string.Compare(values[0], "TD710-1AD ", true) == 0 || string.Compare(values[0], "TD810-335 ", true) == 0 || string.Compare(values[0], "TD810-AD ", true) == 0 || string.Compare(values[0], "TD810-1AD ", true) == 0 || string.Compare(values[0], "TD820-335 ", true) == 0 || string.Compare(values[0], "TD820-AD ", true) == 0 || string.Compare(values[0], "TD820-1AD ", true) == 0 || string.Compare(values[0], "TD710BB ", true) == 0 || string.Compare(values[0], "TD410-1AD ", true) == 0 || string.Compare(values[0], "TD410-AD ", true) == 0 || string.Compare(values[0], "TD410-335 ", true) == 0)
                {
                    // Here the header itself is the device name and the fields move down by one:
                    // [1] OS version, [2] MAC, [3] clock, [5] free RAM, so at least six fields are
                    // needed.
                    if (values.Length < 6)
                        continue;
                    row[0] = RemoteIpEndPoint.Address.ToString();
                    row[1] = values[0].Trim();
                    row[2] = values[2].Trim();
                    row[3] = values[1].Trim();
                    row[4] = values[5].Trim();
                    row[5] = values[3].Trim();
                    Add_IP(row);
                }
                else if (string.Compare(values[0], "TDxxx_800x480 ", true) == 0)
                {
                    if (values.Length < 6)
                        continue;
                    row[0] = RemoteIpEndPoint.Address.ToString();
                    row[1] = values[0].Trim();
                    row[2] = values[2].Trim();
                    row[3] = values[1].Trim();
                    row[4] = values[5].Trim();
                    row[5] = values[3].Trim();
                    Add_IP(row);
                }
                else if (string.Compare(values[0], "RNETSTAT", true) == 0)
                {
                    // The first ten characters are the header. A reply exactly ten characters long
                    // stores an empty string, and a shorter one leaves the previous value in
                    // place.
                    if (returnData.Length >= 10)
                        NetworkInterfaceDetailJSON = returnData.Substring(10);//remove header
                }
                else if (string.Compare(values[0], "RGETIP", true) == 0)
                {
                    int i3lastbyte;//last byte of DIP 2
                    // Layout: [1] MAC, [2] and [3] DIP flags, [4] numeric last byte for DIP 2, [5]
                    // IP, [6] subnet, [7] gateway, [8] DNS, [9] DHCP flag, [10] optional interface
                    // name. Replies with fewer than ten fields or a non-numeric [4] are skipped.
                    if (values.Length < 10 || !int.TryParse(values[4], out i3lastbyte))
                        continue;
                    String mac = values[1];
                    bool i1 = values[2] != "0";//presence of dip 1
                    bool i2 = values[3] != "0";//presence of dip 2
                    string ip = values[5];
                    string subnet = values[6];
                    string gateway = values[7];
                    string dns = values[8];
                    string eth = "eth0";
                    bool dhcp = values[9] != "0";
                    // Only replies with an eleventh field change the interface name from the
                    // default "eth0".
                    if (values[0]!=null && values.Length > 10)//new version firmware
                        eth = values[10];

                    String strOsVersion = "";
                    try
                    {
                        // Uses the OS version of the row last clicked, not anything in this reply,
                        // to choose which set of controls to fill. A short or null value leaves
                        // the prefix empty and falls to the else branch.
                        strOsVersion = OSVERSel.Trim().Substring(0, 6);
                    }
                    catch
                    {
                    }
                    if ((strOsVersion == "PL600-") || (strOsVersion == "PL500L") || (strOsVersion=="CNV600"))
                    {
                        // Returning here leaves the rest of the queued datagrams unread until the
                        // next timer tick.
                        if (CheckIPValid(tbIPD_PL600.Text) == false) return;
                    }
                    else if (strOsVersion == "PL700-")
                    {
                        if (CheckIPValid(tbIPD_PL700.Text) == false) return;
                    }
                    else
                    {
                        if (CheckIPValid(tbIPD.Text) == false) return;
                    }
                    if ((strOsVersion == "PL600-") || (strOsVersion == "PL700-") || (strOsVersion == "PL500L") || (strOsVersion == "CNV600"))
                    {
                        txtLinuxMac.Text = mac;
                        txtLinuxNetworkInterface.Text = eth;
                        txtLinuxDeviceInfo.Text = "";
                        if (dhcp)
                            cbxLinuxDHCP_Enable.Checked = true;
                        else cbxLinuxDHCP_Enable.Checked = false;
                        // The two flags give four mutually exclusive cases handled by the four ifs
                        // below. In all four the write button stays enabled, and only the checkbox
                        // states and labels differ.
                        if (i1 && !i2)//dip 1 set
                        {
                            cbxLinuxDip2Status.Checked = false;
                            btnLinux_WriteIpConfig.Enabled = true;
                            if (i1)
                                cbxLinuxDip3Status.Checked = true;
                            else
                                cbxLinuxDip3Status.Checked = false;
                        }
                        if (!i1 && i2)//dip 2 set
                        {
                            cbxLinuxDip3Status.Checked = false;
                            btnLinux_WriteIpConfig.Enabled = true;
                            // Compares the raw text "1" here while i2 was true for any value other
                            // than "0". A flag such as "2" therefore reaches the else and shows
                            // the placeholder address.
                            if (values[3] == "1")
                            {

                                cbxLinuxDip2Status.Checked = true;
                                cbxLinuxDip2Status.Text = "DIP2_192.168.0." + i3lastbyte.ToString();
                            }
                            else
                            {
                                cbxLinuxDip2Status.Checked = false;
                                cbxLinuxDip2Status.Text = "DIP2_192.168.0.xx";
                            }
                        }
                        if (i1 && i2)//dip 1 and 2 are set
                        {
                            btnLinux_WriteIpConfig.Enabled = true;//so that the user can clear dips
                            cbxLinuxDip2Status.Checked = true;
                            cbxLinuxDip3Status.Checked = true;
                            cbxLinuxDip2Status.Text = "DIP2_error";
                            cbxLinuxDip3Status.Text = "DIP3_error";
                        }
                        if (!i1 && !i2)//no DIPs are set
                        {
                            cbxLinuxDip2Status.Checked = false;
                            cbxLinuxDip2Status.Text = "DIP2_192.168.0.xx";
                            cbxLinuxDip3Status.Checked = false;
                            btnLinux_WriteIpConfig.Enabled = true;
                        }
                        txtLinuxIpAddress.Text = ip;
                        txtLinuxSubNet.Text = subnet;
                        txtLinuxGateway.Text = gateway;
                        txtLinuxDNS.Text = dns;
                    }
                    else
                    {
                        //DIP and Lan Configuration 
                        tBMAC.Text = mac;
                        // This branch compares the flags with "1" and "0" exactly, so any other
                        // flag value matches none of the four cases and leaves the DIP controls as
                        // they were.
                        if ((values[2] == "1") && (values[3] == "0"))//press dip1
                        {

                            gbdip.Visible = true;
                            gblanset.Visible = true;
                            cbdip2.Checked = false;
                            // When any DIP switch is set, the LAN group is shown but disabled and
                            // writing is turned off. Only the no-DIP case below enables editing
                            // and the write button.
                            btnWriteNetworkConfig.Enabled = false;
                            if (values[2] == "1")//dip1
                            {
                                cbdip3.Checked = true;
                                gblanset.Enabled = false;
                            }
                            else
                            {
                                cbdip3.Checked = false;
                                gblanset.Enabled = true;
                            }
                        }
                        if ((values[3] == "1") && (values[2] == "0")) //press dip2
                        {
                            gbdip.Visible = true;
                            gblanset.Visible = true;
                            cbdip3.Checked = false;
                            btnWriteNetworkConfig.Enabled = false;
                            if (values[3] == "1")//dip 2
                            {


                                cbdip2.Checked = true;
                                cbdip2.Text = "DIP2_192.168.0." + values[4];
                                gblanset.Enabled = false;
                            }
                            else
                            {
                                cbdip2.Checked = false;
                                cbdip2.Text = "DIP2_192.168.0.xx";
                                gblanset.Enabled = true;
                            }
                        }
                        if ((values[3] == "1") && (values[2] == "1")) //premuti entrmbi
                        {
                            btnWriteNetworkConfig.Enabled = false;
                            gbdip.Visible = true;
                            gblanset.Visible = true;
                            cbdip2.Checked = true;
                            cbdip3.Checked = true;
                            cbdip2.Text = "DIP2_error";
                            cbdip3.Text = "DIP3_error";
                        }
                        if ((values[3] == "0") && (values[2] == "0"))//nessun dip
                        {
                            gbdip.Visible = false;
                            gblanset.Visible = true;
                            gblanset.Enabled = true;
                            btnWriteNetworkConfig.Enabled = true;
                        }
                        tbIPdev.Text = values[5];
                        tbSubDev.Text = values[6];
                        tbGatDev.Text = values[7];
                        tbDnsDev.Text = values[8];                                                
                        // When DHCP is on ("0" means off), the address fields are read-only
                        // because the device gets its address from DHCP.
                        if (values[9] == "0")
                        {
                            cbdhcp.Checked = false;
                            tbDnsDev.ReadOnly = false;
                            tbGatDev.ReadOnly = false;
                            tbSubDev.ReadOnly = false;
                            tbIPdev.ReadOnly = false;
                        }
                        else
                        {
                            tbDnsDev.ReadOnly = true;
                            tbGatDev.ReadOnly = true;
                            tbSubDev.ReadOnly = true;
                            tbIPdev.ReadOnly = true;
                            cbdhcp.Checked = true;
                        }
                    }
                }
                else if (String.Compare(values[0], "RLAN>CAN1", true) == 0)
                {
                    InitBridgeCan();
                }
            }
        }

       
       
       
        //quando clicco su un ip del device finder
        //when I click on an ip from device finder

        private void dG_LocalDevice_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }
       
        //setaggio per abilitare la jalvinex mode
        //setting to enable the Jalvinex mode
        private void Tab_Click(object sender, EventArgs e)
        {
            // Counts clicks on the tab control. The tick handler below resets the counter every
            // 4000 ms, so the ninth click (counter > 8) has to come within that window to show the
            // hidden service controls.
            JalvinexModeCounter++;
            if (JalvinexModeCounter > 8)
            {
                JalvinexModeStatus = "ENABLED";
                // Once enabled, nothing in this code hides the controls again; further clicks just
                // repeat the same settings.
                this.Text = SoftwareVersion + " - JALVINEX MODE ENABLED";
                btnSerialNumberProgram.Visible = true;
                textSerialNumber.Visible = true;
                btn_AxelLicenseActivation.Visible = true;
                txtAxelLicenseServerIp.Visible = true;
                btnJalvinexPortalLinuxActivation.Visible = true;
                btnJalvinexPortalWinCEActivation.Visible = true;
                btnFinalize.Visible = true;
            }
        }
        //timer per settare setaggio ad zero
        //timer to set setting to zero
        private void tmrJalvinexMode_Tick(object sender, EventArgs e)
        {
            JalvinexModeCounter = 0;
            // Resetting the interval to 4000 on every tick keeps the reset window at four seconds,
            // whatever the designer set.
            tmrJalvinexMode.Enabled = true;
            tmrJalvinexMode.Interval = 4000;
        }
       

        private void dG_LocalDevice_CellClick(object sender, DataGridViewCellEventArgs e)
        {           
            // Ignored while tbIP is read-only (set during an upgrade by UPGStart), while a job
            // runs (JobInCorso), and for clicks on the header row (RowIndex -1).
            if ((tbIP.ReadOnly == false) && (JobInCorso == false) && (e.RowIndex >= 0))
            {
                // The upgrade buttons and lists are disabled and hidden on every new selection, so
                // nothing stays visible from the previous device.
                btnUpgradeRuntime.Enabled = false;
                btnUpgradeTools.Enabled = false;
                btnUpgradeOS.Enabled = false;
                comboRuntimeList.Enabled = false;
                comboToolsList.Enabled = false;
                comboListUpgradeOs.Enabled = false;
                btnUpgradeRuntime.Visible = false;
                btnUpgradeTools.Visible = false;
                btnUpgradeOS.Visible = false;
                comboRuntimeList.Visible = false;
                comboToolsList.Visible = false;
                comboListUpgradeOs.Visible = false;
                int rindex = e.RowIndex;
                // Reads cells back by the column order TimerPing_Tick writes: 1 IP, 2 MAC, 0 name,
                // 3 OS version.
                tbIP.Text = dG_LocalDevice.Rows[rindex].Cells[1].Value.ToString();
                textServiceControlIP.Text = dG_LocalDevice.Rows[rindex].Cells[1].Value.ToString();
                tbIP.Refresh();
                MACSel = dG_LocalDevice.Rows[rindex].Cells[2].Value.ToString();
                DEVNAMESel = dG_LocalDevice.Rows[rindex].Cells[0].Value.ToString();
                OSVERSel = dG_LocalDevice.Rows[rindex].Cells[3].Value.ToString();
                tBipb.Text = tbIP.Text;
                tBipb.Refresh();
                TipoDEV = dG_LocalDevice.Rows[rindex].Cells[3].Value.ToString();
                String strOsVersion = "";
                try
                {
                    // The first six characters of the OS version pick the device family for both
                    // the if chain below and the switch. Versions shorter than six characters
                    // leave the prefix empty and take the default path.
                    strOsVersion = OSVERSel.Trim().Substring(0, 6);
                }
                catch
                {
                }
                if ((strOsVersion == "PL600-") || (strOsVersion == "PL500L") || (strOsVersion=="CNV600"))//is a PL600 or PL500 or CNV600
                {
                    tbIPD_PL600.Text = tbIP.Text;
                    IPSel = tbIP.Text;
                    if (CheckIPValid(tbIPD_PL600.Text) == false) return;
                    String strMac = MACSel.Trim();
                    if (CheckIPValid(IPSel) == false) return;
                    //send a message in broadcast to fetch the settings
                    String strSend = "GETIP****:," + strMac;
                    // The settings request goes out by broadcast keyed by MAC. The RGETIP reply is
                    // handled in Receive_Device, which fills the network fields later.
                    Send_Device_Broadcast(strSend);
                }
                else if (strOsVersion == "PL700-")//is a PL700
                {
                    tbIPD_PL700.Text = tbIP.Text;
                    IPSel = tbIP.Text;
                    if (CheckIPValid(tbIPD_PL700.Text) == false) return;
                    String strMac = MACSel.Trim();
                    if (CheckIPValid(IPSel) == false) return;
                    //send a message in broadcast to fetch the settings
                    String strSend = "GETIP****:," + strMac;
                    Send_Device_Broadcast(strSend);
                }
                else //is a TDxx
                {
                    tbIPD.Text = tbIP.Text;
                    IPSel = tbIP.Text;
                    if (CheckIPValid(tbIPD.Text) == false) return;
                }
                // The page index is read before HideAllTab changes the tab collection, because it
                // decides below whether to request network settings and whether to read the
                // upgrade file name.
                int selectedPage = Tab.SelectedIndex;
                HideAllTab();
                Tab.TabPages.Remove(StartupPage);
                // The two family cases return after inserting their own three pages, so the common
                // page set at the end is only added for the default path. A prefix accepted by the
                // first if branch but absent from these cases, such as "PL500L", takes the default
                // path.
                switch (strOsVersion)
                {
                case "PL600-":
                case "CNV600"://same as PL600, is PL600 with PL700 display
                        txtLinuxDeviceName.Text = DEVNAMESel;
                        txtLinuxOSVer.Text = OSVERSel;
                        txtLinuxMac.Text = MACSel;
                        txtLinuxIpAddress.Text = ""; //start this blank for a linux device.
                        txtLinuxGateway.Text = "";
                        txtLinuxDNS.Text = "";
                        txtLinuxSubNet.Text = "";
                        if (CheckIPValid(IPSel) == false) return;
                        //send a message in broadcast to fetch the settings
                        String strSend = "GETIP****:," + MACSel.Trim();                    
                        Send_Device_Broadcast(strSend);

                        Tab.TabPages.Insert(0, PL600);
                        Tab.TabPages.Insert(1, LinuxNetworking);
                        Tab.TabPages.Insert(2, tabLinuxDevice);                                   
                        return;
                    case "PL700-":
                        txtLinuxDeviceName.Text = DEVNAMESel;
                        txtLinuxOSVer.Text = OSVERSel;
                        txtLinuxMac.Text = MACSel;
                        txtLinuxIpAddress.Text = "";
                        txtLinuxGateway.Text = "";
                        txtLinuxDNS.Text = "";
                        txtLinuxSubNet.Text = "";
                        if (CheckIPValid(IPSel) == false) return;
                        //send a message in broadcast to fetch the settings
                        strSend = "GETIP****:," + MACSel.Trim();
                        Send_Device_Broadcast(strSend);
                        Tab.TabPages.Insert(0, PL700);
                        Tab.TabPages.Insert(1, LinuxNetworking);
                        Tab.TabPages.Insert(2, tabLinuxDevice);                        
                        return;

                default:
                        tBBackup.Text = dG_LocalDevice.Rows[rindex].Cells[0].Value.ToString().Trim();
                        tbDName.Text = DEVNAMESel;
                        tbOSVER.Text = OSVERSel;
                        tBMAC.Text = MACSel;
                        tbIPdev.Text = "";
                        tbGatDev.Text = "";
                        tbDnsDev.Text = "";
                        tbSubDev.Text = "";
                        gbdip.Visible = false;
                        gblanset.Visible = false;
                        // For the default family, settings are fetched only when page index 1 was
                        // the active one before the click.
                        if (selectedPage == 1)
                        {
                            if (CheckIPValid(IPSel) == false) return;
                            //send a message in broadcast to fetch the settings
                            strSend = "GETIP****:," + MACSel.Trim();
                            Send_Device_Broadcast(strSend);
                        }

                        break;                
                }
                //prendo il nome del file progetto per l'upgrade automatico
                if (selectedPage == 2)//upgrades
                {
                    try
                    {
                        cbboot.Text = "UPGRADE TO OSVER: ";
                        // Looks in the bck\TD or bck\PL upgrade folder by the first two characters
                        // of the OS version. Any failure, including an empty folder where
                        // filePaths[0] throws, is swallowed and leaves the label without a
                        // version.
                        string os = OSVERSel.Trim().Substring(0, 2);
                        if (os == "TD")
                        {
                            string[] filePaths = Directory.GetFiles(GetDirUpgrade() + "\\bck\\TD", "*.zip");
                            // Takes characters 6 to 14 of the first zip file name, for example
                            // "ABCDEF123456789.zip" gives "123456789".
                            cbboot.Text = "UPGRADE TO OSVER: " + Path.GetFileName(filePaths[0]).Substring(6, 9);
                        }
                        if (os == "PL")
                        {
                            string[] filePaths = Directory.GetFiles(GetDirUpgrade() + "\\bck\\PL", "*.zip");
                            cbboot.Text = "UPGRADE TO OSVER: " + Path.GetFileName(filePaths[0]).Substring(6, 9);
                        }
                    }
                    catch
                    {
                    }
                }
                //insert the pages
                Tab.TabPages.Insert(0, Device);
                // Pages are inserted at fixed indexes 0 to 5, so the index captured in
                // selectedPage refers to this order on the next click.
                Tab.TabPages.Insert(1, IP_Device);
                Tab.TabPages.Insert(2, Backup);
                Tab.TabPages.Insert(3, Upgrade_Device);
                Tab.TabPages.Insert(4, IDE);
                Tab.TabPages.Insert(5, CANBUS);
            }
        }

        //apre un FTP da associare al device
        //open the FTP to associate the device 

        private FTP.FTPclient OpenFTPDevice()
        {
            
            // Default used when OSVERSel cannot be cut, which leads to the second login pair.
            string strOsVersion = "5";
            try
            {
                strOsVersion = OSVERSel.Trim();
                // Takes the third character from the end, for example "x.3.9" gives '3' and
                // "x.4.0" gives '4'.
                strOsVersion = strOsVersion.Substring(strOsVersion.Length - 3, 1);//levo il punto si prende il numero dopo
            }
            catch
            {
                strOsVersion = "5";
            }
            // A digit below 4 (value under 40) connects anonymously, and 4 or more uses the named
            // account. A character that is not a digit makes int.Parse throw here, outside the
            // try.
            if ((int.Parse(strOsVersion) * 10) < 40)
                return (new FTP.FTPclient(tbIPD.Text, "anonymous", "anonymous@anonymous.net"));
            return (new FTP.FTPclient(tbIPD.Text, "jalvinex", "FTP_PASSWORD_PLACEHOLDER"));
        }
        //upgrade del sistema con cambio IP DHCP / Upgrade system with IP address change  DHCP

        private void SendUpgrade_Click(object sender, EventArgs e)
        {

            //controllo valore IP presente nella textbox
            if (CheckIPValid(tbIP.Text) == false) return;
            string message = "Attenzione: aggiornare il sistema operativo o i runtime LogicLab / Movicon potrebbe compromettere il funzionamento degli applicativi esistenti sul device!\r\nPrima di procedere, assicurati di avere a disposizione i sorgenti dei progetti, e successivamente, di scaricarli sul device utilizzando l'ultima versione di software del sviluppo disponibile.\r\n\r\nWarning: updating the operating sistem or LogicLab / Movicon runtimes can compromise the correct operation of the applications running on the device!\r\nBefore continue, make sure to have the source codes and then download them to the device using the last available version of the development softwares.\r\n\r\n Continua ?? - Continue ??";
            string title = "!! Attenzione - Warning !!";            
            // Answering No cancels before any thread starts. Yes runs UpgradeDevice on its own
            // thread so the UI stays responsive, and the thread is kept in DoWorkUPG so
            // BtStopUPG_Click can abort it.
            if (MessageBox.Show(message, title, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No) return;
            DoWorkUPG = new Thread(UpgradeDevice);
            DoWorkUPG.Start();
        }
        //aggiorna il pannello via FTP
        //upgrade the panel over FTP
        private void UpgradeDevice()
        {
            // Set before anything else so grid clicks are ignored for the whole job. The finally
            // clears it on success, failure or abort.
            JobInCorso = true;
            try
            {
                UPGStart();
                ProgBarUPG_ON();
                // Runs on the worker thread, so every control read (OpenFTPDevice reads tbIPD, the
                // device list, cbboot) goes through Invoke.
                FTP.FTPclient ftp = (FTP.FTPclient)Invoke(new Func<FTP.FTPclient>(OpenFTPDevice));
                // Clears the remote Upgrade folder first so files from an earlier upgrade are not
                // mixed in. A failure is swallowed and returns false, which is not checked here.
                FTPFilesDirectoryDelete(ftp, "Upgrade");
                // Uploads the folder named by the chosen device-type entry, including subfolders.
                // The bck\TD set is then added flat (copySubDirs false) only when the boot
                // checkbox is ticked.
                FTPDirectoryUpload(ftp, GetDirUpgrade() + "\\" + Invoke(new Func<object>(() => cBoxDevice.Items[DeviceType])), "Upgrade", true);
                if ((bool)Invoke(new Func<bool>(() => cbboot.Checked)))
                    FTPDirectoryUpload(ftp, GetDirUpgrade() + "\\bck\\TD", "Upgrade", false);
                // The reset is sent only after all uploads succeed. Any exception jumps to the
                // catch, which skips the reset and posts the error.
                Send_Device_Broadcast("RESETM***:," + MACSel.Trim());
                UPGend("Upgrade Device OK");
            }
            catch (ThreadAbortException)
            {
            }
            catch (Exception ex)
            {
                UPGend("");
                LabUPGRed("Upgrade Device failed: " + ex.Message);
            }
            finally
            {
                JobInCorso = false;
            }
        }
        //STOP upgrade-------------------------------------------
        //STOP upgrade    
        private void BtStopUPG_Click(object sender, EventArgs e)
        {

            // Aborting raises ThreadAbortException in UpgradeDevice, whose empty catch leaves the
            // UI reset to this handler. Its finally still clears JobInCorso.
            DoWorkUPG.Abort();
            timerUPG.Enabled = false;
            BtUpgradeDev.Enabled = true;
            BtStopUPG.Enabled = false;
            tbIP.ReadOnly = false;
            LabUPGRed("STOP Upgrade Device");

        }
        //fa un delete di tutti i files nella directory indicata come da pametro
        private static bool FTPFilesDirectoryDelete(FTP.FTPclient ftp, string destDirName)
        {
            try
            {
                // Deletes only the files that ListDirectory returns and does not recurse. Any
                // exception stops the loop and returns false with some files possibly left.
                foreach (string fil in ftp.ListDirectory(destDirName))
                {
                    ftp.FtpDelete(destDirName + "/" + fil);
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
        
        //invia una diretory al di spositivo
        private static void FTPDirectoryUpload(FTP.FTPclient ftp, string sourceDirName, string destDirName, bool copySubDirs)
        {
            DirectoryInfo dir = new DirectoryInfo(sourceDirName);
            // Listing the subfolders throws DirectoryNotFoundException for a missing source path
            // before the Exists check below runs.
            DirectoryInfo[] dirs = dir.GetDirectories();

            // If the source directory does not exist, throw an exception.
            if (!dir.Exists)
            {
                throw new DirectoryNotFoundException(
                    "Source directory does not exist or could not be found: " + sourceDirName);
            }

            // Crea la directory eventualmente
            // Create the directory
            ftp.FtpCreateDirectory(destDirName);

            // Prendo i frame files nella directory e li trasferisco
            // Take the frame files in the directory and transfer them
            FileInfo[] files = dir.GetFiles();

            foreach (FileInfo file in files)
            {
                string temppath = Path.Combine(sourceDirName, file.Name);
                // Sets the remote working directory before each upload, since the recursive calls
                // below change it to the subfolder's path.
                ftp.CurrentDirectory = destDirName;
                ftp.Upload(temppath, file.Name);
            }

            //in caso riciclo per le subdirector
            // In case of recycle for the subdirector
            if (copySubDirs)
            {
                foreach (DirectoryInfo subdir in dirs)
                {
                    // Remote paths are built with "/" while local paths come from DirectoryInfo,
                    // so the remote tree follows the local layout: Upgrade/sub/subsub.
                    string temppath = destDirName + "/" + subdir.Name;
                    FTPDirectoryUpload(ftp, subdir.FullName, temppath, copySubDirs);
                }
            }

        }
       
        //--invia un testo con sfondo rosso e carattere bianco in grande alla finestra di upgrade
        //- sends a red background and a large white text to the upgrade window
        public void LabUPGRed(string value)
        {
            // Like the other label and progress helpers below, it re-enters itself on the UI
            // thread through Invoke when called from the upgrade thread, so the control updates
            // always run on the thread that owns them.
            if (InvokeRequired)
            {
                Invoke(new Action<string>(LabUPGRed), value);
                return;
            }
            LbUpgrade.BackColor = Color.Red;
            LbUpgrade.ForeColor = Color.White;
            LbUpgrade.Text = value;
            LbUpgrade.Refresh();
        }
        //--invia un testo con lo sfondo rosso e testo bianco alla finestra principale di comunicazione
        //- sends a red background and white text to the main communication window
        public void LabDEVRed(string value)
        {
            if (InvokeRequired)
            {
                Invoke(new Action<string>(LabDEVRed), value);
                return;
            }
            lbmsgdev.BackColor = Color.Red;
            lbmsgdev.ForeColor = Color.White;
            lbmsgdev.Text = value;
            lbmsgdev.Refresh();
        }
        //--invia un testo con lo sfondo verde e testo nero alla finestra upgrade
        //the send a text with green background and black text to the upgrade window
        public void LabUPGGreen(string value)
        {
            if (InvokeRequired)
            {
                Invoke(new Action<string>(LabUPGGreen), value);
                return;
            }
            LbUpgrade.BackColor = Color.GreenYellow;
            LbUpgrade.ForeColor = Color.Black;
            LbUpgrade.Text = value;
            LbUpgrade.Refresh();
        }

        //--invia il comando di start upgrade sulla finestra di upgrade
        //- sends the upgrade startup command to the upgrade window
        public void UPGStart()
        {
            if (InvokeRequired)
            {
                Invoke(new Action(UPGStart));
                return;
            }
            // Locks tbIP while the upgrade runs, which also makes dG_LocalDevice_CellClick ignore
            // clicks until UPGend or the stop button unlocks it.
            BtUpgradeDev.Enabled = false;
            BtStopUPG.Enabled = true;
            progressBar2.Value = 0;
            tbIP.ReadOnly = true;
        }
        //--invia il comando di end upgrade sulla finestra di upgrade
        //sends the command of end upgrade on the upgrade window
        public void UPGend(string value)
        {
            if (InvokeRequired)
            {
                Invoke(new Action<string>(UPGend), value);
                return;
            }
            timerUPG.Enabled = false;
            BtUpgradeDev.Enabled = true;
            BtStopUPG.Enabled = false;
            // Jumps the bar to full whatever the timer had reached, including after a failure,
            // where UpgradeDevice then overwrites the label in red.
            progressBar2.Value = progressBar2.Maximum;
            tbIP.ReadOnly = false;
            LabUPGGreen(value);
        }
        //--abilita la progress bar
        //--enable the progress bar
        public void ProgBarUPG_ON()
        {
            if (InvokeRequired)
            {
                Invoke(new Action(ProgBarUPG_ON));
                return;
            }
            progressBar2.Value = 0;
            // The bar only shows elapsed ticks, not bytes sent: timerUPG_Tick adds 1 per tick and
            // stops at Maximum.
            timerUPG.Enabled = true;
        }
        //--timer per setare valore progress bar
        //--timer to set progress bar value
        private void timerUPG_Tick(object sender, EventArgs e)
        {
            if (progressBar2.Value < progressBar2.Maximum) progressBar2.Value = progressBar2.Value + 1;
        }
        
        //selezione tipo di dispositivo per aggiornamento delle parti dedivate
        //selection of device type for updating dedicated parts
        private void cBoxDevice_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The index is read later by UpgradeDevice to pick the source folder from
            // cBoxDevice.Items, so it must match an item present in the list.
            DeviceType = cBoxDevice.SelectedIndex;
        }
    }
}
