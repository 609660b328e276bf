// Stands in for Crestron's SIMPL# SDK (Crestron.SimplSharp): only the types and members that GardaTra calls,
// each doing its work on the framework's own threads, sockets and addresses.
using System;
using System.Threading;

namespace Crestron.SimplSharp
{
    /// <summary>
    /// A re-entrant lock that one thread at a time holds.
    /// </summary>
    public class CCriticalSection : IDisposable
    {
        private readonly object gate = new object();

        public void Enter()
        {
            Monitor.Enter(this.gate);
        }

        public void Leave()
        {
            Monitor.Exit(this.gate);
        }

        public void Dispose()
        {
            // A monitor holds nothing that needs releasing.
        }
    }

    /// <summary>
    /// An auto-reset event, not signalled at first.
    /// </summary>
    public class CEvent
    {
        private readonly EventWaitHandle handle = new EventWaitHandle(false, EventResetMode.AutoReset);

        public void Close()
        {
            this.handle.Dispose();
        }

        public bool Reset()
        {
            return this.handle.Reset();
        }

        public bool Set()
        {
            return this.handle.Set();
        }

        public bool Wait(int timeOutInMs)
        {
            return this.handle.WaitOne(timeOutInMs);
        }
    }

    /// <summary>
    /// A mutex that the thread which waited for it releases.
    /// </summary>
    public class CMutex
    {
        private readonly Mutex mutex = new Mutex(false);

        public void Close()
        {
            this.mutex.Dispose();
        }

        public void ReleaseMutex()
        {
            this.mutex.ReleaseMutex();
        }

        public bool WaitForMutex()
        {
            return this.mutex.WaitOne();
        }
    }

    /// <summary>
    /// A string handed between SIMPL# and SIMPL+.
    /// </summary>
    public class SimplSharpString
    {
        private readonly string value;

        private SimplSharpString(string value)
        {
            this.value = value ?? string.Empty;
        }

        public static implicit operator SimplSharpString(string value)
        {
            return new SimplSharpString(value);
        }

        public override string ToString()
        {
            return this.value;
        }
    }

    /// <summary>
    /// The processor's error log: here each entry is a line on the console.
    /// </summary>
    public static class ErrorLog
    {
        public static void Notice(string message)
        {
            Console.WriteLine("Notice: " + message);
        }

        public static void Warn(string message)
        {
            Console.WriteLine("Warning: " + message);
        }

        public static void Error(string message)
        {
            Console.WriteLine("Error: " + message);
        }
    }

    /// <summary>
    /// An IP address, read by the framework's parser.
    /// </summary>
    public class IPAddress
    {
        internal IPAddress(System.Net.IPAddress address)
        {
            this.Address = address;
        }

        internal System.Net.IPAddress Address { get; }

        public static IPAddress Parse(string ipString)
        {
            return new IPAddress(System.Net.IPAddress.Parse(ipString));
        }
    }

    /// <summary>
    /// An IP address and port.
    /// </summary>
    public class IPEndPoint
    {
        public IPEndPoint(IPAddress address, int port)
        {
            this.EndPoint = new System.Net.IPEndPoint(address.Address, port);
        }

        internal System.Net.IPEndPoint EndPoint { get; }
    }
}
