/*
 * Starts the DriveStandIn executable under mono as a child process on a free loopback port, with
 * the given arguments and a definition file resolved against the test output directory. The
 * constructor returns only once a TCP connect to that port succeeds. If no connect succeeds within
 * 10 s, the process is ended and a TimeoutException is thrown. Dispose ends the process, so each
 * test wraps the object in using.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace BelraTra.Tests
{
    /// <summary>
    /// Runs the stand-in drive (stubs/DriveStandIn) on a free loopback port for one test, and ends
    /// it when disposed.
    /// </summary>
    sealed class StandInDrive : IDisposable
    {
        /// <summary>
        /// Set only by the constructor; Dispose kills and waits on it.
        /// </summary>
        readonly Process _Process;
        /// <summary>
        /// Read by tests to point their masters at this process.
        /// </summary>
        public readonly int Port;

        /// <summary>
        /// Definition is the family's definition file below the test output, whose presets the
        /// drive starts with.
        /// </summary>
        public StandInDrive(string Arguments, string Definition)
        {
            // Port 0 makes the system pick a free port. It is released again before the child
            // binds it.
            TcpListener Probe = new TcpListener(IPAddress.Loopback, 0);
            Probe.Start();
            Port = ((IPEndPoint)Probe.LocalEndpoint).Port;
            Probe.Stop();

            ProcessStartInfo Info = new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DriveStandIn.exe") + "\" " + Arguments + " --port " + Port + " --definition \"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Definition) + "\"");
            Info.UseShellExecute = false;
            Info.RedirectStandardOutput = true;
            Info.RedirectStandardError = true;
            _Process = Process.Start(Info);
            // The empty handlers plus BeginOutputReadLine and BeginErrorReadLine keep both
            // redirected pipes drained. A child writing into a full pipe that nobody reads can
            // block.
            _Process.OutputDataReceived += (s, e) => { };
            _Process.ErrorDataReceived += (s, e) => { };
            _Process.BeginOutputReadLine();
            _Process.BeginErrorReadLine();

            Stopwatch Watch = Stopwatch.StartNew();
            // Tries to connect every 100 ms for up to 10 s. The first successful connect ends the
            // constructor, and disposing the client closes that test connection.
            while (Watch.ElapsedMilliseconds < 10000)
            {
                try
                {
                    using (TcpClient Client = new TcpClient())
                    {
                        Client.Connect(IPAddress.Loopback, Port);
                        return;
                    }
                }
                catch (SocketException)
                {
                    Thread.Sleep(100);
                }
            }
            // The process is killed before throwing, since a constructor that throws never reaches
            // a using block's Dispose.
            Dispose();
            throw new TimeoutException("The stand-in drive did not start.");
        }

        public void Dispose()
        {
            // InvalidOperationException from checking or killing the process is swallowed, so
            // Dispose itself does not throw. WaitForExit gives the process up to 5 s to go.
            try
            {
                if (!_Process.HasExited)
                    _Process.Kill();
                _Process.WaitForExit(5000);
            }
            catch (InvalidOperationException)
            {
            }
        }
    }
}
