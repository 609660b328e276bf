// Stands in for Crestron's SIMPL# SDK (Crestron.SimplSharp.CrestronSockets): a TCP client over the framework's sockets.
using System;
using System.Net.Sockets;
using System.Threading.Tasks;

namespace Crestron.SimplSharp.CrestronSockets
{
    /// <summary>
    /// Only five states are defined here, fewer than the Crestron SDK's SocketStatus, which also
    /// has link-lost and DNS states.
    /// </summary>
    public enum SocketStatus
    {
        SOCKET_STATUS_NO_CONNECT,
        SOCKET_STATUS_WAITING,
        SOCKET_STATUS_CONNECTED,
        SOCKET_STATUS_CONNECT_FAILED,
        SOCKET_STATUS_BROKEN_REMOTELY
    }

    public delegate void TCPClientSocketStatusChangeEventHandler(TCPClient myTCPClient, SocketStatus clientSocketStatus);

    public delegate void TCPClientConnectCallback(TCPClient myTCPClient);

    public delegate void TCPClientReceiveCallback(TCPClient myTCPClient, int numberOfBytesReceived, object userSpecifiedObject);

    /// <summary>
    /// A TCP client that connects and receives in the background and reports each change of its socket's state.
    /// </summary>
    public class TCPClient : IDisposable
    {
        private readonly System.Net.IPEndPoint endPoint;
        private Socket socket;

        public TCPClient(IPEndPoint endPointToConnectTo, int bufferSize)
        {
            this.endPoint = endPointToConnectTo.EndPoint;
            this.IncomingDataBuffer = new byte[bufferSize];
        }

        public event TCPClientSocketStatusChangeEventHandler SocketStatusChange;

        public SocketStatus ClientStatus { get; private set; }

        public byte[] IncomingDataBuffer { get; }

        /// <summary>
        /// Returns nothing, unlike the Crestron SDK's ConnectToServerAsync, which returns a
        /// SocketErrorCodes value.
        /// </summary>
        public void ConnectToServerAsync(TCPClientConnectCallback callback)
        {
            this.socket = new Socket(this.endPoint.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
            this.ClientStatus = SocketStatus.SOCKET_STATUS_WAITING;
            _ = this.Connect(this.socket, callback);
        }

        public void ReceiveDataAsync(TCPClientReceiveCallback callback, object userSpecifiedObject)
        {
            _ = this.Receive(this.socket, callback, userSpecifiedObject);
        }

        /// <summary>
        /// Send failures are caught and reported only as a change to SOCKET_STATUS_BROKEN_REMOTELY,
        /// and the method returns nothing, unlike the Crestron SDK, whose SendData returns a
        /// SocketErrorCodes value.
        /// </summary>
        public void SendData(byte[] dataToSend, int lengthToSend)
        {
            try
            {
                this.socket.Send(dataToSend, lengthToSend, SocketFlags.None);
            }
            catch (Exception e) when (e is SocketException || e is ObjectDisposedException)
            {
                this.SetStatus(SocketStatus.SOCKET_STATUS_BROKEN_REMOTELY);
            }
        }

        public void DisconnectFromServer()
        {
            this.socket?.Dispose();
            this.SetStatus(SocketStatus.SOCKET_STATUS_NO_CONNECT);
        }

        public void Dispose()
        {
            this.socket?.Dispose();
        }

        private async Task Connect(Socket connecting, TCPClientConnectCallback callback)
        {
            try
            {
                await connecting.ConnectAsync(this.endPoint);
                this.ClientStatus = SocketStatus.SOCKET_STATUS_CONNECTED;
            }
            catch (Exception e) when (e is SocketException || e is ObjectDisposedException)
            {
                this.ClientStatus = SocketStatus.SOCKET_STATUS_CONNECT_FAILED;
            }

            this.Report(() => callback(this));
            this.Report(() => this.SocketStatusChange?.Invoke(this, this.ClientStatus));
        }

        private async Task Receive(Socket receiving, TCPClientReceiveCallback callback, object userSpecifiedObject)
        {
            var count = 0;
            try
            {
                count = await receiving.ReceiveAsync(this.IncomingDataBuffer, SocketFlags.None);
            }
            catch (Exception e) when (e is SocketException || e is ObjectDisposedException)
            {
            }

            if (count == 0 && this.ClientStatus == SocketStatus.SOCKET_STATUS_CONNECTED)
            {
                this.SetStatus(SocketStatus.SOCKET_STATUS_BROKEN_REMOTELY);
            }

            this.Report(() => callback(this, count, userSpecifiedObject));
        }

        private void SetStatus(SocketStatus status)
        {
            if (this.ClientStatus != status)
            {
                this.ClientStatus = status;
                this.Report(() => this.SocketStatusChange?.Invoke(this, status));
            }
        }

        // A callback that throws is logged, as the processor logs an exception on one of its threads.
        private void Report(Action callback)
        {
            try
            {
                callback();
            }
            catch (Exception e)
            {
                ErrorLog.Error("Exception in a TCPClient callback: " + e);
            }
        }
    }
}
