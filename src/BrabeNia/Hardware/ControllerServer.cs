/*
 * Runs a UDP link with a robot controller and maps incoming text to configured commands.
 * CommandInfo is one JSON-serialisable entry that ties a Command substring to a function type,
 * name and text. ControllerServer sends through one UdpClient connected to IP:RemotePort and
 * receives through another bound to LocalPort, on a background thread. That thread decodes each
 * datagram as ASCII, picks the first CommandInfo whose Command occurs in it, and raises
 * OnCommandReceived. Network settings live in the Registry, and changing one restarts the link.
 * The started and shouldstop flags coordinate Start and Stop with the receive thread.
 */
using LotusAPI;
using LotusAPI.Controls;
using LotusAPI.Utils;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace BrabeNia.Hardware
{
    /// <summary>
    /// Read uses the same defaults as the property initialisers, so a missing key gives the default
    /// value.
    /// </summary>
    public class CommandInfo : IJsonSerializable
    {
        public enum FunctionType
        {
            DI,
            DO,
            AI,
            AO,
        }
        public FunctionType Function { get; set; } = FunctionType.DI;
        public string Command { get; set; } = "None";
        public string Text { get; set; } = "None";
        public string Name { get; set; } = "None";
        private const string ID_FUNC = "Function";
        private const string ID_CMD = "Command";
        private const string ID_TXT = "Text";
        private const string ID_NAME = "Name";

        public void Read(Json node)
        {
            // Parsing ignores case, so "do" gives DO; an unknown name makes Enum.Parse throw, and
            // Read does not catch it.
            Function = (FunctionType)Enum.Parse(typeof(FunctionType), node[ID_FUNC].GetString(FunctionType.DI.ToString()), true);
            Command = node[ID_CMD].GetString("None");
            Text = node[ID_TXT].GetString("None");
            Name = node[ID_NAME].GetString("None");
        }

        public void Write(Json node)
        {
            // Stored as the enum name, which Read parses back.
            node[ID_FUNC] = Function.ToString();
            node[ID_CMD] = Command;
            node[ID_TXT] = Text;
            node[ID_NAME] = Name;
        }

        public override string ToString()
        {
            // Example: Function DO, Name "Lamp", Command "L1", Text "On" gives "[DO]Lamp(L1): On".
            return string.Format("[{0}]{1}({2}): {3}", Function, Name, Command, Text);
        }
    }

    public class ControllerServer
    {
        /// <summary>
        /// cmd is null when no entry matches; msg is the full decoded datagram text.
        /// </summary>
        public delegate void CommandReceivedHandler(CommandInfo cmd, string msg);
        public event CommandReceivedHandler OnCommandReceived = null;

        public delegate void ServerStartedHandler();
        public event ServerStartedHandler OnServerStarted = null;

        public delegate void ClientConnectedHandler(string ip);
        public event ClientConnectedHandler OnClientConnected = null;

        public delegate void ClientDisconnectedHandler();
        public event ClientDisconnectedHandler OnClientDisconnected = null;

        /// <summary>
        /// Called from the receive thread, so handlers run on that thread and not on the UI thread.
        /// </summary>
        public void FireCommandReceivedEvent(CommandInfo cmd, string msg)
        {
            OnCommandReceived?.Invoke(cmd, msg);
        }

        public void FireServerStartedEvent()
        {
            OnServerStarted?.Invoke();
        }

        public void FireClientConnected(string ip)
        {
            OnClientConnected?.Invoke(ip);
        }

        public void FireClientDisconnected()
        {
            OnClientDisconnected?.Invoke();
        }




        /// <summary>
        /// m_client only sends and m_recv_client only listens; Start replaces both. Receive
        /// overwrites m_endpoint with each sender's address.
        /// </summary>
        UdpClient m_client = new UdpClient();
        UdpClient m_recv_client = new UdpClient();
        IPEndPoint m_endpoint = new IPEndPoint(IPAddress.Any, 0);

        Thread m_recv_thread = null;

        /// <summary>
        /// The receive thread sets started to false when it exits, and Stop waits for that. Stop
        /// sets shouldstop to ask the loop to end.
        /// </summary>
        private bool started = false;
        private bool shouldstop = false;

        [Category("Network settings")]
        [DisplayName("로보트 IP")]
        [Description("")]
        public string IP
        {
            // Values live in the Registry section "Setting", with the literal used when the value
            // is absent. The setter writes and restarts only if Global.AskForPermission returns
            // true; otherwise the assignment is dropped.
            get => Registry.GetStringValue("Setting", "RemoteIP", "192.168.1.1");
            set
            {
                if (Global.AskForPermission())
                {
                    Registry.SetValue("Setting", "RemoteIP", value);
                    Start();
                }
            }
        }

        [Category("Network settings")]
        [DisplayName("로보트 Port")]
        [Description("")]
        public int RemotePort
        {
            // Destination port for Send; follows the same permission-and-restart rule as IP.
            get => Registry.GetIntValue("Setting", "RemotePort", 5000);
            set
            {
                if (Global.AskForPermission())
                {
                    Registry.SetValue("Setting", "RemotePort", value);
                    Start();
                }
            }
        }

        [Category("Network settings")]
        [DisplayName("비전PC Port")]
        [Description("")]
        public int LocalPort
        {
            // Port bound for receiving; follows the same permission-and-restart rule.
            get => Registry.GetIntValue("Setting", "LocalPort", 2000);
            set
            {
                if (Global.AskForPermission())
                {
                    Registry.SetValue("Setting", "LocalPort", value);
                    Start();
                }
            }
        }

        /// <summary>
        /// Backing list for Commands; LoadMap appends to it.
        /// </summary>
        public List<CommandInfo> m_cmds = new List<CommandInfo>();
        [Category("Protocol")]
        [DisplayName("신호명령 설정")]
        [Description("")]
        [Editor(typeof(System.ComponentModel.Design.CollectionEditor), typeof(UITypeEditor))]
        public List<CommandInfo> Commands
        {
            get
            {
                return m_cmds;
            }
            set
            {
                if (Global.AskForPermission())
                {
                    try
                    {
                        // The new list is kept in memory even if the file write below fails; that
                        // failure is only shown as a message.
                        m_cmds = value;
                        var json = new Json();
                        json.FromArray(Commands.ToArray());
                        Json.WriteToFile(Global.GetControllerSettingPath(), json);
                    }
                    catch (Exception ex)
                    {
                        Global.ShowErrMsg(ex.Message);
                    }
                }
            }
        }

        public void SaveMap()
        {
            try
            {
                Logger.Debug("Saving controller signal maps...");
                var json = new Json();
                // Same serialisation as the Commands setter, but without asking for permission.
                json.FromArray(Commands.ToArray());
                Json.WriteToFile(Global.GetControllerSettingPath(), json);
            }
            catch (Exception ex)
            {
                Global.ShowErrMsg(ex.Message);
            }
        }

        public void LoadMap()
        {
            try
            {
                Logger.Debug("Loading controller signal maps...");
                var json = Json.ReadFromFile(Global.GetControllerSettingPath());
                // AddRange appends, so loading twice duplicates entries; because Find returns the
                // first match, the earlier copies win.
                Commands.AddRange(json.ToArray<CommandInfo>());
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message);
            }
        }

        /// <summary>
        /// Stop returns at once when no receiver was started.
        /// </summary>
        ~ControllerServer()
        {
            Stop();
        }

        private CommandInfo FindCommand(string msg)
        {
            CommandInfo result;
            try
            {
                // Returns the first entry whose Command is a substring of msg, or null. With
                // entries "ST" then "STOP", the message "STOP" matches "ST". An empty Command
                // matches every message. A null Command makes Contains throw, and the catch turns
                // that into null.
                result = Commands.Find(x => msg.Contains(x.Command));
            }
            catch (Exception)
            {
                result = null;
            }
            return result;
        }

        private bool IsConnected(TcpClient client)
        {
            try
            {
                // Poll waits 1 microsecond; a socket that is readable but has no bytes available
                // means the peer closed. Any exception also counts as disconnected.
                if(client.Client.Poll(1, SelectMode.SelectRead) && client.Client.Available == 0)
                {
                    return false; // disconnected
                }
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        public void Start()
        {
            try
            {
                // Stops any running receiver first; binding LocalPort while the old receiver still
                // holds it would throw. Sockets left by a failed start are closed too, since Stop
                // returns at once when nothing was started.
                Stop();
                m_client?.Close();
                m_recv_client?.Close();
                m_client = new UdpClient();
                // Connect sets the default remote, so Send needs no endpoint; UDP does no
                // handshake here.
                m_client.Connect(IP, RemotePort);
                m_recv_client = new UdpClient(LocalPort);
                // A 10 ms receive timeout limits how long a receive can block.
                m_recv_client.Client.ReceiveTimeout = 10;

                Logger.Info("Starting robot UDP communication...");
                shouldstop = false;
                m_recv_thread = new Thread(delegate ()
                {
                    while (true)
                    {
                        try
                        {
                            if (shouldstop)
                            {
                                break;
                            }

                            // Receive is called only when a datagram is waiting, and the 1 ms
                            // sleep lets shouldstop be checked every pass.
                            if (m_recv_client.Available > 0)
                            {
                                byte[] content = m_recv_client.Receive(ref m_endpoint);
                                // ASCII decoding turns bytes above 127 into '?'.
                                var msg = System.Text.Encoding.ASCII.GetString(content);
                                FireCommandReceivedEvent(FindCommand(msg), msg);
                            }
                            Thread.Sleep(1);
                        }
                        catch (Exception ex)
                        {
                            // Errors, including those thrown by handlers, are logged and the loop
                            // keeps running.
                            Logger.Error(ex.Message);
                        }
                    }
                    started = false;
                });
                m_recv_thread.Start();
                // Set only after the thread starts; if anything earlier throws it stays false, and
                // Stop then returns without waiting.
                started = true;
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message);
            }
        }

        public void Stop()
        {
            if (!started)
                return;

            Logger.Debug("Terminating controller server...");
            shouldstop = true;
            // Checks every 100 ms until the thread clears started; the sockets are closed only
            // after that, and Join follows.
            while (started)
            {
                Thread.Sleep(100);
            }
            m_client?.Close();
            m_recv_client?.Close();
            Logger.Debug("controller server terminated!");
            m_recv_thread.Join();
        }

        public void Send(string msg)
        {
            try
            {
                // A newline is appended; characters outside ASCII are sent as '?'. Before a
                // successful Start, m_client has no remote, so the send throws and is logged.
                byte[] buffer = Encoding.ASCII.GetBytes(msg + "\n");
                m_client.Send(buffer, buffer.Length);
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message);
            }
        }
    }
}
