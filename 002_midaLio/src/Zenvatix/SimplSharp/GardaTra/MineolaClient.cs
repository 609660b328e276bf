/*
 * MineolaClient drives the device over a line-based text protocol on TCP port 23: each setter
 * formats one command, and SendCommand appends CRLF, encodes it as UTF-8 and writes it to the
 * socket. Callers must install the handlers before Connect, because the send guard gates both
 * outgoing commands and delivery of received text, and with no guard nothing is sent or delivered.
 * Connection state arrives through OnSocketStatusChanged, which reports it through the connection
 * callback, starts the receive loop and asks for power state. If a command is sent while
 * disconnected, it triggers at most one reconnect per minute, and the command is kept for replay
 * once the socket connects.
 */
namespace Zenvatix.SimplSharp.GardaTra
{
    using Crestron.SimplSharp;
    using midaLio;
    using System;
    using System.Text;
    using Crestron.SimplSharp.CrestronSockets;

    /// <summary>
    /// Represents a Mineola audio device as a current network client
    /// </summary>
    public class MineolaClient : IDisposable
    {
        #region private methods and callbacks

        private TCPClient tcpClient;
        private bool isConnected;
        private readonly IPAddress ipAddress;
        private ValidityChangedHandler connectionCallback;
        private ErrorHandler messageCallback;
        /// <summary>
        /// Consulted before every send and before every received chunk is forwarded; while it is
        /// null, IsLicenced reports false, so the client is silent both ways.
        /// </summary>
        private ValidationCheck licenceStateAction;
        private ValidationCheck debugStateCallback;
        /// <summary>
        /// Starting at MinValue makes the first reconnect check pass at once, because the gap from
        /// MinValue to now far exceeds one minute.
        /// </summary>
        private DateTime lastClientConnectAttemptTime = DateTime.MinValue;
        private static readonly TimeSpan clientConnectTimeout = TimeSpan.FromMinutes(1);
        /// <summary>
        /// Guards the timestamp check and the update of mostRecentFailedMessage, so two senders
        /// can't both start a reconnect in the same window.
        /// </summary>
        private CCriticalSection reconnectionSection = new CCriticalSection();
        /// <summary>
        /// Holds a single command, stored without its line ending; a later failure that passes the
        /// cooldown overwrites it, and only this one is replayed.
        /// </summary>
        private string mostRecentFailedMessage = string.Empty;

        internal ValidityChangedHandler GetConnectionStateHandler()
        {
            return this.connectionCallback;
        }

        internal void SetConnectionStateHandler(ValidityChangedHandler onConnectionChanged)
        {
            this.connectionCallback = onConnectionChanged;
        }

        internal ErrorHandler GetMessageHandler()
        {
            return this.messageCallback;
        }

        internal void SetMessageHandler(ErrorHandler messageHandler)
        {
            this.messageCallback = messageHandler;
        }

        internal ValidationCheck GetSendGuard()
        {
            return this.licenceStateAction;
        }

        internal void SetSendGuard(ValidationCheck licenceState)
        {
            this.licenceStateAction = licenceState;
        }

        internal ValidationCheck GetDebugCheck()
        {
            return this.debugStateCallback;
        }

        internal void SetDebugCheck(ValidationCheck debugState)
        {
            this.debugStateCallback = debugState;
        }

        /// <summary>
        /// Shared by the licence gate and the debug check; a missing delegate counts as false, so
        /// logging and sending both stay off until the callbacks are installed.
        /// </summary>
        private bool IsLicenced(ValidationCheck getState)
        {
            var state = false;
            var message = getState;
            if (message != null)
            {
                state = message();
            }

            return state;
        }

        private void OnMessage(ErrorHandler callback, string message)
        {
            if (callback != null)
            {
                callback(message);
            }
        }

        private void OnConnected(ValidityChangedHandler callback, bool connected)
        {
            if (callback != null)
            {
                callback(connected);
            }
        }
        /// <summary>
        /// Any existing client is torn down first, so calling Connect again swaps in a fresh socket
        /// to the same address. The asynchronous connect callback only logs; the real state comes
        /// through SocketStatusChange.
        /// </summary>
        internal void Connect()
        {
            if (this.tcpClient != null)
            {
                this.Disconnect();
            }

            var endPoint = new IPEndPoint(this.ipAddress, 23);
            // The second argument is the socket's buffer size, so a single receive yields at most
            // 8192 bytes.
            this.tcpClient = new TCPClient(endPoint, 8192);

            this.tcpClient.SocketStatusChange += this.OnSocketStatusChanged;
            this.tcpClient.ConnectToServerAsync(this.OnConnect);
        }

        private void OnConnect(TCPClient client)
        {
            LogHelper.LogNotice("MineolaClient", "OnConnect", "Client connect update - status is {0} ", client.ClientStatus);
        }

        private void OnSocketStatusChanged(TCPClient client, SocketStatus status)
        {
            LogHelper.LogNotice("MineolaClient", "OnSocketStatusChanged", "Connection Status is : {0}", status);
            // Only the connected status counts as connected; every other status, including
            // transient ones, marks the link down and is reported as false.
            this.isConnected = status == SocketStatus.SOCKET_STATUS_CONNECTED;
            this.OnConnected(this.GetConnectionStateHandler(), this.isConnected);
            if (this.isConnected)
            {
                // The receive loop is armed before anything is sent, so the reply to "get power"
                // is not missed.
                this.tcpClient.ReceiveDataAsync(this.OnDataReceived, null);
                this.SendCommand("get power");
                // The stored command is replayed once and then cleared. If the link drops again
                // before it is sent, SendCommand stores it again.
                if (!string.IsNullOrEmpty(this.mostRecentFailedMessage))
                {
                    this.SendCommand(this.mostRecentFailedMessage);
                    this.mostRecentFailedMessage = string.Empty;
                }
            }
        }

        /// <summary>
        /// Each chunk is handed on exactly as it arrived, so several replies, or part of one, may
        /// come in one string. Splitting into lines is left to the message handler.
        /// </summary>
        private void OnDataReceived(TCPClient client, int bytesReceived, object clientSpecificObject)
        {
            var message = string.Empty;
            try
            {
                // With zero bytes or a failed decode the message stays empty. It is still
                // forwarded when licensed, so the handler must accept an empty string.
                if (bytesReceived > 0)
                {
                    message = Encoding.UTF8.GetString(client.IncomingDataBuffer, 0, bytesReceived);
                }
            }
            catch (Exception e)
            {
                LogHelper.LogError("MineolaClient", "OnDataReceived", "Exception on receive: {0}", e.ToString());
            }

            // The next receive is armed only while the socket is connected, so the loop ends by
            // itself on disconnect and restarts in OnSocketStatusChanged.
            if (client != null && client.ClientStatus == SocketStatus.SOCKET_STATUS_CONNECTED)
            {
                client.ReceiveDataAsync(this.OnDataReceived, null);
            }

            if (this.IsLicenced(this.GetSendGuard()))
            {
                this.OnMessage(this.GetMessageHandler(), message);
            }
        }

        internal void SetPower(bool isOn)
        {
            var sendCommand = string.Format("power {0}", this.OnOff(isOn));
            this.SendCommand(sendCommand);
        }

        internal void SetMasterVolume(ushort volumeValue)
        {
            var sendCommand = string.Format("set master vol {0}", volumeValue);
            this.SendCommand(sendCommand);
        }

        internal void IncrementMasterVolume()
        {
            this.SendCommand("set master vol+");
        }

        internal void DecrementMasterVolume()
        {
            this.SendCommand("set master vol-");
        }

        internal void SetMasterMute(bool state)
        {
            var sendCommand = string.Format("set master mute {0}", this.OnOff(state));
            this.SendCommand(sendCommand);
        }

        /// <summary>
        /// The value arrives in tenths and is sent as a decimal, e.g. 65 becomes "gain 6.5" and -30
        /// becomes "gain -3".
        /// </summary>
        internal void SetInputGain(ushort input, double gainValueX10)
        {
            var gainValue = gainValueX10 / 10;
            var sendCommand = string.Format("set input {0} gain {1}", input, gainValue);
            this.SendCommand(sendCommand);
        }

        internal void SetInputPhantomPower(ushort input, bool phantomPowerIsOn)
        {
            var sendCommand = string.Format("set input {0} phantom power {1}", input, this.OnOff(phantomPowerIsOn));
            this.SendCommand(sendCommand);
        }

        internal void IncrementInputGain(ushort input)
        {
            var sendCommand = string.Format("set input {0} gain+", input);
            this.SendCommand(sendCommand);
        }

        internal void DecrementInputGain(ushort input)
        {
            var sendCommand = string.Format("set input {0} gain-", input);
            this.SendCommand(sendCommand);
        }

        internal void SetInputMute(ushort input, bool isMuted)
        {
            var sendCommand = string.Format("set input {0} mute {1}", input, this.OnOff(isMuted));
            this.SendCommand(sendCommand);
        }

        /// <summary>
        /// Same tenths scaling as the input gain: 120 is sent as 12 and -60 as -6.
        /// </summary>
        internal void SetOutputGain(ushort output, double gainValue)
        {
            var sendCommand = string.Format("set output {0} gain {1}", output, gainValue / 10);
            this.SendCommand(sendCommand);
        }

        internal void SetOutputLevel(ushort output, ushort level)
        {
            var sendCommand = string.Format("set output {0} level {1}", output, level);
            this.SendCommand(sendCommand);
        }

        internal void IncrementOutputGain(ushort output)
        {
            var sendCommand = string.Format("set output {0} gain+", output);
            this.SendCommand(sendCommand);
        }

        internal void DecrementOutputGain(ushort output)
        {
            var sendCommand = string.Format("set output {0} gain-", output);
            this.SendCommand(sendCommand);
        }

        internal void SetOutputMute(ushort output, bool isMuted)
        {
            var sendCommand = string.Format("set output {0} mute {1}", output, this.OnOff(isMuted));
            this.SendCommand(sendCommand);
        }

        internal void SetOutputDelay(ushort output, ushort delay)
        {
            var sendCommand = string.Format("set output {0} delay {1}", output, delay);
            this.SendCommand(sendCommand);
        }

        internal void SetInputEqPreset(ushort input, ushort preset)
        {
            var sendCommand = string.Format("set input {0} eq preset {1}", input, preset);
            this.SendCommand(sendCommand);
        }

        internal void SetInputEq(ushort input, ushort index, bool isOn)
        {
            var sendCommand = string.Format("set input {0} eq {1} {2}", input, index, this.OnOff(isOn));
            this.SendCommand(sendCommand);
        }

        internal void SetInputEqStereo(ushort input, bool stereoIsOn)
        {
            var sendCommand = string.Format("set input {0} eq stereo {1}", input, this.OnOff(stereoIsOn));
            this.SendCommand(sendCommand);
        }

        internal void ClearInputEq(ushort input)
        {
            var sendCommand = string.Format("set input {0} eq clear", input);
            this.SendCommand(sendCommand);
        }

        internal void SetOutputEqPreset(ushort output, ushort preset)
        {
            var sendCommand = string.Format("set output {0} eq preset {1}", output, preset);
            this.SendCommand(sendCommand);
        }

        internal void SetOutputEq(ushort output, ushort index, bool isOn)
        {
            var sendCommand = string.Format("set output {0} eq {1} {2}", output, index, this.OnOff(isOn));
            this.SendCommand(sendCommand);
        }

        internal void SetOutputEqStereo(ushort output, bool stereoIsOn)
        {
            var sendCommand = string.Format("set output {0} eq stereo {1}", output, this.OnOff(stereoIsOn));
            this.SendCommand(sendCommand);
        }

        internal void ClearOutputEq(ushort output)
        {
            var sendCommand = string.Format("set output {0} eq clear", output);
            this.SendCommand(sendCommand);
        }

        internal void SavePreset(ushort presetIndex)
        {
            var sendCommand = string.Format("set preset save {0}", presetIndex);
            this.SendCommand(sendCommand);
        }

        internal void RecallPreset(ushort presetIndex)
        {
            var sendCommand = string.Format("set preset recall {0}", presetIndex);
            this.SendCommand(sendCommand);
        }

        internal void ClearPreset(ushort presetIndex)
        {
            var sendCommand = string.Format("set preset clear {0}", presetIndex);
            this.SendCommand(sendCommand);
        }

        internal void SetInputEqDetails(ushort input, ushort index, ushort type, ushort frequency, double gainX10, ushort qValueX100)
        {
            // Gain is in tenths and Q in hundredths, e.g. gainX10 -25 and qValueX100 141 give "val
            // -2.5 q 1.41"; type and frequency pass through unchanged.
            var sendCommand = string.Format("set input {0} eq {1} typ {2} frq {3} val {4} q {5}", input, index, type, frequency, gainX10 / 10.0, qValueX100 / 100.0);
            this.SendCommand(sendCommand);
        }

        internal void SetOutputEqDetails(ushort output, ushort index, ushort type, ushort frequency, double gainX10, ushort qValueX100)
        {
            var sendCommand = string.Format("set output {0} eq {1} typ {2} frq {3} val {4} q {5}", output, index, type, frequency, gainX10 / 10.0, qValueX100 / 100.0);
            this.SendCommand(sendCommand);
        }

        /// <summary>
        /// Fires fifteen separate queries, each through SendCommand; replies come back
        /// asynchronously via OnDataReceived. While disconnected, the first query starts the
        /// reconnect and is kept for replay, and the rest fall inside the one-minute cooldown and
        /// are dropped.
        /// </summary>
        internal void RequestState()
        {
            this.SendCommand("get input 0 gain");
            this.SendCommand("get input 0 phantom power");
            this.SendCommand("get master mute");
            this.SendCommand("get input 0 mute");
            this.SendCommand("get master vol");
            this.SendCommand("get output 0 gain");
            this.SendCommand("get output 0 level");
            this.SendCommand("get output 0 mute");
            this.SendCommand("get output 0 delay");
            this.SendCommand("get input 0 eq preset");
            this.SendCommand("get input 0 eq");
            this.SendCommand("get input 0 eq stereo");
            this.SendCommand("get output 0 eq preset");
            this.SendCommand("get output 0 eq");
            this.SendCommand("get output 0 eq stereo");
        }

        /// <summary>
        /// Checks run in a fixed order: licence gate, then the debug-gated log, then either a
        /// direct send or the reconnect path. A refused licence returns before anything is queued
        /// or reconnected.
        /// </summary>
        private void SendCommand(string value)
        {
            if (!this.IsLicenced(this.GetSendGuard()))
            {
                LogHelper.LogError("MineolaClient", "SendCommand", "Unable to send command as licence is expired/invalid");
                return;
            }

            // Every command is terminated with CRLF here, so callers pass bare command text.
            value += "\r\n";
            LogHelper.LogDebugIf(this.IsLicenced(this.GetDebugCheck()), "MineolaClient", "SendCommand", value);
            var messageBytes = Encoding.UTF8.GetBytes(value);
            // Sending trusts the isConnected flag from the last status change rather than querying
            // the socket.
            if (this.isConnected && this.tcpClient != null)
            {
                this.tcpClient.SendData(messageBytes, messageBytes.Length);
            }
            else
            {
                try
                {
                    this.reconnectionSection.Enter();

                    // Example: if the last attempt was at 10:00:00, a command at 10:00:30 is 30 s
                    // under the one-minute timeout and is discarded without being stored; one at
                    // 10:01:05 starts a new attempt and is stored.
                    var timeSinceLast = DateTime.Now - this.lastClientConnectAttemptTime;
                    if (timeSinceLast < clientConnectTimeout)
                    {
                        return;
                    }

                    LogHelper.LogNotice("MineolaClient", "SendCommand", "Trying to reconnect to the device");
                    this.lastClientConnectAttemptTime = DateTime.Now;
                    // Trimmed so the replay through SendCommand doesn't end up with a doubled
                    // CRLF.
                    this.mostRecentFailedMessage = value.Trim();
                }
                finally
                {
                    this.reconnectionSection.Leave();
                }

                // Called after the lock is released. Connect only begins an asynchronous attempt,
                // so this command is not sent now; it goes out only via the replay after connect.
                this.Connect();
            }
        }

        private string OnOff(bool isOn)
        {
            return !isOn ? "off" : "on";
        }

        private void Disconnect()
        {
            if (this.tcpClient != null)
            {
                // Unsubscribing before the disconnect keeps the teardown's status change from
                // reaching OnSocketStatusChanged and the connection callback.
                this.tcpClient.SocketStatusChange -= this.OnSocketStatusChanged;
                this.tcpClient.DisconnectFromServer();
                this.tcpClient.Dispose();
                this.tcpClient = null;
            }
        }
        #endregion

        /// <summary>
        /// Clears all held resources for the current client
        /// </summary>
        public void Dispose()
        {
            // The socket is released first, then the critical section. A client disposed here is
            // not meant to send again.
            this.Disconnect();
            if (this.reconnectionSection != null)
            {
                this.reconnectionSection.Dispose();
                this.reconnectionSection = null;
            }
        }

        #region Constructors
        /// <summary>
        /// Initialises this client to send commands to the device at given <paramref name="address"/>
        /// </summary>
        public MineolaClient(string address)
        {
            // The address is parsed once and held for the client's lifetime. Every Connect,
            // including automatic reconnects, targets this same endpoint.
            this.ipAddress = IPAddress.Parse(address);
        }
        #endregion //Constructors
    }
}
