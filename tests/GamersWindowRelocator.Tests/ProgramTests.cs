/*
 * Runs the program's entry point, which blocks in the message loop until the main window closes.
 * It checks that the window took the saved options, that an unhandled UI-thread exception is shown
 * and logged, and that the startup update check logged its visit first.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using GamersWindowRelocator.Properties;
using Xunit;

namespace GamersWindowRelocator.Tests
{
    [Collection("StandIn")]
    public class ProgramTests
    {
        [Fact]
        public void StartOpensTheMainWindowThatShowsThenLogsErrorsOnTheUiThread()
        {
            StandIn.Serve(StandIn.ProductVersion);
            Settings.Default.CheckForUpdates = true;
            Settings.Default.StayOnTop = true;
            int before = StandIn.Calls().Length;
            MainForm form = null;
            // Started before the entry point is invoked because that call does not return while
            // the window is open; its ticks run inside that message loop.
            Timer started = new Timer { Interval = 100 };
            started.Tick += (s, e) =>
            {
                form = Application.OpenForms.OfType<MainForm>().SingleOrDefault();
                // Waits until the window is shown and has checked for updates.
                if (form == null || StandIn.Calls().Length == before)
                {
                    return;
                }
                // Disposing stops the ticks, so the exception is raised and the form closed only
                // once.
                started.Dispose();
                Application.OnThreadException(new InvalidOperationException("Something broke"));
                form.Close();
            };
            started.Start();

            var shown = StandIn.Answering("OK", () => typeof(MainForm).Assembly.EntryPoint.Invoke(null, null));

            Assert.True(form.TopMost);
            Assert.Equal(new[] { "Something broke" }, shown);
            string[] calls = StandIn.Calls().Skip(before).ToArray();
            Assert.Equal(2, calls.Length);
            Assert.Contains("\"mensaje\": \"Version Check\"", calls[0]);
            Assert.Contains("\"operation\": \"RegistraErrorAnonimo\"", calls[1]);
            Assert.Contains("\"mensaje\": \"Something broke\"", calls[1]);
        }
    }
}
