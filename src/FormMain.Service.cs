/*
 * Implements the form's device-service actions: writing network settings, activating and backing
 * up runtime licenses, programming serial numbers, fetching and installing runtime upgrades,
 * finalizing a device, downloading packages and opening datasheets. Most handlers take the first
 * six characters of OSVERSel (for example "PL600-") as a model key and branch on it, then act on
 * the selected device through IPSel and MACSel. Shell work runs over SSH, one new session per
 * command, with CommandResult holding the latest output. Files move by SFTP to and from the device
 * and by FTP from the upgrade server, and control messages go out through Send_Device_Broadcast
 * and SendDeviceIP. The upgrade and package handlers read the combo boxes that
 * btnDownloadRuntimeFromFTP_Click fills, so that list must be loaded first.
 */
using System;
using System.IO;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Net.NetworkInformation;
using System.Resources;
using M2Mqtt;
using M2Mqtt.Messages;
using RestSharp;
using Renci.SshNet;
using System.Diagnostics;
using JR.Utils.GUI.Forms;

namespace DeviceFinder
{
  public partial class FormMain : Form
  {
      /// <summary>
      /// Wraps a value in single quotes for a POSIX shell so that it reaches the command as one
      /// literal argument. Null becomes an empty quoted string.
      /// </summary>
      private static string ShellQuote(string value)
      {
          if (value == null)
          {
              return "''";
          }
          // Each embedded quote becomes '\'' (close the quote, add an escaped quote, reopen the
          // quote). For example, it's becomes 'it'\''s'.
          return "'" + value.Replace("'", "'\\''") + "'";
      }

      //esegue un comando sul dispositivo via SSH
      //run a command on the device over SSH
      private string executeLinuxCommandSSH(string command)
      {
          // Each call opens its own connection to IPSel, so no working directory or environment
          // carries over from one command to the next. Callers therefore use absolute paths or
          // rely on the login directory.
          using (SshClient sshClient = new SshClient(IPSel, "user", "<SSH_PASSWORD>"))
          {
              sshClient.Connect();
              SshCommand result = sshClient.RunCommand(command);
              sshClient.Disconnect();
              // Standard output and standard error are joined into one string, so an empty result
              // means the command printed nothing on either stream.
              return result.Result + result.Error;
          }
      }

      private void OpenApplicationPath()
      {
          // Opens the per-user TEMP folder under the application data path in the shell's default
          // handler.
          string PathTemp = Application.UserAppDataPath + "\\TEMP\\";

          Process.Start(PathTemp);
      }

      private void btfilelog_Click(object sender, EventArgs e)
        {
          OpenApplicationPath();
      }

      /// <summary>
      /// Builds a folder path from the upgrade file name stored in NewUpgrade2.txt. The text before
      /// the first dot is used twice, so "Pkg.zip" gives AppData\Pkg\Pkg. If the file is missing,
      /// ReadAllText throws.
      /// </summary>
      private string GetDirUpgrade()
      {
          string AppDataPath = Application.UserAppDataPath + "\\";
          string UpgradeFileName = System.IO.File.ReadAllText(AppDataPath + "NewUpgrade2.txt");

          string[] UpgradeNameParts = UpgradeFileName.Split('.');

          string AppPath = AppDataPath + UpgradeNameParts[0] + "\\" +  UpgradeNameParts[0];

          return AppPath;
      }

      private void cbdskrest_CheckedChanged(object sender, EventArgs e)
      {
          // Checking this box clears the other one, which makes the two restore options mutually
          // exclusive. Unchecking a box leaves the other one as it is, so both can end up cleared.
          if (cbdskrest.Checked == true)
          {
              // Clearing the other box fires its own handler, but that handler does nothing
              // because the box is now unchecked, so the two handlers cannot bounce back and
              // forth.
              cbbackrest.Checked = false;
          }
      }

      private void cbbackrest_CheckedChanged(object sender, EventArgs e)
      {
          if (cbbackrest.Checked == true)
          {
              cbdskrest.Checked = false;
          }
      }


      private void WriteCENetworkConfig()
      {
            // Each address field must pass CheckIPValid, or the method returns quietly without
            // sending anything. The gateway and DNS fields are checked even when DHCP is on.
            if (!CheckIPValid(tbIPD.Text))
            {
                return;
            }


            // Substring throws if OSVERSel is shorter than six characters, which stops the write
            // before any field is checked.
            string OSVERTS = OSVERSel.Trim().Substring(0, 6);

            if (!CheckIPValid(tbIPdev.Text))
            {
                return;
            }
            if (!CheckIPValid(tbSubDev.Text))
            {
                return;
            }
            if (!CheckIPValid(tbGatDev.Text))
            {
                return;
            }
            if (!CheckIPValid(tbDnsDev.Text))
            {
                return;
            }

            
            // The message is newline-separated. It has a header line with the SETIP tag, the MAC
            // and a fixed path, then the DHCP flag, IP, subnet, gateway, DNS and device name, in
            // that order.
            string stringa = "SETIP****:," + MACSel.Trim() + ",\\Comm\\MBridge1\\Parms\\Tcpip" + "\n";

            if (cbdhcp.Checked == false)
            {
                stringa = stringa + "OFF" + "\n";
            }
            else
            {
                stringa = stringa + "ON" + "\n";
            }

            stringa = stringa + tbIPdev.Text.Trim() + "\n";
            stringa = stringa + tbSubDev.Text.Trim() + "\n";
            stringa = stringa + tbGatDev.Text.Trim() + "\n";
            stringa = stringa + tbDnsDev.Text.Trim() + "\n";
            stringa = stringa + tbDName.Text.Trim() + "\n";


            // The message is broadcast and addressed by MAC rather than by IP. This lets a device
            // receive it even when its current address does not match the local subnet.
            Send_Device_Broadcast(stringa);

            // Hides the edit panels and disables the write button after sending, so the same
            // settings cannot be sent twice without reopening the panels.
            gbdip.Visible = false;
            gblanset.Visible = false;
            btnWriteNetworkConfig.Enabled = false;

        }

      private void btnWriteNetworkConfig_Click(object sender, EventArgs e)
      {
          WriteCENetworkConfig();
      }


      private void btn_AxelLicenseActivation_Click(object sender, EventArgs e)
        {
            if (!CheckIPValid(IPSel))
            {
                return;
            }

            // The confirmation dialog appears for every model, but only a PL600 with a Yes answer
            // goes on. Any other model or a No answer leaves the device untouched.
            string OSVERTS = OSVERSel.Trim().Substring(0, 6);
            var res = MessageBox.Show("ACTIVATE axel license on PLC with IP " + IPSel, "Axel license activation", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            if ((OSVERTS == "PL600-") && (res == DialogResult.Yes))
                {

                    // The runtime service is stopped and the stored hardware ID file is removed
                    // before the license client runs. The license server IP is quoted so the
                    // client receives it as one argument.
                    CommandResult = executeLinuxCommandSSH("sudo systemctl stop LLExec.service");
                    CommandResult = executeLinuxCommandSSH("sudo rm /data/plc/HardwareID.txt" );
                    CommandResult = executeLinuxCommandSSH("sudo /data/plc/AxelRTLicenseClient " + ShellQuote(txtAxelLicenseServerIp.Text));
                    // Shows the license client's combined output. The sync that follows flushes
                    // the new files to storage before the device is told to reset.
                    MessageBox.Show(CommandResult);
                    CommandResult = executeLinuxCommandSSH("sudo sync");

                    Thread.Sleep(100);

                // Broadcasts the RESETM command for the selected MAC after a short pause.
                string stringa = "RESETM***:," + MACSel.Trim();
                    Send_Device_Broadcast(stringa);

                }


        }
      private void textSerialNumber_KeyPress(object sender, KeyPressEventArgs e)
        {

            string OutString="";
            string SearchString = "&mat=";
            int idx=0;
            

            // Pressing Enter reduces the text to what follows "&mat=" when that marker is present,
            // and otherwise just trims it. For example, "x?id=1&mat=ABC123" becomes "ABC123".
            if (e.KeyChar == (char)Keys.Enter)
            {
                idx = textSerialNumber.Text.IndexOf(SearchString);
                if (idx >= 0)
                {
                    OutString = textSerialNumber.Text.Trim().Substring(idx + SearchString.Length);
                }
                else
                {
                    OutString = textSerialNumber.Text.Trim();
                }
                textSerialNumber.Text = OutString;

            }


        }

      private void btnSerialNumberProgram_Click(object sender, EventArgs e)
        {
            
            string OSVERTS = OSVERSel.Trim().Substring(0, 6);
            // The match is case-insensitive and looks anywhere in the full OSVERSel string, so any
            // version containing "-sd" or "-SD" is rejected.
            Regex SdBootPattern = new Regex("-SD", RegexOptions.IgnoreCase);

            if (SdBootPattern.IsMatch(OSVERSel) == true)
            {
                MessageBox.Show("SD Boot - Serial Nuber can't be programmed on SD");
                return;
            }

            // Only serial numbers longer than 18 characters are written. Shorter input, or a model
            // other than PL600, PL700 or CNV600, is ignored without any message.
            if (textSerialNumber.Text.Length > 18)
            {
                if (OSVERTS == "PL600-" || OSVERTS == "PL700-" || OSVERTS == "CNV600")
                {

                    // crudini sets the "Serial Number" key under the section named in the command
                    // in /etc/device.info. The quoted key and the ShellQuote'd value each stay one
                    // argument even when they contain spaces.
                    CommandResult = executeLinuxCommandSSH("sudo crudini --set /etc/device.info Jalvinex " + "\"Serial Number\"" + " " + ShellQuote(textSerialNumber.Text));
                    // Output is shown only when it is not empty, so a successful write stays
                    // silent.
                    if (CommandResult != "")
                    {
                        MessageBox.Show(CommandResult);
                    }
                    CommandResult = executeLinuxCommandSSH("sudo sync");

                    Thread.Sleep(100);
                }

            }
        }
      private void btnLicenceBackup_Click(object sender, EventArgs e)
        {
            string OSVERTS = OSVERSel.Trim().Substring(0, 6);

            string HomeUser = @"/home/user/";

            if (OSVERTS == "PL600-")
            {
                // Runs the model's persistence script in backup mode with /home/user as the
                // target. It then opens permissions on the archives so the SFTP user can read
                // them.
                CommandResult = executeLinuxCommandSSH("sudo ROOTDIR=/ BACKUPDIR=/home/user /etc/persistence.d/logiclab.sh backup");
                CommandResult = executeLinuxCommandSSH("sudo chmod a+rwx /home/user/*.tgz");
                // Picks one archive by sorting the paths in reverse. This is a name sort, so it
                // returns the newest file only when the names sort by date.
                CommandResult = executeLinuxCommandSSH("find /home/user/*.tgz -type f  2>/dev/null | sort -r | head -1");

                string BackupFilePath = CommandResult;
                // Strips the newline, carriage return and tab characters from the shell output, so
                // the remote path can be used directly by SFTP.
                BackupFilePath = BackupFilePath.Replace("\n", String.Empty);
                BackupFilePath = BackupFilePath.Replace("\r", String.Empty);
                BackupFilePath = BackupFilePath.Replace("\t", String.Empty);

                // If the path does not contain /home/user/, no backup was found, so the user is
                // told and nothing is downloaded.
                int idx = BackupFilePath.IndexOf(HomeUser);
                if (idx < 0)
                {
                    MessageBox.Show("Automatic license backup not available.");
                    return;
                }
                string BackupFileName = BackupFilePath.Trim().Substring(idx + HomeUser.Length);

                // An open dialog with CheckFileExists turned off serves as a save picker. The
                // remote file name is the default, and FilterIndex 2 selects the "All files"
                // filter.
                using (OpenFileDialog sfd = new OpenFileDialog())
                {
                    sfd.FileName = BackupFileName;
                    sfd.Filter = "tgz files (*.tgz)|*.tgz|All files (*.*)|*.*";
                    sfd.FilterIndex = 2;
                    sfd.RestoreDirectory = false;
                    sfd.CheckFileExists = false;
                    

                    if (sfd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {

                        // File.Create overwrites any existing local file before SFTP streams the
                        // archive into it. The explicit Close is redundant with the using block
                        // but does no harm.
                        using (Stream localStream = File.Create(sfd.FileName))
                        {

                            using (SftpClient sftpClient = new SftpClient(IPSel, "user", "<SSH_PASSWORD>"))
                            {
                                sftpClient.Connect();

                                sftpClient.DownloadFile(BackupFilePath, localStream);

                                sftpClient.Disconnect();
                            }

                            localStream.Close();
                        }

                    }

                }
            }


            if (OSVERTS == "PL700-")
            {


                // Same steps as the PL600 path, but using the codesys persistence script. Any
                // exception from SSH, path handling, the dialog or SFTP leads to the single "not
                // available" message.
                try
                {

                    CommandResult = executeLinuxCommandSSH("sudo ROOTDIR=/ BACKUPDIR=/home/user /etc/persistence.d/codesys.sh backup");
                    CommandResult = executeLinuxCommandSSH("sudo chmod a+rwx /home/user/*.tgz");
                    CommandResult = executeLinuxCommandSSH("find /home/user/*.tgz -type f  2>/dev/null | sort -r | head -1");

                    string BackupFilePath = CommandResult;
                    BackupFilePath = BackupFilePath.Replace("\n", String.Empty);
                    BackupFilePath = BackupFilePath.Replace("\r", String.Empty);
                    BackupFilePath = BackupFilePath.Replace("\t", String.Empty);

                    int idx = BackupFilePath.IndexOf(HomeUser);
                    string BackupFileName = BackupFilePath.Trim().Substring(idx + HomeUser.Length);

                    using (OpenFileDialog sfd = new OpenFileDialog())
                    {
                        sfd.FileName = BackupFileName;
                        sfd.Filter = "tgz files (*.tgz)|*.tgz|All files (*.*)|*.*";
                        sfd.FilterIndex = 2;
                        sfd.RestoreDirectory = true;
                        sfd.CheckFileExists = false;


                        if (sfd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                        {

                            using (Stream localStream = File.Create(sfd.FileName))
                            {

                                using (SftpClient sftpClient = new SftpClient(IPSel, "user", "<SSH_PASSWORD>"))
                                {
                                    sftpClient.Connect();

                                    sftpClient.DownloadFile(BackupFilePath, localStream);

                                    sftpClient.Disconnect();
                                }

                                localStream.Close();
                            }

                        }

                    }
                } catch
                {
                    MessageBox.Show("Automatic license backup not available.");
                }



            }
            
                
      }


      private void OpenDatasheet()
        {
            // Opens the product page for the model in the default browser. A model that matches
            // none of the checks opens nothing.
            if (!CheckIPValid(IPSel))
            {
                return;
            }
 
            string OSVERTS = OSVERSel.Trim().Substring(0, 6);

            if (OSVERTS == "PL600-")
            {
                System.Diagnostics.Process.Start("http://www.jalvinex.net/qr.php?cod=PL600");

            }

            if (OSVERTS == "PL700-")
            {
                System.Diagnostics.Process.Start("http://www.jalvinex.net/qr.php?cod=PL700");
            }

            if (OSVERTS == "PL500-")
            {
                System.Diagnostics.Process.Start("http://www.jalvinex.net/qr.php?cod=PL500");
            }

            if (OSVERTS == "TD410-")
            {
                System.Diagnostics.Process.Start("http://www.jalvinex.net/qr.php?cod=TD410");
            }

            if (OSVERTS == "TD710-")
            {
                System.Diagnostics.Process.Start("http://www.jalvinex.net/qr.php?cod=TD710");
            }

            if (OSVERTS == "TD810-")
            {
                System.Diagnostics.Process.Start("http://www.jalvinex.net/qr.php?cod=TD810");
            }

            if (OSVERTS == "TD820-")
            {
                // TD820 opens the same page as TD810.
                System.Diagnostics.Process.Start("http://www.jalvinex.net/qr.php?cod=TD810");
            }

            if (OSVERTS == "TD830-")
            {
                System.Diagnostics.Process.Start("http://www.jalvinex.net/qr.php?cod=TD830");
            }

            if (OSVERTS == "TD840-")
            {
                System.Diagnostics.Process.Start("http://www.jalvinex.net/qr.php?cod=TD840");
            }


        }

      private void btnDatasheet_Click(object sender, EventArgs e)
        {
            OpenDatasheet();
        }

      private void btnDownloadRuntimeFromFTP_Click(object sender, EventArgs e)
        {

            if (!CheckIPValid(IPSel))
            {
                return;
            }

            string OSVERTS = OSVERSel.Trim().Substring(0, 6);

            // Only PL600 and PL700 have upgrade folders on the FTP server. Any other model returns
            // before the status label changes.
            if (OSVERTS != "PL600-" && OSVERTS != "PL700-")
            {
                return;
            }

                lblUpgradeStatus.BackColor = System.Drawing.Color.LightGreen;
                lblUpgradeStatus.ForeColor = System.Drawing.Color.Black;
                lblUpgradeStatus.Text = "Update avaible runtime list.";
                // Refresh forces the label to repaint at once. The handler runs on the UI thread
                // and blocks it with Sleep and network calls, so normal painting would wait until
                // the handler ends.
                lblUpgradeStatus.Refresh();

                Thread.Sleep(500);

                if (OSVERTS == "PL600-")
                {
                    FTP.FTPclient ftpClient = new FTP.FTPclient("ftp.jalvinex.net", "upgrade", "<FTP_PASSWORD>");
                    // Each listing fills one combo box in server order. Inserting at an increasing
                    // index simply appends. The first entry is then selected, and an empty listing
                    // makes SelectedIndex = 0 throw.
                    var RuntimeFiles = ftpClient.ListDirectory("/Linux/PL600/RuntimeUpgrade/").ToList();
                    int idx = 0;
                    comboRuntimeList.Items.Clear();
                    foreach (string FileName in RuntimeFiles)
                    {
                        Console.WriteLine(FileName);
                        comboRuntimeList.Items.Insert(idx, FileName);
                        idx++;
                    }
                    comboRuntimeList.SelectedIndex = 0;


                    var SystemFiles = ftpClient.ListDirectory("/Linux/PL600/System/").ToList();
                    idx = 0;
                    comboListUpgradeOs.Items.Clear();
                    foreach (string FileName in SystemFiles)
                    {
                        Console.WriteLine(FileName);
                        comboListUpgradeOs.Items.Insert(idx, FileName);
                        idx++;
                    }
                    comboListUpgradeOs.SelectedIndex = 0;


                    var ToolFiles = ftpClient.ListDirectory("/Linux/PL600/Tools/").ToList();
                    idx = 0;
                    comboToolsList.Items.Clear();
                    foreach (string FileName in ToolFiles)
                    {
                        Console.WriteLine(FileName);
                        comboToolsList.Items.Insert(idx, FileName);
                        idx++;
                    }
                    comboToolsList.SelectedIndex = 0;
                }

                // PL700 gets the same three listings plus a fourth one for the Packages folder.
                if (OSVERTS == "PL700-")
                {
                    FTP.FTPclient ftpClient = new FTP.FTPclient("ftp.jalvinex.net", "upgrade", "<FTP_PASSWORD>");
                    var RuntimeFiles = ftpClient.ListDirectory("/Linux/PL700/RuntimeUpgrade/").ToList();
                    int idx = 0;
                    comboRuntimeList.Items.Clear();
                    foreach (string FileName in RuntimeFiles)
                    {
                        Console.WriteLine(FileName);
                        comboRuntimeList.Items.Insert(idx, FileName);
                        idx++;
                    }
                    comboRuntimeList.SelectedIndex = 0;

                    var SystemFiles = ftpClient.ListDirectory("/Linux/PL700/System/").ToList();
                    idx = 0;
                    comboListUpgradeOs.Items.Clear();
                    foreach (string FileName in SystemFiles)
                    {
                        Console.WriteLine(FileName);
                        comboListUpgradeOs.Items.Insert(idx, FileName);
                        idx++;
                    }
                    comboListUpgradeOs.SelectedIndex = 0;

                    var ToolFiles = ftpClient.ListDirectory("/Linux/PL700/Tools/").ToList();
                    idx = 0;
                    comboToolsList.Items.Clear();
                    foreach (string FileName in ToolFiles)
                    {
                        Console.WriteLine(FileName);
                        comboToolsList.Items.Insert(idx, FileName);
                        idx++;
                    }
                    comboToolsList.SelectedIndex = 0;

                    var PackageFiles = ftpClient.ListDirectory("/Linux/PL700/Packages/").ToList();
                    idx = 0;
                    comboPackageList.Items.Clear();
                    foreach (string FileName in PackageFiles)
                    {
                        Console.WriteLine(FileName);
                        comboPackageList.Items.Insert(idx, FileName);
                        idx++;
                    }
                    comboPackageList.SelectedIndex = 0;
                }
                lblUpgradeStatus.BackColor = System.Drawing.Color.LightGreen;
                lblUpgradeStatus.ForeColor = System.Drawing.Color.Black;
                lblUpgradeStatus.Text = "List updated.";
                lblUpgradeStatus.Refresh();
            
            // Sets the controls for each model. Runtime and tools upgrades are offered on both
            // models, OS upgrade stays disabled and hidden, and package download is shown only for
            // PL700.
            if (OSVERTS == "PL600-" || OSVERTS == "CNV600")
            {
                btnUpgradeRuntime.Enabled = true;
                btnUpgradeTools.Enabled = true;
                btnUpgradeOS.Enabled = false;
                btnPackageDownload.Enabled = false;
                comboRuntimeList.Enabled = true;
                comboToolsList.Enabled = true;
                comboListUpgradeOs.Enabled = false;
                comboPackageList.Enabled = false;


                btnUpgradeRuntime.Visible = true;
                btnUpgradeTools.Visible = true;
                btnUpgradeOS.Visible = false;
                btnPackageDownload.Visible = false;
                comboRuntimeList.Visible = true;
                comboToolsList.Visible = true;
                comboListUpgradeOs.Visible = false;
                comboPackageList.Visible = false;

            }

            if (OSVERTS == "PL700-")
            {
                btnUpgradeRuntime.Enabled = true;
                btnUpgradeTools.Enabled = true;
                btnUpgradeOS.Enabled = false;
                btnPackageDownload.Enabled = true;
                comboRuntimeList.Enabled = true;
                comboToolsList.Enabled = true;
                comboListUpgradeOs.Enabled = false;
                comboPackageList.Enabled = true;


                btnUpgradeRuntime.Visible = true;
                btnUpgradeTools.Visible = true;
                btnUpgradeOS.Visible = false;
                btnPackageDownload.Visible = true;
                comboRuntimeList.Visible = true;
                comboToolsList.Visible = true;
                comboListUpgradeOs.Visible = false;
                comboPackageList.Visible = true;
            }


        }

      private void btnUpgradeRuntime_Click(object sender, EventArgs e)
        {

            string RemoteFile;
            string LocalPath;
            string LocalFileName;
            string IPToConnect = "";
            string OSVERTS = "";


            // A short or null OSVERSel leaves OSVERTS empty instead of throwing. It then takes the
            // generic branch and exits at the model check further down.
            try
            {
                OSVERTS = OSVERSel.Trim().Substring(0, 6);
            }
            catch
            {

            }

     

            // Each model family reads its device IP from its own tab's text box. IPToConnect
            // receives the stop and start commands, while SSH and SFTP still target IPSel.
            if (OSVERTS == "PL600-" || OSVERTS == "PL500L")
            {
                if (!CheckIPValid(tbIPD_PL600.Text))
                {
                    return;
                }

                IPToConnect = tbIPD_PL600.Text;

            } else if (OSVERTS == "PL700-")
            {
                if (!CheckIPValid(tbIPD_PL700.Text))
                {
                    return;
                }
                IPToConnect = tbIPD_PL700.Text;

            }
            else
            {
                if (!CheckIPValid(tbIPD.Text))
                {
                    return;
                }

                IPToConnect = tbIPD.Text;

            }


            // PL500L and unknown models pass the IP check above but stop here, because only PL600
            // and PL700 have an upgrade procedure.
            if (OSVERTS != "PL600-" && OSVERTS != "PL700-")
            {
                return;
            }


            // Needs an item selected in the runtime list. If the list was never loaded,
            // SelectedItem is null and this line throws.
            string FileRuntime = comboRuntimeList.SelectedItem.ToString();

            lblUpgradeStatus.BackColor = System.Drawing.Color.LightGreen;
            lblUpgradeStatus.ForeColor = System.Drawing.Color.Black;
            lblUpgradeStatus.Text = "Stop Runtime";
            lblUpgradeStatus.Refresh();

            if (OSVERTS == "PL600-")
            {
                // Stops the model's runtime service before any files are replaced. The 5-second
                // wait gives the service time to exit.
                SendDeviceIP("KILL*****:,LLExecDaemon.service", IPToConnect);
            }
            else if (OSVERTS == "PL700-")
            {
                SendDeviceIP("KILL*****:,codesyscontrol.service", IPToConnect);
            }

            Thread.Sleep(5000);


            lblUpgradeStatus.BackColor = System.Drawing.Color.LightGreen;
            lblUpgradeStatus.ForeColor = System.Drawing.Color.Black;
            lblUpgradeStatus.Text = "Runtime Stopped";
            lblUpgradeStatus.Refresh();

            Thread.Sleep(1000);



            if (OSVERTS == "PL600-")
            {
                

                RemoteFile = "/Linux/PL600/RuntimeUpgrade/" + FileRuntime;
                // Downloaded packages are cached under the user's application data, per model. A
                // file that is already present is reused, and the FTP server is not contacted
                // again.
                LocalPath = Application.UserAppDataPath + "\\Linux\\PL600\\";
                LocalFileName = LocalPath + FileRuntime;
                

                if (!Directory.Exists(LocalPath))
                {
                    Directory.CreateDirectory(LocalPath);
                }

                if (!File.Exists(LocalFileName))
                {
                    lblUpgradeStatus.BackColor = System.Drawing.Color.LightGreen;
                    lblUpgradeStatus.ForeColor = System.Drawing.Color.Black;
                    lblUpgradeStatus.Text = "Download from FTP";
                    lblUpgradeStatus.Refresh();


                    FTP.FTPclient ftpClient = new FTP.FTPclient("ftp.jalvinex.net", "upgrade", "<FTP_PASSWORD>");
                    ftpClient.Download(RemoteFile, LocalFileName, true);
                }

                lblUpgradeStatus.BackColor = System.Drawing.Color.LightGreen;
                lblUpgradeStatus.ForeColor = System.Drawing.Color.Black;
                lblUpgradeStatus.Text = "Upload to device.";
                lblUpgradeStatus.Refresh();

                // upload file from local disk to remote SFTP host
                using (SftpClient sftpClient = new SftpClient(IPSel, "user", "<SSH_PASSWORD>"))
                {
                    sftpClient.Connect();
                    using (var fileStream = new FileStream(LocalFileName, FileMode.Open))
                    {
                        // Uploads into /home/user first. The following mv uses the bare file name,
                        // so it relies on the SSH session starting in that same directory.
                        sftpClient.UploadFile(fileStream, "/home/user/" + FileRuntime);
                    }
                    sftpClient.Disconnect();
                }


                CommandResult = executeLinuxCommandSSH("sudo mv " + ShellQuote(FileRuntime) + " /data/plc/");
                



                lblUpgradeStatus.BackColor = System.Drawing.Color.LightGreen;
                lblUpgradeStatus.ForeColor = System.Drawing.Color.Black;
                lblUpgradeStatus.Text = "Start extraction.";
                lblUpgradeStatus.Refresh();

              
                // unzip -o overwrites existing runtime files without asking. Its output is shown
                // in a scrollable message box so the user can check the extraction.
                CommandResult = executeLinuxCommandSSH("sudo unzip -o /data/plc/" + ShellQuote(FileRuntime) + " -d /data/plc/");
                FlexibleMessageBox.Show(CommandResult, "Extraction Result");



                // Sets ownership of the extracted tree and marks the runtime binaries, shared
                // libraries and other listed files executable. The uploaded archive is then
                // deleted.
                CommandResult = executeLinuxCommandSSH("sudo chown -R PL600:PL600 /data/plc/");

                CommandResult = executeLinuxCommandSSH("sudo chmod +x /data/plc/AlTracePrint");
                CommandResult = executeLinuxCommandSSH("sudo chmod +x /data/plc/AlVncConf");
                CommandResult = executeLinuxCommandSSH("sudo chmod +x /data/plc/authVNC");
                CommandResult = executeLinuxCommandSSH("sudo chmod +x /data/plc/LLExec");
                CommandResult = executeLinuxCommandSSH("sudo chmod +x /data/plc/*.so");
                CommandResult = executeLinuxCommandSSH("sudo chmod +x /data/plc/AxelRTLicenseClient");
                CommandResult = executeLinuxCommandSSH("sudo chmod +x /data/plc/*.pem");


                CommandResult = executeLinuxCommandSSH("sudo rm /data/plc/" + ShellQuote(FileRuntime));

                // Sends the RUN command for the PL600 runtime service through SendDeviceIP.
                SendDeviceIP("RUN******:,LLExecDaemon.service", IPToConnect);


            }


            if (OSVERTS == "PL700-")
            {

                RemoteFile = "/Linux/PL700/RuntimeUpgrade/" + FileRuntime;
                LocalPath = Application.UserAppDataPath + "\\Linux\\PL700\\";
                LocalFileName = LocalPath + FileRuntime;


                if (!Directory.Exists(LocalPath))
                {
                    Directory.CreateDirectory(LocalPath);
                }

                if (!File.Exists(LocalFileName))
                {
                    lblUpgradeStatus.BackColor = System.Drawing.Color.LightGreen;
                    lblUpgradeStatus.ForeColor = System.Drawing.Color.Black;
                    lblUpgradeStatus.Text = "Download from FTP";
                    lblUpgradeStatus.Refresh();


                    FTP.FTPclient ftpClient = new FTP.FTPclient("ftp.jalvinex.net", "upgrade", "<FTP_PASSWORD>");
                    ftpClient.Download(RemoteFile, LocalFileName, true);
                }

                lblUpgradeStatus.BackColor = System.Drawing.Color.LightGreen;
                lblUpgradeStatus.ForeColor = System.Drawing.Color.Black;
                lblUpgradeStatus.Text = "Upload to device.";
                lblUpgradeStatus.Refresh();

                // upload file from local disk to remote SFTP host
                using (SftpClient sftpClient = new SftpClient(IPSel, "user", "<SSH_PASSWORD>"))
                {
                    sftpClient.Connect();
                    using (var fileStream = new FileStream(LocalFileName, FileMode.Open))
                    {
                        sftpClient.UploadFile(fileStream, "/home/user/" + FileRuntime);
                    }
                    sftpClient.Disconnect();
                }


                lblUpgradeStatus.BackColor = System.Drawing.Color.LightGreen;
                lblUpgradeStatus.ForeColor = System.Drawing.Color.Black;
                lblUpgradeStatus.Text = "Start installation.";
                lblUpgradeStatus.Refresh();

                // PL700 runtimes are Debian packages, so they are installed with dpkg from the
                // upload location and not unpacked.
                CommandResult = executeLinuxCommandSSH("sudo dpkg -i /home/user/" + ShellQuote(FileRuntime));
                FlexibleMessageBox.Show(CommandResult, "Extraction Result");



                // Sets ownership for the data, codesys and home folders, then deletes the uploaded
                // package.
                CommandResult = executeLinuxCommandSSH("sudo chown -R PL700:PL700 /data/");
                CommandResult = executeLinuxCommandSSH("sudo chown -R PL700:PL700 /var/opt/codesys/");
                CommandResult = executeLinuxCommandSSH("sudo chown -R user:user /home/user/");
                CommandResult = executeLinuxCommandSSH("sudo rm /home/user/" + ShellQuote(FileRuntime));




            }




            lblUpgradeStatus.BackColor = System.Drawing.Color.LightGreen;
            lblUpgradeStatus.ForeColor = System.Drawing.Color.Black;
            lblUpgradeStatus.Text = "Start New Runtime.";
            lblUpgradeStatus.Refresh();

            if (OSVERTS == "PL600-")
            {
                // Sends the RUN command for the service matching the model, then waits one second
                // before reporting that the upgrade has finished.
                SendDeviceIP("RUN******:,LLExecDaemon.service", IPToConnect);
            }
            if (OSVERTS == "PL700-")
            {
                SendDeviceIP("RUN******:,codesyscontrol.service", IPToConnect);
            }
            Thread.Sleep(1000);

            lblUpgradeStatus.BackColor = System.Drawing.Color.Green;
            lblUpgradeStatus.ForeColor = System.Drawing.Color.White;
            lblUpgradeStatus.Text = "Upgrade Finished";
            lblUpgradeStatus.Refresh();


        }

      private void btnFinalize_Click(object sender, EventArgs e)
        {
            
            string IPToConnect = "";
            string OSVERTS = "";

            try
            {
                // As in the upgrade handler, a short OSVERSel leaves OSVERTS empty instead of
                // throwing.
                OSVERTS = OSVERSel.Trim().Substring(0, 6);
            }
            catch
            {

            }

    

            if (OSVERTS == "PL600-" || OSVERTS == "PL500L" || OSVERTS == "CNV600")
            {
                if (!CheckIPValid(tbIPD_PL600.Text))
                {
                    return;
                }

                IPToConnect = tbIPD_PL600.Text;

            }
            else if (OSVERTS == "PL700-")
            {
                if (!CheckIPValid(tbIPD_PL700.Text))
                {
                    return;
                }
                IPToConnect = tbIPD_PL700.Text;

            }
            else
            {
                if (!CheckIPValid(tbIPD.Text))
                {
                    return;
                }

                IPToConnect = tbIPD.Text;

            }



            // CNV600 passes this check and gets an IP, but neither of the branches below matches
            // it, so nothing is sent.
            if (OSVERTS != "PL600-" && OSVERTS != "PL700-" && OSVERTS != "CNV600")
            {
                return;
            }



            if (OSVERTS == "PL600-")
            {
                // The runtime is stopped and given 6 seconds to exit before its log, binaries,
                // symbol files and retained data are removed.
                SendDeviceIP("KILL*****:,LLExecDaemon.service", IPToConnect);
                Thread.Sleep(6000);
                
                CommandResult = executeLinuxCommandSSH("sudo rm /data/plc/log.txt");
                CommandResult = executeLinuxCommandSSH("sudo rm /data/plc/*.bin");
                CommandResult = executeLinuxCommandSSH("sudo rm /data/plc/*.sym.xml");
                CommandResult = executeLinuxCommandSSH("sudo rm /data/plc/*.sym.xml");
                CommandResult = executeLinuxCommandSSH("sudo rm /data/plc/Retain_data/*");

                // Broadcasts RESETM for the selected MAC once the cleanup is done.
                string stringa = "RESETM***:," + MACSel.Trim();
                Send_Device_Broadcast(stringa);
            }

            if (OSVERTS == "PL700-")
            {
                SendDeviceIP("KILL*****:,codesyscontrol.service", IPToConnect);
                Thread.Sleep(6000);

                // The PlcLogic folder is removed recursively, and a missing folder does not stop
                // the broadcast that follows.
                CommandResult = executeLinuxCommandSSH("sudo rm -rf /var/opt/codesys/PlcLogic");
                string stringa = "RESETM***:," + MACSel.Trim();
                Send_Device_Broadcast(stringa);
            }


        }

      private void btnPackageDownload_Click(object sender, EventArgs e)
        {
            string RemoteFile;

            if (!CheckIPValid(IPSel))
            {
                return;
            }

            string OSVERTS = OSVERSel.Trim().Substring(0, 6);

            // PL600 passes this check, but only the PL700 branch downloads anything, so for PL600
            // the label moves straight to "Download Complete."
            if (OSVERTS != "PL600-" && OSVERTS != "PL700-")
            {
                return;
            }

            // Needs an item selected in the package list, which btnDownloadRuntimeFromFTP_Click
            // fills only for PL700.
            string PackageNameFile = comboPackageList.SelectedItem.ToString();
            

            lblUpgradeStatus.BackColor = System.Drawing.Color.LightGreen;
            lblUpgradeStatus.ForeColor = System.Drawing.Color.Black;
            lblUpgradeStatus.Text = "Downloading " + Environment.NewLine + PackageNameFile;
            lblUpgradeStatus.Refresh();

            if (OSVERTS == "PL700-")
            {
                SaveFileDialog Saver = new SaveFileDialog
                {
                    Filter = "Codesys Package|*.package",
                    Title = "Save a Codesys Package",
                    FileName = PackageNameFile
                };

                
                // Cancelling changes the label text without a Refresh, so the new text appears
                // when the UI thread is free again.
                if (Saver.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                {
                    lblUpgradeStatus.Text = "Download cancelled.";
                    return;
                }

                RemoteFile = "/Linux/PL700/Packages/" + PackageNameFile;
                string LocalFileName = Saver.FileName;

                FTP.FTPclient ftpClient = new FTP.FTPclient("ftp.jalvinex.net", "upgrade", "<FTP_PASSWORD>");
                // The package is downloaded straight to the path the user chose and is not cached
                // locally.
                ftpClient.Download(RemoteFile, LocalFileName, true);

            }



            lblUpgradeStatus.BackColor = System.Drawing.Color.LightGreen;
            lblUpgradeStatus.ForeColor = System.Drawing.Color.Black;
            lblUpgradeStatus.Text = "Download Complete.";
            lblUpgradeStatus.Refresh();


        }

        /// <summary>
        /// Removes the listed pages from the tab control. The page objects stay referenced by their
        /// fields, so they can be added back later.
        /// </summary>
        void HideAllTab()
        {
            Tab.TabPages.Remove(Device);
            Tab.TabPages.Remove(IP_Device);
            Tab.TabPages.Remove(Backup);
            Tab.TabPages.Remove(Upgrade_Device);
            Tab.TabPages.Remove(IDE);
            Tab.TabPages.Remove(CANBUS);
            Tab.TabPages.Remove(PL600);
            Tab.TabPages.Remove(PL700);
            Tab.TabPages.Remove(tabLinuxDevice);
            Tab.TabPages.Remove(LinuxNetworking);
        }

    }

}
