namespace CursorGuardRail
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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            toolTip1 = new ToolTip(components);
            button2 = new ObveTec.Windows.ThemedForms.T3Button();
            button1 = new ObveTec.Windows.ThemedForms.T3Button();
            menuStrip1 = new MenuStrip();
            fileToolStripMenuItem = new ToolStripMenuItem();
            newToolStripMenuItem = new ToolStripMenuItem();
            toolStripMenuItem13 = new ToolStripSeparator();
            exitToolStripMenuItem2 = new ToolStripMenuItem();
            toolStripMenuItem1 = new ToolStripMenuItem();
            refreshToolStripMenuItem = new ToolStripMenuItem();
            toolStripMenuItem4 = new ToolStripMenuItem();
            hideOnLockToolStripMenuItem = new ToolStripMenuItem();
            hideOnCloseToolStripMenuItem = new ToolStripMenuItem();
            toolStripSeparator3 = new ToolStripSeparator();
            alwaysShowSystemTrayIconToolStripMenuItem = new ToolStripMenuItem();
            toolsToolStripMenuItem = new ToolStripMenuItem();
            toolStripMenuItem3 = new ToolStripMenuItem();
            toolStripSeparator2 = new ToolStripSeparator();
            optionsToolStripMenuItem = new ToolStripMenuItem();
            helpToolStripMenuItem1 = new ToolStripMenuItem();
            viewHelpToolStripMenuItem1 = new ToolStripMenuItem();
            toolStripMenuItem16 = new ToolStripSeparator();
            aboutToolStripMenuItem1 = new ToolStripMenuItem();
            dialogFooter1 = new ObveTec.Windows.ThemedForms.Composite.DialogFooter();
            screensLayout1 = new Windows.Forms.ScreensLayout();
            contextMenuStrip1 = new ContextMenuStrip(components);
            toolStripMenuItem2 = new ToolStripMenuItem();
            toolStripSeparator1 = new ToolStripSeparator();
            exitToolStripMenuItem = new ToolStripMenuItem();
            notifyIcon1 = new NotifyIcon(components);
            toolStripMenuItem5 = new ToolStripMenuItem();
            menuStrip1.SuspendLayout();
            contextMenuStrip1.SuspendLayout();
            SuspendLayout();
            // 
            // button2
            // 
            button2.ActiveImage = null;
            button2.Align = ObveTec.Enums.ContentAlignment.Top;
            button2.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            button2.BackColor = Color.Transparent;
            button2.Checked = false;
            button2.EnableMenuOnClick = false;
            button2.EnableMovable = false;
            button2.EnableStepWidth = true;
            button2.HoverImage = null;
            button2.IdleImage = null;
            // 
            // button2.Label
            // 
            button2.Label.BackColor = Color.White;
            button2.Label.Dock = DockStyle.Fill;
            button2.Label.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
            button2.Label.ForeColor = Color.FromArgb(126, 54, 244);
            button2.Label.Location = new Point(4, 4);
            button2.Label.Margin = new Padding(0);
            button2.Label.Name = "label1";
            button2.Label.Size = new Size(173, 30);
            button2.Label.TabIndex = 0;
            button2.Label.Text = "Open Display &Settings";
            button2.Label.TextAlign = ContentAlignment.MiddleCenter;
            button2.LabelText = "Open Display &Settings";
            button2.Location = new Point(274, 242);
            button2.Name = "button2";
            button2.Size = new Size(180, 37);
            button2.TabIndex = 68;
            toolTip1.SetToolTip(button2, "Open Display Settings");
            button2.MouseClick += button2_MouseClick;
            // 
            // button1
            // 
            button1.ActiveImage = null;
            button1.Align = ObveTec.Enums.ContentAlignment.MiddleLeft;
            button1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            button1.BackColor = Color.Transparent;
            button1.Checked = false;
            button1.EnableMenuOnClick = false;
            button1.EnableMovable = false;
            button1.EnableStepWidth = true;
            button1.HoverImage = null;
            button1.IdleImage = null;
            // 
            // button1.Label
            // 
            button1.Label.BackColor = Color.White;
            button1.Label.Dock = DockStyle.Fill;
            button1.Label.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
            button1.Label.ForeColor = Color.FromArgb(126, 54, 244);
            button1.Label.Location = new Point(4, 4);
            button1.Label.Margin = new Padding(0);
            button1.Label.Name = "label1";
            button1.Label.Size = new Size(113, 30);
            button1.Label.TabIndex = 0;
            button1.Label.Text = "&Refresh";
            button1.Label.TextAlign = ContentAlignment.MiddleCenter;
            button1.LabelText = "&Refresh";
            button1.Location = new Point(143, 242);
            button1.Name = "button1";
            button1.Size = new Size(120, 37);
            button1.TabIndex = 69;
            toolTip1.SetToolTip(button1, "Refresh");
            button1.MouseClick += button1_MouseClick;
            // 
            // menuStrip1
            // 
            menuStrip1.Items.AddRange(new ToolStripItem[] { fileToolStripMenuItem, toolStripMenuItem1, toolStripMenuItem4, toolsToolStripMenuItem, helpToolStripMenuItem1 });
            menuStrip1.Location = new Point(0, 0);
            menuStrip1.Name = "menuStrip1";
            menuStrip1.Size = new Size(464, 24);
            menuStrip1.TabIndex = 32;
            menuStrip1.MenuActivate += menuStrip1_MenuActivate;
            // 
            // fileToolStripMenuItem
            // 
            fileToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { newToolStripMenuItem, toolStripMenuItem13, exitToolStripMenuItem2 });
            fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            fileToolStripMenuItem.Size = new Size(37, 20);
            fileToolStripMenuItem.Text = "&File";
            // 
            // newToolStripMenuItem
            // 
            newToolStripMenuItem.Enabled = false;
            newToolStripMenuItem.Name = "newToolStripMenuItem";
            newToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.N;
            newToolStripMenuItem.Size = new Size(141, 22);
            newToolStripMenuItem.Text = "&New";
            newToolStripMenuItem.Click += newToolStripMenuItem_Click;
            // 
            // toolStripMenuItem13
            // 
            toolStripMenuItem13.Name = "toolStripMenuItem13";
            toolStripMenuItem13.Size = new Size(138, 6);
            // 
            // exitToolStripMenuItem2
            // 
            exitToolStripMenuItem2.Name = "exitToolStripMenuItem2";
            exitToolStripMenuItem2.Size = new Size(141, 22);
            exitToolStripMenuItem2.Text = "E&xit";
            exitToolStripMenuItem2.Click += exitToolStripMenuItem2_Click;
            // 
            // toolStripMenuItem1
            // 
            toolStripMenuItem1.DropDownItems.AddRange(new ToolStripItem[] { refreshToolStripMenuItem });
            toolStripMenuItem1.Name = "toolStripMenuItem1";
            toolStripMenuItem1.Size = new Size(39, 20);
            toolStripMenuItem1.Text = "&Edit";
            // 
            // refreshToolStripMenuItem
            // 
            refreshToolStripMenuItem.Image = AppResource.refresh_cw;
            refreshToolStripMenuItem.Name = "refreshToolStripMenuItem";
            refreshToolStripMenuItem.ShortcutKeys = Keys.F5;
            refreshToolStripMenuItem.Size = new Size(132, 22);
            refreshToolStripMenuItem.Text = "&Refresh";
            refreshToolStripMenuItem.Click += refreshToolStripMenuItem_Click;
            // 
            // toolStripMenuItem4
            // 
            toolStripMenuItem4.DropDownItems.AddRange(new ToolStripItem[] { hideOnLockToolStripMenuItem, hideOnCloseToolStripMenuItem, toolStripSeparator3, alwaysShowSystemTrayIconToolStripMenuItem });
            toolStripMenuItem4.Name = "toolStripMenuItem4";
            toolStripMenuItem4.Size = new Size(44, 20);
            toolStripMenuItem4.Text = "&View";
            // 
            // hideOnLockToolStripMenuItem
            // 
            hideOnLockToolStripMenuItem.Name = "hideOnLockToolStripMenuItem";
            hideOnLockToolStripMenuItem.Size = new Size(194, 22);
            hideOnLockToolStripMenuItem.Text = "&Hide On Lock";
            hideOnLockToolStripMenuItem.Click += hideOnLockToolStripMenuItem_Click;
            // 
            // hideOnCloseToolStripMenuItem
            // 
            hideOnCloseToolStripMenuItem.Name = "hideOnCloseToolStripMenuItem";
            hideOnCloseToolStripMenuItem.Size = new Size(194, 22);
            hideOnCloseToolStripMenuItem.Text = "Hide On &Close";
            hideOnCloseToolStripMenuItem.Click += hideOnCloseToolStripMenuItem_Click;
            // 
            // toolStripSeparator3
            // 
            toolStripSeparator3.Name = "toolStripSeparator3";
            toolStripSeparator3.Size = new Size(191, 6);
            // 
            // alwaysShowSystemTrayIconToolStripMenuItem
            // 
            alwaysShowSystemTrayIconToolStripMenuItem.Name = "alwaysShowSystemTrayIconToolStripMenuItem";
            alwaysShowSystemTrayIconToolStripMenuItem.Size = new Size(194, 22);
            alwaysShowSystemTrayIconToolStripMenuItem.Text = "Show System &Tray Icon";
            alwaysShowSystemTrayIconToolStripMenuItem.Click += alwaysShowSystemTrayIconToolStripMenuItem_Click;
            // 
            // toolsToolStripMenuItem
            // 
            toolsToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { toolStripMenuItem3, toolStripSeparator2, optionsToolStripMenuItem });
            toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            toolsToolStripMenuItem.Size = new Size(46, 20);
            toolsToolStripMenuItem.Text = "&Tools";
            // 
            // toolStripMenuItem3
            // 
            toolStripMenuItem3.Name = "toolStripMenuItem3";
            toolStripMenuItem3.Size = new Size(177, 22);
            toolStripMenuItem3.Text = "&Lock Cursor";
            toolStripMenuItem3.Click += toolStripMenuItem2_Click;
            // 
            // toolStripSeparator2
            // 
            toolStripSeparator2.Name = "toolStripSeparator2";
            toolStripSeparator2.Size = new Size(174, 6);
            // 
            // optionsToolStripMenuItem
            // 
            optionsToolStripMenuItem.Enabled = false;
            optionsToolStripMenuItem.Image = AppResource.settings;
            optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
            optionsToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.F12;
            optionsToolStripMenuItem.Size = new Size(177, 22);
            optionsToolStripMenuItem.Text = "&Options...";
            optionsToolStripMenuItem.Click += optionsToolStripMenuItem_Click;
            // 
            // helpToolStripMenuItem1
            // 
            helpToolStripMenuItem1.DropDownItems.AddRange(new ToolStripItem[] { viewHelpToolStripMenuItem1, toolStripMenuItem16, aboutToolStripMenuItem1 });
            helpToolStripMenuItem1.Name = "helpToolStripMenuItem1";
            helpToolStripMenuItem1.Size = new Size(44, 20);
            helpToolStripMenuItem1.Text = "&Help";
            // 
            // viewHelpToolStripMenuItem1
            // 
            viewHelpToolStripMenuItem1.Image = AppResource.help_circle;
            viewHelpToolStripMenuItem1.Name = "viewHelpToolStripMenuItem1";
            viewHelpToolStripMenuItem1.ShortcutKeys = Keys.F1;
            viewHelpToolStripMenuItem1.Size = new Size(146, 22);
            viewHelpToolStripMenuItem1.Text = "&View Help";
            viewHelpToolStripMenuItem1.Click += viewHelpToolStripMenuItem1_Click;
            // 
            // toolStripMenuItem16
            // 
            toolStripMenuItem16.Name = "toolStripMenuItem16";
            toolStripMenuItem16.Size = new Size(143, 6);
            // 
            // aboutToolStripMenuItem1
            // 
            aboutToolStripMenuItem1.Name = "aboutToolStripMenuItem1";
            aboutToolStripMenuItem1.Size = new Size(146, 22);
            aboutToolStripMenuItem1.Text = "&About";
            aboutToolStripMenuItem1.Click += aboutToolStripMenuItem1_Click;
            // 
            // dialogFooter1
            // 
            dialogFooter1.Align = ObveTec.Enums.ContentAlignment.MiddleLeft;
            dialogFooter1.BackColor = Color.FromArgb(240, 240, 240);
            dialogFooter1.Button1Result = DialogResult.OK;
            dialogFooter1.Button1Text = "&Lock Cursor";
            dialogFooter1.Button1Visible = true;
            dialogFooter1.Button2Result = DialogResult.Cancel;
            dialogFooter1.Button2Text = "&Close";
            dialogFooter1.Button2Visible = true;
            dialogFooter1.Dock = DockStyle.Bottom;
            dialogFooter1.EnableMovable = false;
            dialogFooter1.EnableStepWidth = false;
            dialogFooter1.Location = new Point(0, 531);
            dialogFooter1.Name = "dialogFooter1";
            dialogFooter1.Size = new Size(464, 70);
            dialogFooter1.TabIndex = 0;
            dialogFooter1.TabStop = false;
            dialogFooter1.OnButton1Click += dialogFooter1_OnButton1Click;
            dialogFooter1.OnButton2Click += dialogFooter1_OnButton2Click;
            // 
            // screensLayout1
            // 
            screensLayout1.Align = ObveTec.Enums.ContentAlignment.MiddleLeft;
            screensLayout1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            screensLayout1.BackColor = Color.Transparent;
            screensLayout1.EnableMovable = false;
            screensLayout1.EnableStepWidth = false;
            screensLayout1.Location = new Point(10, 34);
            screensLayout1.Name = "screensLayout1";
            screensLayout1.Size = new Size(444, 198);
            screensLayout1.TabIndex = 67;
            // 
            // contextMenuStrip1
            // 
            contextMenuStrip1.Items.AddRange(new ToolStripItem[] { toolStripMenuItem5, toolStripMenuItem2, toolStripSeparator1, exitToolStripMenuItem });
            contextMenuStrip1.Name = "contextMenuStrip1";
            contextMenuStrip1.Size = new Size(181, 98);
            contextMenuStrip1.Opening += contextMenuStrip1_Opening;
            // 
            // toolStripMenuItem2
            // 
            toolStripMenuItem2.Name = "toolStripMenuItem2";
            toolStripMenuItem2.Size = new Size(180, 22);
            toolStripMenuItem2.Text = "&Lock Cursor";
            toolStripMenuItem2.Click += toolStripMenuItem2_Click;
            // 
            // toolStripSeparator1
            // 
            toolStripSeparator1.Name = "toolStripSeparator1";
            toolStripSeparator1.Size = new Size(177, 6);
            // 
            // exitToolStripMenuItem
            // 
            exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            exitToolStripMenuItem.Size = new Size(180, 22);
            exitToolStripMenuItem.Text = "Exit";
            exitToolStripMenuItem.Click += exitToolStripMenuItem2_Click;
            // 
            // notifyIcon1
            // 
            notifyIcon1.ContextMenuStrip = contextMenuStrip1;
            notifyIcon1.Icon = (Icon)resources.GetObject("notifyIcon1.Icon");
            notifyIcon1.Text = "notifyIcon1";
            notifyIcon1.Visible = true;
            notifyIcon1.MouseDoubleClick += notifyIcon1_MouseDoubleClick;
            // 
            // toolStripMenuItem5
            // 
            toolStripMenuItem5.Name = "toolStripMenuItem5";
            toolStripMenuItem5.Size = new Size(180, 22);
            toolStripMenuItem5.Text = "&Show";
            toolStripMenuItem5.Click += toolStripMenuItem5_Click;
            // 
            // MainForm
            // 
            AllowDrop = true;
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.FromArgb(250, 250, 250);
            ClientSize = new Size(464, 601);
            Controls.Add(button1);
            Controls.Add(button2);
            Controls.Add(screensLayout1);
            Controls.Add(dialogFooter1);
            Controls.Add(menuStrip1);
            Icon = (Icon)resources.GetObject("$this.Icon");
            MinimumSize = new Size(480, 480);
            Name = "MainForm";
            Text = "Cursor GuardRail";
            menuStrip1.ResumeLayout(false);
            menuStrip1.PerformLayout();
            contextMenuStrip1.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private ToolTip toolTip1;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem fileToolStripMenuItem;
        private ToolStripMenuItem newToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem13;
        private ToolStripMenuItem exitToolStripMenuItem2;
        private ToolStripMenuItem toolsToolStripMenuItem;
        private ToolStripMenuItem optionsToolStripMenuItem;
        private ToolStripMenuItem helpToolStripMenuItem1;
        private ToolStripMenuItem viewHelpToolStripMenuItem1;
        private ToolStripSeparator toolStripMenuItem16;
        private ToolStripMenuItem aboutToolStripMenuItem1;
        private ObveTec.Windows.ThemedForms.Composite.DialogFooter dialogFooter1;
        private Windows.Forms.ScreensLayout screensLayout1;
        private ObveTec.Windows.ThemedForms.T3Button button2;
        private ToolStripMenuItem toolStripMenuItem1;
        private ToolStripMenuItem refreshToolStripMenuItem;
        private ObveTec.Windows.ThemedForms.T3Button button1;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem exitToolStripMenuItem;
        private NotifyIcon notifyIcon1;
        private ToolStripMenuItem toolStripMenuItem2;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem toolStripMenuItem3;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem toolStripMenuItem4;
        private ToolStripMenuItem hideOnLockToolStripMenuItem;
        private ToolStripMenuItem hideOnCloseToolStripMenuItem;
        private ToolStripMenuItem alwaysShowSystemTrayIconToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem toolStripMenuItem5;
    }
}
