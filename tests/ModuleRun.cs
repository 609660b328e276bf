using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using GardaTra.Example;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GardaTra.Tests
{
    /// <summary>
    /// The listener on 127.0.0.1 port 23 that plays the Mineola DSP for every test.
    /// </summary>
    public sealed class DeviceListener : IDisposable
    {
        public DeviceListener()
        {
            // Port 23 is bound once for the whole collection. Each test takes the module's
            // connection from this one listener, so tests run one at a time.
            this.Listener = new TcpListener(IPAddress.Loopback, 23);
            this.Listener.Start();
        }

        public TcpListener Listener { get; }

        public void Dispose()
        {
            this.Listener.Stop();
        }
    }

    [CollectionDefinition("Device")]
    public sealed class DeviceCollection : ICollectionFixture<DeviceListener>
    {
    }

    /// <summary>
    /// Starts the module as the example joins it, against the test's listener, and records its log and outputs.
    /// </summary>
    [Collection("Device")]
    public abstract class ModuleRun : IDisposable
    {
        private readonly DeviceListener listener;
        private readonly TextWriter console = Console.Out;
        private readonly StringWriter log = new StringWriter();
        private TcpClient device;
        private StreamReader reader;

        protected ModuleRun(DeviceListener listener)
        {
            this.listener = listener;
            // Module log lines reach this writer through Console. It is synchronized because the
            // module's own threads write too. Dispose restores the old writer.
            Console.SetOut(TextWriter.Synchronized(this.log));
        }

        protected Processor Processor { get; private set; }

        protected ConcurrentQueue<string> Outputs { get; } = new ConcurrentQueue<string>();

        protected string Log => this.log.ToString();

        /// <summary>
        /// Starts the module and takes its connection; behind the licence, by the test's own start of the trial.
        /// </summary>
        protected void Start(bool inTrial = true)
        {
            if (inTrial)
            {
                LicenceManager2.TrialEnabled = true;
                LicenceManager2.GetInstance().StartTrial();
            }

            // Connections left by an earlier test's module are accepted and dropped, so the accept
            // below takes this module's.
            while (this.listener.Listener.Pending())
            {
                this.listener.Listener.AcceptTcpClient().Dispose();
            }

            this.Processor = new Processor("127.0.0.1", this.Outputs.Enqueue);
            var accept = this.listener.Listener.AcceptTcpClientAsync();
            Assert.True(accept.Wait(5000), "the module did not connect");
            this.device = accept.Result;
            // Expect then fails after 5 seconds instead of hanging on a missing line.
            this.device.ReceiveTimeout = 5000;
            this.reader = new StreamReader(this.device.GetStream());
            if (inTrial)
            {
                // In trial the module's first line is "get power". It is read here so each test's
                // Expect starts at its own traffic.
                this.Expect("get power");
            }
        }

        /// <summary>
        /// Applies input lines, as typed into the example.
        /// </summary>
        protected void Input(params string[] lines)
        {
            foreach (var line in lines)
            {
                // Apply gives null for a line it takes, and anything else fails the test.
                Assert.Null(this.Processor.Apply(line));
            }
        }

        /// <summary>
        /// Reads the next lines that reach the device.
        /// </summary>
        protected void Expect(params string[] lines)
        {
            foreach (var line in lines)
            {
                Assert.Equal(line, this.reader.ReadLine());
            }
        }

        protected void ExpectNothing()
        {
            // This only proves that nothing arrived within half a second.
            Thread.Sleep(500);
            Assert.Equal(0, this.device.Available);
        }

        /// <summary>
        /// Sends lines from the device, in one write.
        /// </summary>
        protected void Device(params string[] lines)
        {
            // The lines go in one write, so the module must split several lines out of one read.
            var bytes = Encoding.UTF8.GetBytes(string.Concat(lines.Select(line => line + "\r\n")));
            this.device.GetStream().Write(bytes, 0, bytes.Length);
        }

        protected void CloseDevice()
        {
            // Shutdown lets the module see the connection end, while the socket itself stays until
            // Dispose.
            this.device.Client.Shutdown(SocketShutdown.Both);
        }

        /// <summary>
        /// Waits for an output change, NAME=value.
        /// </summary>
        protected void WaitFor(string output)
        {
            // Outputs keeps every change since Start, so an equal earlier change also satisfies
            // the wait.
            Assert.True(SpinWait.SpinUntil(() => this.Outputs.Contains(output), 5000), output + " did not come; outputs: " + string.Join(", ", this.Outputs));
        }

        public void Dispose()
        {
            // The trial is stopped so the next test starts without one.
            LicenceManager2.GetInstance().StopTrial();
            this.device?.Dispose();
            Console.SetOut(this.console);
        }
    }
}
