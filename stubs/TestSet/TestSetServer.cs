// Stand-in for the test set (the instrument): it keeps what RENRILIO and SVAnalyzer send it over TCP and answers from that.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Xml;

namespace TestSet
{
    /// <summary>
    /// One analog output channel as the last "su;" set it (V1..Vn voltages, C1..Cn currents).
    /// </summary>
    public sealed class AnalogOutput
    {
        public string M_Channel { get; internal set; }
        public double M_Phase { get; internal set; }
        public double M_Amplitude { get; internal set; }
        public double M_Frequency { get; internal set; }
        public bool M_On { get; internal set; }
    }

    /// <summary>
    /// The test set's ASCII command server. One connection per operation; commands end with ','
    /// or ';' and carry no newline. Queries (the "q…" commands, GOFWD and the iecgo/iecgs
    /// transfers) get one reply, written whole in one Send. Settings get no reply at all.
    /// </summary>
    public sealed class TestSetServer : IDisposable
    {
        #region Constants
        public const int DEFAULT_PORT = 8002;
        public const string DEFAULT_REVISION = "6.100";
        // The PC listens for the VLAN notice on this UDP port.
        public const int VLAN_NOTICE_PORT = 8002;
        public const string VLAN_NOTICE = "IECVA";
        public const string ALREADY_CONNECTED = "There is already a connection built.";
        // Firmware below this revision has no GOOSE test/forward modes.
        private const double GOFWD_MIN_REVISION = 5.0;
        private static readonly string[] CLOCK_SOURCES = { "INTERNAL", "PTP", "GPS", "IRIG-B" };
        private static readonly string[] INTERFACES = { "COPPER", "FIBER" };
        #endregion

        #region State
        private readonly object m_Lock = new object();
        private readonly List<string> m_Commands = new List<string>();
        private readonly List<Connection> m_Connections = new List<Connection>();
        private readonly Dictionary<string, AnalogOutput> m_AnalogOutputs = new Dictionary<string, AnalogOutput>();
        private readonly List<int> m_AllowedSampleRates = new List<int> { 4000, 4800 };
        private TcpListener m_Listener;
        private Thread m_AcceptThread;
        private volatile bool m_bRunning;

        private string m_BinaryInputSetup;
        private int? m_GoFwdMode;
        private bool m_bVlanAware;
        private string m_LicenseKey;
        private string m_StoredGooseXml;
        private string m_ActiveGooseXml;
        private string m_SvXml;
        private string m_ClockSource = "INTERNAL";
        private string m_Interface = "COPPER";
        private int m_SampleRate = 4000;
        private bool m_bAutoUpdate;
        private int m_VlanNoticesSent;
        #endregion

        public TestSetServer() : this(DEFAULT_REVISION)
        {
        }

        /// <param name="revision">Firmware revision, "x.yyy" (the --rev option).</param>
        public TestSetServer(string revision)
        {
            M_Revision = revision;
            M_RevisionNumber = double.Parse(revision, NumberStyles.Float, CultureInfo.InvariantCulture);
        }

        #region What the test set holds
        public string M_Revision { get; }
        public double M_RevisionNumber { get; }
        public int M_Port { get; private set; }
        /// <summary>When set, every command and reply is echoed here (the console program sets it).</summary>
        public TextWriter M_Echo { get; set; }

        /// <summary>The last binary-input post setup, as sent ("t01cau,…,t10vau,td0.5;").</summary>
        public string M_BinaryInputSetup { get { lock (m_Lock) return m_BinaryInputSetup; } }
        /// <summary>The accepted GOOSE test/forward mode (GOFWD 0, 1 or 2); null until one is accepted.</summary>
        public int? M_GoFwdMode { get { lock (m_Lock) return m_GoFwdMode; } }
        public bool M_VlanAware { get { lock (m_Lock) return m_bVlanAware; } }
        public string M_LicenseKey { get { lock (m_Lock) return m_LicenseKey; } }
        /// <summary>The GOOSE configuration kept across power cycles (iecgs); IECRSS clears it.</summary>
        public string M_StoredGooseXml { get { lock (m_Lock) return m_StoredGooseXml; } }
        /// <summary>The GOOSE configuration in use (iecgo or iecgs); IECRST clears it.</summary>
        public string M_ActiveGooseXml { get { lock (m_Lock) return m_ActiveGooseXml; } }
        /// <summary>The SV publishing configuration (svrst then iecgo).</summary>
        public string M_SvXml { get { lock (m_Lock) return m_SvXml; } }
        public string M_ClockSource { get { lock (m_Lock) return m_ClockSource; } }
        public string M_Interface { get { lock (m_Lock) return m_Interface; } }
        public int M_SampleRate { get { lock (m_Lock) return m_SampleRate; } }
        public IReadOnlyList<int> M_AllowedSampleRates { get { lock (m_Lock) return m_AllowedSampleRates.ToArray(); } }
        public bool M_AutoUpdate { get { lock (m_Lock) return m_bAutoUpdate; } }
        public int M_VlanNoticesSent { get { lock (m_Lock) return m_VlanNoticesSent; } }

        /// <summary>The analog outputs of the last "su;", by channel (V1.., C1..).</summary>
        public IReadOnlyDictionary<string, AnalogOutput> M_AnalogOutputs
        {
            get { lock (m_Lock) return new Dictionary<string, AnalogOutput>(m_AnalogOutputs); }
        }

        /// <summary>Every command received, in order, with its terminator.</summary>
        public IReadOnlyList<string> M_Commands { get { lock (m_Lock) return m_Commands.ToArray(); } }
        #endregion

        #region Start / Stop
        /// <summary>Listens on 127.0.0.1:port and serves each connection on its own thread.</summary>
        public void Start(int port = DEFAULT_PORT)
        {
            M_Port = port;
            m_Listener = new TcpListener(IPAddress.Loopback, port);
            m_Listener.Start();
            m_bRunning = true;
            m_AcceptThread = new Thread(AcceptLoop) { IsBackground = true, Name = "TestSet accept" };
            m_AcceptThread.Start();
        }

        public void Stop()
        {
            if (!m_bRunning)
                return;
            m_bRunning = false;
            m_Listener.Stop();
            Connection[] open;
            lock (m_Lock)
                open = m_Connections.ToArray();
            foreach (Connection c in open)
                c.Abort();
            m_AcceptThread.Join(2000);
        }

        public void Dispose()
        {
            Stop();
        }

        /// <summary>Waits until a command starting with the given text has been received and carried out.</summary>
        public bool WaitForCommand(string prefix, int timeoutMs)
        {
            DateTime end = DateTime.UtcNow.AddMilliseconds(timeoutMs);
            lock (m_Lock)
            {
                while (!m_Commands.Any(c => c.StartsWith(prefix, StringComparison.Ordinal)))
                {
                    int left = (int)(end - DateTime.UtcNow).TotalMilliseconds;
                    if (left <= 0)
                        return false;
                    Monitor.Wait(m_Lock, left);
                }
                return true;
            }
        }

        private void AcceptLoop()
        {
            while (m_bRunning)
            {
                Socket s;
                try
                {
                    s = m_Listener.AcceptSocket();
                }
                catch (Exception)
                {
                    // The listener was stopped.
                    break;
                }
                Connection c = new Connection(this, s);
                lock (m_Lock)
                    m_Connections.Add(c);
                new Thread(c.Serve) { IsBackground = true, Name = "TestSet connection" }.Start();
            }
        }
        #endregion

        #region Connections
        /// <summary>One client connection: its bytes not yet taken as commands, and what it did.</summary>
        private sealed class Connection
        {
            private readonly TestSetServer m_Server;
            private readonly Socket m_Socket;
            private readonly List<byte> m_Pending = new List<byte>();
            // Bytes still to come of an iecgo/iecgs XML transfer, and where that XML goes.
            private int m_PayloadLength = -1;
            private bool m_bPayloadIsSv;
            private bool m_bPayloadIsStored;
            // "svrst," on this connection makes the next transfer an SV configuration.
            private bool m_bSvReset;
            public bool m_bSentGoFwd;
            public readonly IPAddress m_Remote;

            public Connection(TestSetServer server, Socket socket)
            {
                m_Server = server;
                m_Socket = socket;
                m_Remote = ((IPEndPoint)socket.RemoteEndPoint).Address;
            }

            /// <summary>True while the peer has not closed its side.</summary>
            public bool IsOpen
            {
                get
                {
                    try
                    {
                        return !(m_Socket.Poll(0, SelectMode.SelectRead) && m_Socket.Available == 0);
                    }
                    catch (Exception)
                    {
                        return false;
                    }
                }
            }

            public void Close()
            {
                try { m_Socket.Close(); } catch (Exception) { }
            }

            /// <summary>
            /// Drops the connection with a reset, so the port is left with no TIME_WAIT and the test
            /// set can listen on it again at once.
            /// </summary>
            public void Abort()
            {
                try { m_Socket.LingerState = new LingerOption(true, 0); } catch (Exception) { }
                Close();
            }

            public void Serve()
            {
                byte[] buffer = new byte[8192];
                try
                {
                    while (true)
                    {
                        // A probe connection that sends nothing, or any close, ends here with 0.
                        int n = m_Socket.Receive(buffer);
                        if (n <= 0)
                            break;
                        for (int i = 0; i < n; i++)
                            m_Pending.Add(buffer[i]);
                        while (TakeOne()) { }
                    }
                }
                catch (Exception)
                {
                    // Closed abruptly (reset), or the server stopped.
                }
                Close();
                m_Server.Closed(this);
            }

            /// <summary>Handles one complete command (or transfer) from the pending bytes.</summary>
            private bool TakeOne()
            {
                if (m_PayloadLength >= 0)
                {
                    if (m_Pending.Count < m_PayloadLength)
                        return false;
                    string xml = Encoding.UTF8.GetString(m_Pending.GetRange(0, m_PayloadLength).ToArray());
                    m_Pending.RemoveRange(0, m_PayloadLength);
                    m_PayloadLength = -1;
                    Send(m_Server.Transfer(xml, m_bPayloadIsSv, m_bPayloadIsStored));
                    return true;
                }

                // Line ends typed by hand (nc) are not part of any command.
                while (m_Pending.Count > 0 && (m_Pending[0] == '\r' || m_Pending[0] == '\n' || m_Pending[0] == ' '))
                    m_Pending.RemoveAt(0);
                if (m_Pending.Count == 0)
                    return false;

                string text = Encoding.ASCII.GetString(m_Pending.ToArray());
                int end = CommandEnd(text);
                if (end < 0)
                    return false;
                string command = text.Substring(0, end + 1);
                m_Pending.RemoveRange(0, end + 1);

                string reply = m_Server.Execute(this, command);
                if (reply != null)
                    Send(reply);
                return true;
            }

            /// <summary>
            /// Index of the character that ends the first command in text, or -1 while it is
            /// incomplete. Most commands end at the first ',' or ';'. The binary-input setup, the
            /// licence key and "su;" with its channel list run to the next ';'.
            /// </summary>
            private int CommandEnd(string text)
            {
                if (text.StartsWith("su;", StringComparison.Ordinal))
                {
                    if (text.Length == 3)
                    {
                        // A bare "su;" or the start of a channel list still on its way.
                        try
                        {
                            if (m_Socket.Poll(150000, SelectMode.SelectRead) && m_Socket.Available > 0)
                                return -1;
                        }
                        catch (Exception) { }
                        return 2;
                    }
                    if (text[3] == 'V' || text[3] == 'C')
                        return text.IndexOf(';', 3);
                    return 2;
                }
                if ((text.Length > 1 && text[0] == 't' && (char.IsDigit(text[1]) || text[1] == 'd')) || text.StartsWith("LICKEY", StringComparison.Ordinal))
                    return text.IndexOf(';');
                return text.IndexOfAny(new[] { ',', ';' });
            }

            public void StartTransfer(int length, bool bStored)
            {
                m_PayloadLength = length;
                m_bPayloadIsSv = m_bSvReset;
                m_bPayloadIsStored = bStored;
                m_bSvReset = false;
            }

            public void SvReset()
            {
                m_bSvReset = true;
            }

            private void Send(string reply)
            {
                m_Server.Echo("<< " + reply);
                m_Socket.Send(Encoding.ASCII.GetBytes(reply));
            }
        }

        /// <summary>
        /// A connection ended. After a test-mode (GOFWD) session, a VLAN-aware test set tells the PC
        /// once, over UDP, that it sees VLAN-tagged GOOSE.
        /// </summary>
        private void Closed(Connection c)
        {
            bool bNotice;
            lock (m_Lock)
            {
                m_Connections.Remove(c);
                bNotice = c.m_bSentGoFwd && m_bVlanAware && m_bRunning;
            }
            if (!bNotice)
                return;
            IPAddress remote = c.m_Remote;
            new Thread(() =>
            {
                Thread.Sleep(1500);
                if (!m_bRunning)
                    return;
                try
                {
                    using (UdpClient udp = new UdpClient())
                    {
                        byte[] data = Encoding.ASCII.GetBytes(VLAN_NOTICE);
                        udp.Send(data, data.Length, new IPEndPoint(remote, VLAN_NOTICE_PORT));
                    }
                    lock (m_Lock)
                        m_VlanNoticesSent++;
                    Echo("UDP " + VLAN_NOTICE + " -> " + remote + ":" + VLAN_NOTICE_PORT);
                }
                catch (Exception e)
                {
                    Echo("UDP notice failed: " + e.Message);
                }
            }) { IsBackground = true }.Start();
        }
        #endregion

        #region Commands
        /// <summary>
        /// Carries out one command and returns the reply, or null for none. The command is logged
        /// once its effect is kept, so a test that waits for it then reads the new state.
        /// </summary>
        private string Execute(Connection c, string command)
        {
            Echo(">> " + command);
            string reply = Handle(c, command);
            lock (m_Lock)
            {
                m_Commands.Add(command);
                Monitor.PulseAll(m_Lock);
            }
            return reply;
        }

        private string Handle(Connection c, string command)
        {
            string name = command.Substring(0, command.Length - 1);

            switch (name)
            {
                case "qc":
                    return "<G><1><VER><" + M_Revision + "-B1><IEC61850:0>";
                case "qfw":
                    lock (m_Lock)
                        return "<FW:" + M_Revision + "-B1><AUTO:" + (m_bAutoUpdate ? "1" : "0") + ">";
                case "qclk":
                    lock (m_Lock)
                        return "<CLK:" + m_ClockSource + ">";
                case "qif":
                    lock (m_Lock)
                        return "<IF:" + m_Interface + ">";
                case "qsvr":
                    lock (m_Lock)
                        return "<SVR:" + m_SampleRate.ToString(CultureInfo.InvariantCulture) + ">";
                case "qsvp":
                    lock (m_Lock)
                        return string.Join(",", m_AllowedSampleRates.Select(r => r.ToString(CultureInfo.InvariantCulture))) + ";";
                case "qg":
                    lock (m_Lock)
                        return m_Connections.Any(o => o != c && o.IsOpen) ? ALREADY_CONNECTED : "GATE;";
                case "qryall":
                    return Measurements();
                case "IECRSS":
                    lock (m_Lock)
                        m_StoredGooseXml = null;
                    return null;
                case "IECRST":
                    lock (m_Lock)
                        m_ActiveGooseXml = null;
                    return null;
                case "svrst":
                    lock (m_Lock)
                        m_SvXml = null;
                    c.SvReset();
                    return null;
            }

            if (command.StartsWith("su;", StringComparison.Ordinal))
            {
                SetAnalogOutputs(command.Substring(3));
                return null;
            }
            if (name.StartsWith("iecgo", StringComparison.Ordinal) || name.StartsWith("iecgs", StringComparison.Ordinal))
            {
                int length;
                if (!int.TryParse(name.Substring(5), NumberStyles.None, CultureInfo.InvariantCulture, out length))
                    return "<E=" + name.Substring(0, 5) + ">";
                c.StartTransfer(length, name[4] == 's');
                return "CODE 6-00 CONTINUE;";
            }
            if (name.StartsWith("GOFWD", StringComparison.Ordinal))
            {
                c.m_bSentGoFwd = true;
                int mode;
                if (M_RevisionNumber < GOFWD_MIN_REVISION || !int.TryParse(name.Substring(5), NumberStyles.None, CultureInfo.InvariantCulture, out mode) || mode > 2)
                    return "<E=GOFWD>";
                lock (m_Lock)
                    m_GoFwdMode = mode;
                return "<GOFWD:" + mode.ToString(CultureInfo.InvariantCulture) + ">";
            }
            if (name == "IECVA0" || name == "IECVA1")
            {
                lock (m_Lock)
                    m_bVlanAware = name == "IECVA1";
                return null;
            }
            if (name.StartsWith("LICKEY", StringComparison.Ordinal))
            {
                // Kept, but no key enables the IEC 61850 option: qc always answers <IEC61850:0>.
                lock (m_Lock)
                    m_LicenseKey = name.Substring(6);
                return null;
            }
            if (command[0] == 't' && command.EndsWith(";", StringComparison.Ordinal))
            {
                lock (m_Lock)
                    m_BinaryInputSetup = command;
                return null;
            }
            if (name.StartsWith("clk", StringComparison.Ordinal))
            {
                string source = name.Substring(3);
                if (CLOCK_SOURCES.Contains(source))
                    lock (m_Lock)
                        m_ClockSource = source;
                return null;
            }
            if (name.StartsWith("if", StringComparison.Ordinal))
            {
                string iface = name.Substring(2);
                if (INTERFACES.Contains(iface))
                    lock (m_Lock)
                        m_Interface = iface;
                return null;
            }
            if (name.StartsWith("svr", StringComparison.Ordinal))
            {
                int rate;
                if (int.TryParse(name.Substring(3), NumberStyles.None, CultureInfo.InvariantCulture, out rate))
                    lock (m_Lock)
                        if (m_AllowedSampleRates.Contains(rate))
                            m_SampleRate = rate;
                return null;
            }
            if (name == "fwauto0" || name == "fwauto1")
            {
                lock (m_Lock)
                    m_bAutoUpdate = name == "fwauto1";
                return null;
            }
            // Not a command of this test set: nothing is answered, so no stray reply can be read
            // as the answer to a later query.
            Echo("?? unknown command");
            return null;
        }

        /// <summary>Takes an XML transfer that announced its length with iecgo/iecgs.</summary>
        private string Transfer(string xml, bool bSv, bool bStored)
        {
            Echo(">> (" + xml.Length + " characters of XML)");
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(xml);
                if (doc.DocumentElement.Name != "Dalleno")
                    return "6-01 TRANSFER FAILED;";
            }
            catch (XmlException)
            {
                return "6-01 TRANSFER FAILED;";
            }
            lock (m_Lock)
            {
                if (bSv)
                {
                    m_SvXml = xml;
                }
                else
                {
                    m_ActiveGooseXml = xml;
                    if (bStored)
                        m_StoredGooseXml = xml;
                }
            }
            return "6-00 TRANSFER COMPLETE;";
        }

        /// <summary>
        /// "su;" then "id,P&lt;deg&gt;,A&lt;mag&gt;,f&lt;Hz&gt;,on|off," per channel, the last ending
        /// with ';'. The list replaces every output; a bare "su;" turns all of them off.
        /// </summary>
        private void SetAnalogOutputs(string list)
        {
            Dictionary<string, AnalogOutput> outputs = new Dictionary<string, AnalogOutput>();
            AnalogOutput current = null;
            foreach (string field in list.TrimEnd(';').Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                if ((field[0] == 'V' || field[0] == 'C') && field.Length > 1 && field.Substring(1).All(char.IsDigit))
                {
                    current = new AnalogOutput { M_Channel = field };
                    outputs[field] = current;
                }
                else if (current != null)
                {
                    double value;
                    bool bNumber = double.TryParse(field.Substring(1), NumberStyles.Float, CultureInfo.InvariantCulture, out value);
                    if (field == "on" || field == "off")
                        current.M_On = field == "on";
                    else if (field[0] == 'P' && bNumber)
                        current.M_Phase = value;
                    else if (field[0] == 'A' && bNumber)
                        current.M_Amplitude = value;
                    else if (field[0] == 'f' && bNumber)
                        current.M_Frequency = value;
                }
            }
            lock (m_Lock)
            {
                m_AnalogOutputs.Clear();
                foreach (KeyValuePair<string, AnalogOutput> o in outputs)
                    m_AnalogOutputs.Add(o.Key, o.Value);
            }
        }

        /// <summary>
        /// "qryall;": "V," then six fields per voltage channel, "I," then six per current channel,
        /// then "BI,0;". The fields are on, 0, AC amplitude, DC amplitude, phase, frequency. An output
        /// at 0 Hz is DC, so its amplitude is in the DC field. Channels off or not set read
        /// 0,0,0.000,0,0,0.000. At least four of each are listed.
        /// </summary>
        private string Measurements()
        {
            StringBuilder sb = new StringBuilder();
            lock (m_Lock)
            {
                sb.Append("V,");
                AppendChannels(sb, 'V');
                sb.Append("I,");
                AppendChannels(sb, 'C');
            }
            sb.Append("BI,0;");
            return sb.ToString();
        }

        private void AppendChannels(StringBuilder sb, char kind)
        {
            int count = 4;
            foreach (string id in m_AnalogOutputs.Keys)
                if (id[0] == kind)
                    count = Math.Max(count, int.Parse(id.Substring(1), CultureInfo.InvariantCulture));
            for (int i = 1; i <= count; i++)
            {
                AnalogOutput o;
                if (!m_AnalogOutputs.TryGetValue(kind + i.ToString(CultureInfo.InvariantCulture), out o) || !o.M_On)
                {
                    sb.Append("0,0,0.000,0,0,0.000,");
                    continue;
                }
                bool bDC = o.M_Frequency == 0;
                sb.Append("1,0,");
                sb.Append((bDC ? 0 : o.M_Amplitude).ToString("0.000", CultureInfo.InvariantCulture)).Append(',');
                sb.Append((bDC ? o.M_Amplitude : 0).ToString("0.###", CultureInfo.InvariantCulture)).Append(',');
                sb.Append(o.M_Phase.ToString("0.###", CultureInfo.InvariantCulture)).Append(',');
                sb.Append(o.M_Frequency.ToString("0.000", CultureInfo.InvariantCulture)).Append(',');
            }
        }

        private void Echo(string line)
        {
            TextWriter echo = M_Echo;
            if (echo != null)
                lock (echo)
                    echo.WriteLine(line);
        }
        #endregion
    }
}
