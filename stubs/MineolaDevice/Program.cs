// A plain stand-in for the Mineola audio DSP, a device: it listens on TCP port 23 of the address that it is given,
// prints each line that it receives, and sends each line of its own standard input to the connected client.
// It holds no model of the device and makes up no answers.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace MineolaDevice
{
    public static class Program
    {
        private static StreamWriter client;

        public static void Main(string[] args)
        {
            var listener = new TcpListener(IPAddress.Parse(args[0]), 23);
            listener.Start();
            Console.WriteLine("Mineola stand-in listening on {0}:23", args[0]);
            new Thread(() => Accept(listener)) { IsBackground = true }.Start();
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                try
                {
                    client?.Write(line + "\r\n");
                }
                catch (IOException)
                {
                    Console.WriteLine("The client is gone");
                }
            }
        }

        private static void Accept(TcpListener listener)
        {
            while (true)
            {
                var connection = listener.AcceptTcpClient();
                Console.WriteLine("Client connected from {0}", connection.Client.RemoteEndPoint);
                var stream = connection.GetStream();
                client = new StreamWriter(stream) { AutoFlush = true };
                new Thread(() => Print(stream)) { IsBackground = true }.Start();
            }
        }

        private static void Print(Stream stream)
        {
            var reader = new StreamReader(stream);
            try
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    Console.WriteLine(line);
                }
            }
            catch (IOException)
            {
            }

            Console.WriteLine("Client disconnected");
        }
    }
}
