/*
 * Starts VendorServer once per test process on a free loopback port. Init sets ERPTOOLS_HOST to
 * the server's address and reruns ServerConfig.init.
 */
using ERPToolsXp;
using System;
using System.Net;
using System.Net.Sockets;

namespace ERPToolsESF.Tests
{
    /// <summary>Starts stubs/VendorServer in-process once and points ServerConfig at it.</summary>
    static class Stub
    {
        /// <summary>
        /// The static initializer runs once, on first use of Stub, so every test shares one server
        /// and its in-memory state.
        /// </summary>
        static readonly string host = Start();

        public static int FreePort()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            // The listener is stopped so the caller can bind the port, which is only known to be
            // free at this moment.
            listener.Stop();
            return port;
        }

        static string Start()
        {
            int port = FreePort();
            VendorServer.Program.Start(port);
            return "http://127.0.0.1:" + port;
        }

        public static void Init()
        {
            Environment.SetEnvironmentVariable("ERPTOOLS_HOST", host);
            ServerConfig.init();
        }
    }
}
