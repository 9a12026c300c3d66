/*
 * Drives MainForm through its controls and checks that options reach the form, the timer and the
 * saved settings, that refresh and relocate behave, and that update checks run at start and on
 * demand. Each test opens a real form and closes it, which also saves the settings through
 * FormClosed.
 */
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GamersWindowRelocator.Properties;
using Xunit;

namespace GamersWindowRelocator.Tests
{
    [Collection("StandIn")]
    public class MainFormTests
    {
        /// <summary>
        /// Searches only the form's direct children, where the designer puts every control; Single
        /// throws if the name is missing.
        /// </summary>
        private static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, false).Single();
        }

        private static MainForm Open(bool checkForUpdates)
        {
            // Must be set before the form exists: Show raises Shown, which checks for updates only
            // when this setting is true.
            Settings.Default.CheckForUpdates = checkForUpdates;
            MainForm form = new MainForm();
            form.Show();
            return form;
        }

        [Fact]
        public void OptionsAreAppliedToTheFormAndSavedAtClose()
        {
            StandIn.Serve(StandIn.ProductVersion);
            // Set before opening because the constructor copies settings into the check boxes,
            // whose handlers set TopMost and ShowInTaskbar.
            Settings.Default.StayOnTop = true;
            Settings.Default.ShowInTaskBar = false;
            MainForm form = Open(false);
            Assert.True(form.TopMost);
            Assert.False(form.ShowInTaskbar);

            Find<ComboBox>(form, "cbWindow").Text = "Some Game";
            Find<CheckBox>(form, "chkStayOnTop").Checked = false;
            Find<CheckBox>(form, "chkShowInTaskbar").Checked = true;
            Find<CheckBox>(form, "chkCheckForUpdates").Checked = true;
            Assert.False(form.TopMost);
            Assert.True(form.ShowInTaskbar);
            form.Close();
            // A new Settings instance reloads from disk, so these asserts see what Save wrote
            // rather than the values in memory; the URL check covers the self-assignment in
            // FormClosed.
            Settings saved = new Settings();

            Assert.Equal("Some Game", saved.WindowToRelocate);
            Assert.False(saved.StayOnTop);
            Assert.True(saved.ShowInTaskBar);
            Assert.True(saved.CheckForUpdates);
            Assert.Equal("http://gwr.example", saved.URL);
        }

        [Fact]
        public void RefreshListsTheOpenWindowsAndKeepsTheChosenTitle()
        {
            Settings.Default.WindowToRelocate = "Some Game";
            MainForm form = Open(false);
            ComboBox windows = Find<ComboBox>(form, "cbWindow");

            Find<Button>(form, "btnRefresh").PerformClick();

            // Expects the list to equal the Values of a fresh call, so the set of open windows
            // must not change between the two calls.
            Assert.Equal(WinAPI.VentanasAbiertas().Values.Cast<string>(), windows.Items.Cast<string>());
            Assert.Equal("Some Game", windows.Text);
            form.Close();
        }

        [Fact]
        public void RelocateTellsTheUserWhenNoWindowHasTheTitle()
        {
            MainForm form = Open(false);
            Find<ComboBox>(form, "cbWindow").Text = "No Such Game";

            var shown = StandIn.Answering("OK", () => Find<Button>(form, "btnRelocate").PerformClick());

            Assert.Equal(new[] { "No window titled \"No Such Game\" was found" }, shown);
            form.Close();
        }

        [Fact]
        public void AutoRelocateRunsTheTimerWhileItIsOn()
        {
            MainForm form = Open(false);
            // The timer is a component, not a control, so Find cannot reach it and reflection
            // reads the private field.
            Timer timer = (Timer)typeof(MainForm).GetField("timerRelocate", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
            CheckBox auto = Find<CheckBox>(form, "chkAutoRelocate");

            auto.Checked = true;
            Assert.True(timer.Enabled);
            Assert.True(Settings.Default.AutoRelocate);
            auto.Checked = false;
            Assert.False(timer.Enabled);
            form.Close();
        }

        [Fact]
        public void UpdateChecksReachVersionAtStartAndOnDemand()
        {
            StandIn.Serve("9.9.9");
            MainForm form = null;
            // The form is assigned inside the action because Show raises Shown, whose modal prompt
            // about the newer version is answered No before Open returns.
            Assert.Equal(new[] { "Version 9.9.9 available\rDo you want to install it?" }, StandIn.Answering("No", () => form = Open(true)));

            StandIn.Serve(StandIn.ProductVersion);
            Assert.Equal(new[] { "No updates available" }, StandIn.Answering("OK", () => Find<Button>(form, "btnCheckForUpdates").PerformClick()));
            form.Close();
        }
    }
}
