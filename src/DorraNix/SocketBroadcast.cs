/*
 * Finds and reconfigures devices over UDP broadcast. findDevice sends a probe carrying a fresh
 * message id to port 9999 on the limited broadcast address, and modifyIP broadcasts text built by
 * the caller to the same port. receiveBroadcast binds port 8888 and hands each reply, decoded as
 * ASCII, to the callback it was given, blocking its thread while IS_LISTEN stays true. UDP keeps
 * no datagrams for an unbound port, so the listener must already be bound before a probe goes out
 * for its replies to be seen.
 */
using System;
using System.Net.Sockets;
using System.Net;
using System.Text;

namespace DorraNix
{
    public class SocketBroadcast
    {
        public delegate void CalMsgFromDevice(string msg);

        const int BROADCAST_SERVER_PORT = 9999;
        const int BROADCAST_CLIENT_PORT = 8888;
        int BROADCAST_BUFF_SIZE = 2048;
        string BROADCAST_ADDR = "255.255.255.255";
        string FMT_NETWORK_CONTENT = "ip=%s\r\nnetmask=%s\r\ngateway=%s\r\ndns0=%s\r\ndns1=%s\r\n";
        string PROBE_URL = "probe";
        string FMT_CLIENT_PROBE_MSG = "url:probe\r\nmsg_id:{0}\r\n";
        string FMT_CLIENT_PROBE_RESPONSE = "msg_id:%s\r\nmac:%s\r\ntype:%s\r\n";
        string SETNETWORK_URL = "set_network";
        string FMT_CLIENT_SETNETWORK_MSG = "url:set_network\r\n";
        string FMT_CLIENT_SETNETWORK_RESPONSE = "msg_id:%s\r\ncode:%d\r\n";
        bool IS_LISTEN = true;
        CalMsgFromDevice calMsgFromDevice;

        public SocketBroadcast() { 
        }

        public void findDevice()
        {
            try
            {
                using (Socket UDPSocket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp)) //建立一个 Socket 实例
                {
                    UDPSocket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.Broadcast, 1);//设置套接字选项

                    // Guid format "N" yields 32 hex digits without hyphens, so the probe reads
                    // "url:probe\r\nmsg_id:" plus those digits and a line break.
                    byte[] buffer = Encoding.ASCII.GetBytes(string.Format(FMT_CLIENT_PROBE_MSG, Guid.NewGuid().ToString("N")));//需要传输的字节数

                    IPEndPoint EPoint = new IPEndPoint(IPAddress.Parse(BROADCAST_ADDR), BROADCAST_SERVER_PORT);

                    UDPSocket.SendTo(buffer, EPoint);

                    UDPSocket.Close();
                }
            }
            catch(Exception ex) 
            {
                // Failures are only printed, and the caller gets no exception or result.
                Console.WriteLine("error:"+ex.Message);
            }

        }

        public void receiveBroadcast(CalMsgFromDevice cal)
        {
            calMsgFromDevice = cal;

            Socket UDPSocket = new Socket(AddressFamily.InterNetwork,
			    SocketType.Dgram, ProtocolType.Udp);

		    IPEndPoint IPEP = new IPEndPoint(IPAddress.Any, BROADCAST_CLIENT_PORT);
		    UDPSocket.Bind(IPEP);

		    // ReceiveFrom needs an initial endpoint and overwrites EP with each sender's address.
		    EndPoint EP = IPEP;

            Console.WriteLine("Ready to receive…");

            IS_LISTEN = true;
            while (IS_LISTEN)
            {
                byte[] buffer = new byte[1024];
                int msgLen = UDPSocket.ReceiveFrom(buffer, ref EP);
                // Only msgLen bytes are decoded, so unused buffer bytes never reach the callback.
                String msg = Encoding.ASCII.GetString(buffer, 0, msgLen);
                if (calMsgFromDevice != null)
                {
                    calMsgFromDevice(msg);
                }
            }

            UDPSocket.Close();
        }

        public void modifyIP(string message)
        {
            using (Socket UDPSocket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp)) //建立一个 Socket 实例
            {
                IPEndPoint EP = new IPEndPoint(IPAddress.Parse(BROADCAST_ADDR), BROADCAST_SERVER_PORT);

                // ASCII encoding turns any non-ASCII character in message into '?'.
                byte[] buffer = Encoding.ASCII.GetBytes(message);//需要传输的字节数
                UDPSocket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.Broadcast, 1);//设置套接字选项
                UDPSocket.SendTo(buffer, EP);

                UDPSocket.Close();
            }
        }
    }
}
