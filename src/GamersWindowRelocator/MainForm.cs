/*
 * Keeps the options in Settings.Default and the controls in step: the constructor loads each saved
 * value into its control, whose change handler applies it to the form or the timer and writes it
 * back, and FormClosed saves everything once. Relocation uses the title typed or picked in
 * cbWindow, either from the button, which reports a miss, or on each timer tick while auto
 * relocate is on, which stays silent.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using GamersWindowRelocator.Properties;

namespace GamersWindowRelocator
{
    /// <summary>
    /// Main window: chooses the window to relocate and holds the options kept in Settings.
    /// </summary>
    public partial class MainForm : Form
    {
        public MainForm()
        {
            InitializeComponent();
            // The list is filled before the saved title goes in. Setting the check boxes below
            // fires their handlers only where the saved value differs from the designer default;
            // for example, a saved stay on top of true turns TopMost on.
            RefreshWindows();
            cbWindow.Text = Settings.Default.WindowToRelocate;
            chkAutoRelocate.Checked = Settings.Default.AutoRelocate;
            chkStayOnTop.Checked = Settings.Default.StayOnTop;
            chkShowInTaskbar.Checked = Settings.Default.ShowInTaskBar;
            chkCheckForUpdates.Checked = Settings.Default.CheckForUpdates;
        }

        private void RefreshWindows()
        {
            // The typed title is kept and put back after the rebuild, so it survives even if
            // clearing the items empties the box; only each entry's Value is listed.
            string title = cbWindow.Text;
            cbWindow.Items.Clear();
            foreach (DictionaryEntry ventana in WinAPI.VentanasAbiertas())
            {
                cbWindow.Items.Add(ventana.Value);
            }
            cbWindow.Text = title;
        }

        private void cbWindow_TextChanged(object sender, EventArgs e)
        {
            Settings.Default.WindowToRelocate = cbWindow.Text;
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            RefreshWindows();
        }

        private void btnRelocate_Click(object sender, EventArgs e)
        {
            if (!WinAPI.Relocate(cbWindow.Text, chkHideTitle.Checked))
            {
                Mensaje.Error("No window titled \"" + cbWindow.Text + "\" was found");
            }
        }

        private void chkAutoRelocate_CheckedChanged(object sender, EventArgs e)
        {
            Settings.Default.AutoRelocate = chkAutoRelocate.Checked;
            timerRelocate.Enabled = chkAutoRelocate.Checked;
        }

        private void timerRelocate_Tick(object sender, EventArgs e)
        {
            // Reads the title from Settings, which TextChanged keeps equal to cbWindow.Text, and
            // drops the result, so a missing window shows no box on every 3000 ms tick.
            WinAPI.Relocate(Settings.Default.WindowToRelocate, chkHideTitle.Checked);
        }

        private void chkStayOnTop_CheckedChanged(object sender, EventArgs e)
        {
            Settings.Default.StayOnTop = chkStayOnTop.Checked;
            TopMost = chkStayOnTop.Checked;
        }

        private void chkShowInTaskbar_CheckedChanged(object sender, EventArgs e)
        {
            Settings.Default.ShowInTaskBar = chkShowInTaskbar.Checked;
            ShowInTaskbar = chkShowInTaskbar.Checked;
        }

        private void chkCheckForUpdates_CheckedChanged(object sender, EventArgs e)
        {
            Settings.Default.CheckForUpdates = chkCheckForUpdates.Checked;
        }

        private void btnCheckForUpdates_Click(object sender, EventArgs e)
        {
            Version.CheckForUpdates(true);
        }

        private void MainForm_Shown(object sender, EventArgs e)
        {
            if (Settings.Default.CheckForUpdates)
            {
                Version.CheckForUpdates(false);
            }
        }

        private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Mono saves a setting that still holds its default as an empty value; assigning the
            // update site's address keeps it for the next start.
            Settings.Default.URL = Settings.Default.URL;
            // Settings reach disk only here; until the form closes, handler changes live in memory
            // only.
            Settings.Default.Save();
        }
    }
}
