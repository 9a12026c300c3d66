namespace GamersWindowRelocator
{
    partial class MainForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.cbWindow = new System.Windows.Forms.ComboBox();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.chkHideTitle = new System.Windows.Forms.CheckBox();
            this.btnRelocate = new System.Windows.Forms.Button();
            this.chkAutoRelocate = new System.Windows.Forms.CheckBox();
            this.chkStayOnTop = new System.Windows.Forms.CheckBox();
            this.chkShowInTaskbar = new System.Windows.Forms.CheckBox();
            this.chkCheckForUpdates = new System.Windows.Forms.CheckBox();
            this.btnCheckForUpdates = new System.Windows.Forms.Button();
            this.timerRelocate = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // cbWindow
            // 
            this.cbWindow.Location = new System.Drawing.Point(12, 12);
            this.cbWindow.Name = "cbWindow";
            this.cbWindow.Size = new System.Drawing.Size(260, 21);
            this.cbWindow.TabIndex = 0;
            this.cbWindow.TextChanged += new System.EventHandler(this.cbWindow_TextChanged);
            // 
            // btnRefresh
            // 
            this.btnRefresh.Location = new System.Drawing.Point(278, 11);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(90, 23);
            this.btnRefresh.TabIndex = 1;
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // chkHideTitle
            // 
            this.chkHideTitle.Checked = true;
            this.chkHideTitle.Location = new System.Drawing.Point(12, 42);
            this.chkHideTitle.Name = "chkHideTitle";
            this.chkHideTitle.Size = new System.Drawing.Size(260, 20);
            this.chkHideTitle.TabIndex = 2;
            this.chkHideTitle.Text = "Hide title bar";
            // 
            // btnRelocate
            // 
            this.btnRelocate.Location = new System.Drawing.Point(278, 40);
            this.btnRelocate.Name = "btnRelocate";
            this.btnRelocate.Size = new System.Drawing.Size(90, 23);
            this.btnRelocate.TabIndex = 3;
            this.btnRelocate.Text = "Relocate";
            this.btnRelocate.Click += new System.EventHandler(this.btnRelocate_Click);
            // 
            // chkAutoRelocate
            // 
            this.chkAutoRelocate.Location = new System.Drawing.Point(12, 68);
            this.chkAutoRelocate.Name = "chkAutoRelocate";
            this.chkAutoRelocate.Size = new System.Drawing.Size(260, 20);
            this.chkAutoRelocate.TabIndex = 4;
            this.chkAutoRelocate.Text = "Auto relocate";
            this.chkAutoRelocate.CheckedChanged += new System.EventHandler(this.chkAutoRelocate_CheckedChanged);
            // 
            // chkStayOnTop
            // 
            this.chkStayOnTop.Location = new System.Drawing.Point(12, 94);
            this.chkStayOnTop.Name = "chkStayOnTop";
            this.chkStayOnTop.Size = new System.Drawing.Size(260, 20);
            this.chkStayOnTop.TabIndex = 5;
            this.chkStayOnTop.Text = "Stay on top";
            this.chkStayOnTop.CheckedChanged += new System.EventHandler(this.chkStayOnTop_CheckedChanged);
            // 
            // chkShowInTaskbar
            // 
            this.chkShowInTaskbar.Checked = true;
            this.chkShowInTaskbar.Location = new System.Drawing.Point(12, 120);
            this.chkShowInTaskbar.Name = "chkShowInTaskbar";
            this.chkShowInTaskbar.Size = new System.Drawing.Size(260, 20);
            this.chkShowInTaskbar.TabIndex = 6;
            this.chkShowInTaskbar.Text = "Show in taskbar";
            this.chkShowInTaskbar.CheckedChanged += new System.EventHandler(this.chkShowInTaskbar_CheckedChanged);
            // 
            // chkCheckForUpdates
            // 
            this.chkCheckForUpdates.Location = new System.Drawing.Point(12, 146);
            this.chkCheckForUpdates.Name = "chkCheckForUpdates";
            this.chkCheckForUpdates.Size = new System.Drawing.Size(260, 20);
            this.chkCheckForUpdates.TabIndex = 7;
            this.chkCheckForUpdates.Text = "Check for updates at start";
            this.chkCheckForUpdates.CheckedChanged += new System.EventHandler(this.chkCheckForUpdates_CheckedChanged);
            // 
            // btnCheckForUpdates
            // 
            this.btnCheckForUpdates.Location = new System.Drawing.Point(12, 172);
            this.btnCheckForUpdates.Name = "btnCheckForUpdates";
            this.btnCheckForUpdates.Size = new System.Drawing.Size(356, 23);
            this.btnCheckForUpdates.TabIndex = 8;
            this.btnCheckForUpdates.Text = "Check for updates";
            this.btnCheckForUpdates.Click += new System.EventHandler(this.btnCheckForUpdates_Click);
            // 
            // timerRelocate
            // 
            this.timerRelocate.Interval = 3000;
            this.timerRelocate.Tick += new System.EventHandler(this.timerRelocate_Tick);
            // 
            // MainForm
            // 
            this.ClientSize = new System.Drawing.Size(380, 207);
            this.Controls.Add(this.cbWindow);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.chkHideTitle);
            this.Controls.Add(this.btnRelocate);
            this.Controls.Add(this.chkAutoRelocate);
            this.Controls.Add(this.chkStayOnTop);
            this.Controls.Add(this.chkShowInTaskbar);
            this.Controls.Add(this.chkCheckForUpdates);
            this.Controls.Add(this.btnCheckForUpdates);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "MainForm";
            this.Text = "Gamers Window Relocator";
            this.Shown += new System.EventHandler(this.MainForm_Shown);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainForm_FormClosed);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ComboBox cbWindow;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.CheckBox chkHideTitle;
        private System.Windows.Forms.Button btnRelocate;
        private System.Windows.Forms.CheckBox chkAutoRelocate;
        private System.Windows.Forms.CheckBox chkStayOnTop;
        private System.Windows.Forms.CheckBox chkShowInTaskbar;
        private System.Windows.Forms.CheckBox chkCheckForUpdates;
        private System.Windows.Forms.Button btnCheckForUpdates;
        private System.Windows.Forms.Timer timerRelocate;
    }
}
