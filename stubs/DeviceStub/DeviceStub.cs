// Stand-in for the maker's devices on the LAN (UDP port 12346, UTF-16LE text), run by
// stubs/lan.sh in the devices' network namespace.  Arguments: KIND:ADDRESS:ROOT... with
// KIND PL600, PL700 or TD.  Each device answers from its own address, keeps what SETIP
// writes, is silent for a few seconds after RESETM, and writes its services' state
// (KILL/RUN) into ROOT/var/service/<name>.  The PL700's clock runs 5 minutes fast.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

class Device
{
    public string Kind, Name, OsVer, Mac, Root, Ip, Mask = "255.255.255.0", Gateway = "10.200.0.1", Dns = "10.200.0.1", Dhcp = "0";
    public TimeSpan ClockOffset;
    public DateTime SilentUntil;
    public Socket Socket;

    public string Found()
    {
        string rtc = (DateTime.Now + ClockOffset).ToString("M/d/yyyy H:m:s", System.Globalization.CultureInfo.InvariantCulture);
        if (Kind == "TD")
            return Name + " ," + OsVer + "," + Mac + "," + rtc + ",0,F8388608";
        return "FOUND_BRO  ," + Name + "," + OsVer + "," + Mac + "," + rtc + ",0,F51200";
    }

    public string GetIp()
    {
        string reply = "RGETIP," + Mac + ",0,0,0," + Ip + "," + Mask + "," + Gateway + "," + Dns + "," + (Dhcp == "ON" || Dhcp == "1" ? "1" : "0");
        return Kind == "TD" ? reply : reply + ",eth0";
    }
}

static class DeviceStub
{
    static readonly List<Device> devices = new List<Device>();

    static void Main(string[] args)
    {
        foreach (string arg in args)
        {
            string[] part = arg.Split(':');
            int n = devices.Count + 1;
            Device d = new Device { Kind = part[0], Ip = part[1], Root = part[2], Mac = "00:50:C2:00:00:1" + n };
            d.Name = d.Kind == "TD" ? "TD710-335" : d.Kind + "-DEV" + n;
            d.OsVer = d.Kind == "TD" ? "TD710-CE7-5.1" : d.Kind + "-1.4.2";
            if (d.Kind == "PL700")
                d.ClockOffset = TimeSpan.FromMinutes(5);
            d.Socket = Bind(IPAddress.Parse(part[1]));
            devices.Add(d);
            Device own = d;
            new Thread(() => Listen(own.Socket, own)).Start();
        }
        Listen(Bind(IPAddress.Any), null);
    }

    static Socket Bind(IPAddress address)
    {
        Socket s = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
        s.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
        s.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.Broadcast, true);
        s.Bind(new IPEndPoint(address, 12346));
        return s;
    }

    // unicast to one device's address reaches that device's socket, broadcasts the shared one
    static void Listen(Socket socket, Device only)
    {
        byte[] buffer = new byte[4096];
        while (true)
        {
            EndPoint from = new IPEndPoint(IPAddress.Any, 0);
            int length = socket.ReceiveFrom(buffer, ref from);
            string text = Encoding.Unicode.GetString(buffer, 0, length);
            IPEndPoint sender = new IPEndPoint(((IPEndPoint)from).Address, 12346);
            lock (devices)
                foreach (Device d in devices)
                    if (only == null || only == d)
                        Handle(d, text, sender);
        }
    }

    static void Handle(Device d, string text, IPEndPoint sender)
    {
        if (DateTime.Now < d.SilentUntil)
            return;
        string[] values = text.Split(new[] { ',' }, 3);
        string command = values[0];
        string arg = values.Length > 1 ? values[1].Trim() : "";
        string reply = null;
        if (command == "WHOAREYOU:")
            reply = d.Found();
        else if (arg != d.Mac && command != "KILL*****:" && command != "RUN******:")
            return;
        else if (command == "GETIP****:")
            reply = d.GetIp();
        else if (command == "SETIP****:" && values.Length > 2)
        {
            string[] lines = values[2].Split('\n');
            d.Dhcp = lines[1]; d.Ip = lines[2]; d.Mask = lines[3]; d.Gateway = lines[4]; d.Dns = lines[5];
        }
        else if (command == "RESETM***:")
            d.SilentUntil = DateTime.Now.AddSeconds(4);
        else if (command == "KILL*****:" || command == "RUN******:")
        {
            Directory.CreateDirectory(Path.Combine(d.Root, "var/service"));
            File.WriteAllText(Path.Combine(d.Root, "var/service/" + arg), command == "RUN******:" ? "running\n" : "stopped\n");
        }
        Console.WriteLine(d.Ip + " <- " + text.Replace("\n", "|") + (reply == null ? "" : "  -> " + reply));
        if (reply != null)
        {
            Thread.Sleep(20); // a device's answer is never immediate: the sender's socket is closed by then
            byte[] bytes = Encoding.Unicode.GetBytes(reply);
            d.Socket.SendTo(bytes, sender);
        }
    }
}
