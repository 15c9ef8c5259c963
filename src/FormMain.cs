/*
 * Declares the main window's shared state and builds it. The constructor sets the title from the
 * product name and version and calls HideAllTab. It then makes sure a TEMP folder exists under the
 * user's application data path and opens a UDP client on local port 12346, which all later calls
 * share. The fields hold a fixed 100-slot table of devices found, the current selection and job
 * flags.
 */
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Windows.Forms;
using uPLibrary.Networking.M2Mqtt;
using uPLibrary.Networking.M2Mqtt.Messages;
using RestSharp;

namespace DeviceFinder
{
    public partial class FormMain : Form
    {
        /* 新テレコン通信用構造体 */
        private struct MSGCANRX
        {
            /// <summary>
            /// Per the comments below, the 29-bit ID, the flag and length nibble and the two data
            /// words fill one frame entry of this struct.
            /// </summary>
            public uint id; // CAN ID
                            // ビット幅を定義する場合は下記の通りとなる。
                            // id : 29   ビット幅
                            // extrtrlen : 4 ビット幅
                            // b58 : 8 ビット幅
                            // b14 : 8 ビット幅

            public uint extrtrlen; // b31:EXT b30:RTR b3-0:LEN
            public uint b58; // data [8]
            public uint b14; // data [4]
        };

        /// <summary>
        /// The values match the Win32 ShowWindow command codes, so several names share one number,
        /// such as SW_NORMAL and SW_SHOWNORMAL (1) or SW_MAX and SW_FORCEMINIMIZE (11).
        /// </summary>
        public enum ShowCommands : int
        {
            SW_HIDE = 0,
            SW_SHOWNORMAL = 1,
            SW_NORMAL = 1,
            SW_SHOWMINIMIZED = 2,
            SW_SHOWMAXIMIZED = 3,
            SW_MAXIMIZE = 3,
            SW_SHOWNOACTIVATE = 4,
            SW_SHOW = 5,
            SW_MINIMIZE = 6,
            SW_SHOWMINNOACTIVE = 7,
            SW_SHOWNA = 8,
            SW_RESTORE = 9,
            SW_SHOWDEFAULT = 10,
            SW_FORCEMINIMIZE = 11,
            SW_MAX = 11
        }
        private struct iplive
        {
            public string ip;
            public string name;
            public string mac;
            public string osver;
            public string freeram;
            public string rtc;
            public int live;
        };

        /// <summary>
        /// The array never grows. Each of its 100 slots starts as a default struct with null
        /// strings and live at 0.
        /// </summary>
        private iplive[] IPlive = new iplive[100];
        private string IPSel = "";
        private string MACSel = "";
        private string DEVNAMESel = "";
        private string OSVERSel = "";
        private string TipoDEV = "";
        private bool timeok = true;
        private bool JobInCorso = false;
        private int JalvinexModeCounter = 0;
        private string JalvinexModeStatus = "";
        /// <summary>
        /// This is set by a field initializer, so it is ready when the constructor copies it into
        /// the title.
        /// </summary>
        private string SoftwareVersion = Application.ProductName + " " + Application.ProductVersion;
        private int DeviceType = 0;
        private System.Threading.Thread DoWorkUPG;
        private string CommandResult = "";
        private string NetworkInterfaceDetailJSON = "";
        private System.Net.IPEndPoint RemoteIpEndPoint = new System.Net.IPEndPoint(System.Net.IPAddress.Any, 0);
        private UdpClient FrameUdp;

        public FormMain()
        {
            InitializeComponent();
            Text = SoftwareVersion;
            HideAllTab();
            // CreateDirectory does nothing if the folder already exists, so this is harmless on
            // every start.
            System.IO.Directory.CreateDirectory(Application.UserAppDataPath + "\\TEMP\\");
            // If port 12346 is already bound, this throws SocketException, and the form is never
            // built.
            FrameUdp = new UdpClient(12346);
        }

    }
}
