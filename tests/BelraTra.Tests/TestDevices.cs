using System.IO;
using System.Threading;
using System.Windows.Forms;
using nsBelraTra;

// Windows Forms under Mono is not safe to drive from several threads at once.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace BelraTra.Tests
{
    /// <summary>
    /// Creates devices the way the main window does. The devices read their definition files
    /// beside Application.StartupPath, which under the test host is the host's own folder, so the
    /// shipped files are copied there from the test output first.
    /// </summary>
    static class TestDevices
    {
        /// <summary>
        /// The context the devices hand their UI work to; the test thread runs it in PumpUntil.
        /// </summary>
        public static readonly TestUiContext Ui = new TestUiContext();

        static readonly object Lock = new object();
        static bool Copied;

        public static void EnsureDefinitionFiles()
        {
            lock (Lock)
            {
                if (Copied)
                    return;
                string From = System.AppDomain.CurrentDomain.BaseDirectory;
                string To = Application.StartupPath;
                foreach (string Family in new[] { "TrooperPro", "EliteProV3", "CortexLtV2" })
                {
                    string Dir = Path.Combine(From, Family);
                    if (!Directory.Exists(Dir) || Path.GetFullPath(From) == Path.GetFullPath(To))
                        continue;
                    foreach (string File in Directory.GetFiles(Dir, "*.xml", SearchOption.AllDirectories))
                    {
                        string Target = Path.Combine(To, File.Substring(From.Length).TrimStart('/', '\\'));
                        Directory.CreateDirectory(Path.GetDirectoryName(Target));
                        System.IO.File.Copy(File, Target, true);
                    }
                }
                Copied = true;
            }
        }

        public static clsTrooperPro TrooperPro(clsModbusMaster Master = null, clsCommStatistics Statistics = null)
        {
            EnsureDefinitionFiles();
            return new clsTrooperPro("TPR902-000", "1.00", Master ?? new clsModbusMaster(), Statistics ?? new clsCommStatistics(), new SynchronizationContext(), null);
        }

        public static clsEliteProV3 EliteProV3()
        {
            EnsureDefinitionFiles();
            return new clsEliteProV3("EP2020-000", "3.30", new clsModbusMaster(), new clsCommStatistics(), new SynchronizationContext(), null);
        }

        /// <summary>
        /// Runs the message loop until Done holds, so the blocks' timers tick and what other
        /// threads post arrives; gives up after the time given.
        /// </summary>
        public static bool PumpUntil(System.Func<bool> Done, int Milliseconds = 2000)
        {
            System.Diagnostics.Stopwatch Watch = System.Diagnostics.Stopwatch.StartNew();
            while (!Done() && Watch.ElapsedMilliseconds < Milliseconds)
            {
                Ui.Run();
                Application.DoEvents();
                Thread.Sleep(1);
            }
            return Done();
        }

        public static nsBelraTra.Devices.CortexLtV2.clsCortexLtV2 CortexLtV2()
        {
            EnsureDefinitionFiles();
            return new nsBelraTra.Devices.CortexLtV2.clsCortexLtV2("D14523-000", "2.0.4", new clsModbusMaster(), new clsCommStatistics(), new SynchronizationContext(), null);
        }

        public static string TempFile(string Extension)
        {
            return Path.Combine(Path.GetTempPath(), "belratra-" + Path.GetRandomFileName() + "." + Extension);
        }
    }

    /// <summary>
    /// Plays the UI thread's context: what other threads post or send waits in a queue until the
    /// test thread runs it.
    /// </summary>
    class TestUiContext : SynchronizationContext
    {
        readonly System.Collections.Concurrent.ConcurrentQueue<System.Action> _Queue = new System.Collections.Concurrent.ConcurrentQueue<System.Action>();

        public override void Post(SendOrPostCallback d, object state)
        {
            _Queue.Enqueue(() => d(state));
        }

        public override void Send(SendOrPostCallback d, object state)
        {
            using (ManualResetEvent Done = new ManualResetEvent(false))
            {
                _Queue.Enqueue(() => { try { d(state); } finally { Done.Set(); } });
                Done.WaitOne();
            }
        }

        public void Run()
        {
            System.Action Work;
            while (_Queue.TryDequeue(out Work))
                Work();
        }
    }
}
