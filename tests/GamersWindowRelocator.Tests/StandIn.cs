/*
 * Shares one python3 stub server among the test classes of the collection, which run one at a
 * time. The static constructor finds the stubs folder, gives settings and downloads a fresh
 * temporary folder, starts servers.py on a free port and waits until it accepts connections;
 * Dispose stops it and deletes the folder. Tests call Serve to choose the offered version and
 * route requests, Calls to read the logged requests, and Answering to read and dismiss message
 * boxes.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GamersWindowRelocator.Tests
{
    /// <summary>
    /// Starts stubs/servers.py once for the tests of its collection, which is all of them, and
    /// makes it the proxy of every web request.
    /// </summary>
    [CollectionDefinition("StandIn")]
    public class StandIn : ICollectionFixture<StandIn>, IDisposable
    {
        private static readonly Process server;
        public static readonly string Folder = Path.Combine(Path.GetTempPath(), "gwr-tests-" + Guid.NewGuid());
        public static readonly WebProxy Proxy;
        /// <summary>
        /// Serving this exact version makes the update check find nothing newer.
        /// </summary>
        public static readonly string ProductVersion = typeof(MainForm).Assembly.GetCustomAttribute<AssemblyInformationalVersionAttribute>().InformationalVersion;

        static StandIn()
        {
            string root = AppDomain.CurrentDomain.BaseDirectory;
            // Climbs one directory at a time from the test output folder until one holds stubs.
            while (!Directory.Exists(Path.Combine(root, "stubs")))
            {
                root = Path.GetDirectoryName(root);
            }
            Directory.CreateDirectory(Path.Combine(Folder, "download"));
            // Mono keeps the saved settings under XDG_DATA_HOME: each run starts with none.
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Folder);
            int port = FreePort();
            server = Process.Start(new ProcessStartInfo("python3",
                string.Join(" ", Path.Combine(root, "stubs", "servers.py"), port, Folder, Path.Combine(Folder, "calls.log"))) { UseShellExecute = false });
            // Retries every 100 ms; once tries reaches 50 the filter stops catching, so the
            // SocketException escapes and the fixture fails after about 5 seconds.
            for (int tries = 0; ; tries++)
            {
                try { new TcpClient("127.0.0.1", port).Close(); break; }
                catch (SocketException) when (tries < 50) { System.Threading.Thread.Sleep(100); }
            }
            Proxy = new WebProxy("http://127.0.0.1:" + port);
        }

        public void Dispose()
        {
            server.Kill();
            Directory.Delete(Folder, true);
        }

        public static int FreePort()
        {
            // Port 0 lets the system pick a free port; the listener is stopped so the server can
            // bind it.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        /// <summary>Points the program at the stand-in, which serves this version.</summary>
        public static void Serve(string version)
        {
            File.WriteAllText(Path.Combine(Folder, "download", "version.txt"), version);
            // DefaultWebProxy is process-wide, so every later request without its own proxy goes
            // to the server; VersionTests replaces it, which is why tests call Serve first.
            WebRequest.DefaultWebProxy = Proxy;
        }

        public static string[] Calls()
        {
            string log = Path.Combine(Folder, "calls.log");
            return File.Exists(log) ? File.ReadAllLines(log) : new string[0];
        }

        /// <summary>
        /// Runs the action; each message box that it shows is read and answered with the button.
        /// </summary>
        public static List<string> Answering(string button, Action action)
        {
            List<string> texts = new List<string>();
            HashSet<Form> answered = new HashSet<Form>();
            // A WinForms timer ticks only while a message loop runs, which the modal box supplies
            // while action is blocked in it.
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    // Waits for boxes that have their controls, answers each only once through
                    // answered.Add, and copies the list before clicking because closing a box
                    // changes OpenForms.
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm" && f.Controls.Count > 0 && answered.Add(f)).ToList())
                    {
                        texts.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                        Button pressed = box.Controls.OfType<Button>().FirstOrDefault(b => b.Text == button);
                        // Without a button of that text the box is just closed.
                        if (pressed != null) pressed.PerformClick(); else box.Close();
                    }
                };
                timer.Start();
                action();
            }
            return texts;
        }
    }
}
