/*
 * Keeps the mouse pointer inside the combined bounds of the screens selected in screensLayout1,
 * using the Win32 ClipCursor call. Locking computes that rectangle and starts a 150 ms timer that
 * puts the clip back whenever Cursor.Clip differs from it. Unlocking clears the clip and stops the
 * timer. While locked, or when HideOnClose is set, closing hides the window to the tray icon; the
 * exit items set _requestExit so a close goes through after the clip is released.
 */
using ObveTec.Diagnostics;
using ObveTec.Forms;
using ObveTec.Windows.Forms;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace CursorGuardRail;

public partial class MainForm : Form 
{
    /// <summary>
    /// Two overloads share one entry point: this one passes a rectangle, the other a pointer, where
    /// IntPtr.Zero lifts the confinement.
    /// </summary>
    [DllImport("user32.dll", EntryPoint = "ClipCursor", SetLastError = true)]
    static extern bool ClipCursor(ref RECT lpRect);

    [DllImport("user32.dll", EntryPoint = "ClipCursor", SetLastError = true)]
    static extern bool ClipCursor(IntPtr lpRect);

    /// <summary>
    /// Set only by the exit handler; OnFormClosing checks it first, so an exit is never turned into
    /// a hide.
    /// </summary>
    bool _requestExit;

    public bool HideOnLock
    {
        get;
        private set;
    } = true;

    /// <summary>
    /// Holds the screen rectangle while locked and null otherwise; the tick handler dereferences it
    /// with !, so it must be set before the timer starts.
    /// </summary>
    Rectangle? _lockCursorArea;

    readonly System.Windows.Forms.Timer _timer;

    public MainForm()
    {
        InitializeComponent();

        notifyIcon1.Visible = ShowTrayIcon;
        screensLayout1.Padding = new Padding(10);

        // A WinForms timer ticks on the UI thread; each tick reapplies the clip only if something
        // else has changed or cleared it.
        _timer = new System.Windows.Forms.Timer() { Interval = 150 };
        _timer.Tick += (_, _) =>
        {
            if (Cursor.Clip != _lockCursorArea!.Value)
            {
                ClipCursor(_lockCursorArea.Value);
            }
        };
    }

    protected override void OnLoad(EventArgs e)
    {
        base.OnLoad(e);
        // Starts every session with the pointer free, whatever clip was in effect before.
        ClipCursor(Rectangle.Empty);
    }

    protected override async void OnShown(EventArgs e)
    {
        base.OnShown(e);

        await Task.Run(() =>
        {
            // The refresh is queued on a pool thread and marshalled back with Invoke, so it runs
            // after the form has been shown.
            screensLayout1.Invoke(_ => screensLayout1.InvalidateScreens());
        });
    }

    protected override void OnFormClosing(FormClosingEventArgs e)
    {
        if (_requestExit)
        {
            if (_timer.Enabled)
            {
                _timer.Stop();
            }

            ClipCursor(Rectangle.Empty);
        }
        else if (HideOnClose || _timer.Enabled)
        {
            // Cancelling leaves the timer running, so a lock stays in force while the form sits in
            // the tray.
            e.Cancel = true;
            Hide();
        }
        else
        {
            base.OnFormClosing(e);
        }
    }

    protected override void OnResize(EventArgs e)
    {
        // Hide resets WindowState to Normal, so restoring from the tray shows a normal window
        // rather than a minimized one.
        if (WindowState == FormWindowState.Minimized && ShowTrayIcon)
        {
            Hide();
        }
        base.OnResize(e);
    }

    public new void Show()
    {
        notifyIcon1.Visible = ShowTrayIcon || _timer.Enabled;
        base.WindowState = FormWindowState.Normal;
        BringToFront();
        base.Show();
    }

    public new void Hide()
    {
        // Forced on so a hidden window can always be brought back by double-click or the Show
        // item.
        notifyIcon1.Visible = true;
        WindowState = FormWindowState.Normal;
        base.Hide();
    }

    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
    public bool IsCursorLocked
    {
        get
        {
            return _IsCursorLocked;
        }
        set
        {
            _IsCursorLocked = value;
            dialogFooter1.Button1.Checked = value;
            dialogFooter1.Button1Text = (value ? "&Unlock Cursor" : "&Lock Cursor");
            if (value)
            {
                // The union of the selected screens, or Rectangle.Empty when none is selected.
                _lockCursorArea = GetMaxScreenBound();
                if (_lockCursorArea == null || _lockCursorArea == Rectangle.Empty)
                {
                    // The recursive call runs the unlock branch, which clears the clip, stops the
                    // timer and resets the button to "&Lock Cursor".
                    IsCursorLocked = false;
                    screensLayout1.ShowArea = false;
                    return;
                }

                // No clip is applied here; the first tick, about 150 ms later, applies it.
                _timer.Start();
                screensLayout1.ShowArea = true;
                if(HideOnLock)
                {
                    // OnFormClosing sees the timer enabled and hides the form instead of closing
                    // it.
                    Close();
                }
            }
            else
            {
                _lockCursorArea = null;
                ClipCursor(Rectangle.Empty);
                // The icon stays if the user asked for it, or while the form is hidden.
                notifyIcon1.Visible = ShowTrayIcon || !Visible;

                if(_timer.Enabled)
                {
                    _timer.Stop();
                }
                
                screensLayout1.ShowArea = false;
            }
        }
    }

    bool _IsCursorLocked;

    public bool HideOnClose
    {
        get;
        private set;
    }

    public bool ShowTrayIcon
    {
        get
        {
            return _ShowTrayIcon;
        }
        private set
        {
            _ShowTrayIcon = value;
            // The icon stays while locked even when the user turns it off, so the lock can still
            // be undone.
            notifyIcon1.Visible = value || _timer.Enabled;
        }
    }

    bool _ShowTrayIcon;

    private void menuStrip1_MenuActivate(object sender, EventArgs e)
    {
        // Check marks are synced on opening because these properties are changed from several
        // places.
        toolStripMenuItem3.Checked = IsCursorLocked;
        hideOnLockToolStripMenuItem.Checked = HideOnLock;
        hideOnCloseToolStripMenuItem.Checked = HideOnClose;
        alwaysShowSystemTrayIconToolStripMenuItem.Checked = ShowTrayIcon;
    }

    private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
    {
        toolStripMenuItem2.Checked = IsCursorLocked;
    }

    private async void newToolStripMenuItem_Click(object sender, EventArgs e)
    {
        refreshToolStripMenuItem_Click(sender, e);
    }

    private void exitToolStripMenuItem2_Click(object sender, EventArgs e)
    {
        _requestExit = true;
        Close();
    }

    private async void refreshToolStripMenuItem_Click(object sender, EventArgs e)
    {
        await Task.Run(() =>
        {
            // The unlock stops the timer and restyles controls, so it runs on the UI thread.
            screensLayout1.Invoke(_ => IsCursorLocked = false);
            ClipCursor(Rectangle.Empty);
            screensLayout1.Invoke(_ => screensLayout1.InvalidateScreens());
        });
    }

    private void hideOnLockToolStripMenuItem_Click(object sender, EventArgs e)
    {
        HideOnLock = !HideOnLock;
    }

    private void hideOnCloseToolStripMenuItem_Click(object sender, EventArgs e)
    {
        HideOnClose = !HideOnClose;
    }

    private void alwaysShowSystemTrayIconToolStripMenuItem_Click(object sender, EventArgs e)
    {
        ShowTrayIcon = !ShowTrayIcon;
    }

    private void optionsToolStripMenuItem_Click(object sender, EventArgs e)
    {

    }

    private void viewHelpToolStripMenuItem1_Click(object sender, EventArgs e)
    {
        // Help is opened through ObveTec's Process helper, unlike the display-settings button,
        // which starts System.Diagnostics.Process directly.
        Process.Execute(AppResource.AppHelpURL);
    }

    private void aboutToolStripMenuItem1_Click(object sender, EventArgs e)
    {
        new T3AboutForm()
        {
            ProductURL = AppResource.AppProductURL,
            AuthorURL = AppResource.AppAuthorURL,
            CompanyURL = AppResource.AppCompanyURL,
            ProductCopyrightStartYear = 2026,
            ProductLogo = AppResource.icon_64
        }.ShowDialog();
    }

    private async void button1_MouseClick(object sender, MouseEventArgs e)
    {
        if (e.Button == MouseButtons.Left) {
            refreshToolStripMenuItem_Click(sender, e);
        }
    }

    private async void button2_MouseClick(object sender, MouseEventArgs e)
    {
        if (e.Button == MouseButtons.Left)
        {
            try
            {
                // UseShellExecute lets the shell resolve the ms-settings: URI; any failure to
                // launch is ignored.
                System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo
                {
                    FileName = "ms-settings:display",
                    UseShellExecute = true
                });
            }
            catch (Exception)
            {

            }
        }
    }

    private void toolStripMenuItem2_Click(object sender, EventArgs e)
    {
        IsCursorLocked = !IsCursorLocked;
    }

    private void notifyIcon1_MouseDoubleClick(object sender, MouseEventArgs e)
    {
        // Double-clicking the tray icon toggles the window between shown and hidden.
        if (Visible)
        {
            Hide();
        }
        else
        {
            Show();
        }
    }

    private void toolStripMenuItem5_Click(object sender, EventArgs e)
    {
        Show();
    }

    private async void dialogFooter1_OnButton1Click(object sender, MouseEventArgs e)
    {
        IsCursorLocked = !IsCursorLocked;
    }

    private void dialogFooter1_OnButton2Click(object sender, MouseEventArgs e)
    {
        // This goes through OnFormClosing, so while locked or with HideOnClose set it only hides
        // the form.
        Close();
    }

    Rectangle GetMaxScreenBound()
    {
        Rectangle? MaxScreenBound = null;
        // The index i into screensLayout1.Screens is reused for Screen.AllScreens, so both lists
        // must be in the same order.
        for (int i = 0; i < screensLayout1.Screens.Count; i++)
        {
            if (screensLayout1.Screens[i].IsSelected)
            {
                if (MaxScreenBound == null)
                {
                    MaxScreenBound = Screen.AllScreens[i].Bounds;
                }
                else
                {
                    // Example: screens at (0,0,1920,1080) and (1920,0,1280,1024) unite to
                    // (0,0,3200,1080), which also covers the strip below the smaller screen.
                    MaxScreenBound = Rectangle.Union(Screen.AllScreens[i].Bounds, MaxScreenBound.Value);
                }
            }
        }
        return MaxScreenBound ?? Rectangle.Empty;
    }

    void ClipCursor(Rectangle rect)
    {
        // An empty rectangle, including any default Rectangle, means release the pointer.
        if(rect == Rectangle.Empty)
        {
            ClipCursor(IntPtr.Zero);
        }
        else  // 限制在矩形区域内
        {
            // RECT holds edges, not sizes; a 1920x1080 screen at the origin gives Right 1920 and
            // Bottom 1080.
            RECT r = new()
            {
                Left = rect.Left,
                Top = rect.Top,
                Right = rect.Right,
                Bottom = rect.Bottom
            };
            ClipCursor(ref r);
        }
    }

    /// <summary>
    /// Field order matches the Win32 RECT layout that ClipCursor reads by reference.
    /// </summary>
    public struct RECT
    {
        public int Left, Top, Right, Bottom;
    }
}
