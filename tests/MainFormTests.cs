using CursorGuardRail;
using CursorGuardRail.Windows.Forms;
using ObveTec.Forms;
using ObveTec.Windows.ThemedForms;
using ObveTec.Windows.ThemedForms.Composite;
using static System.Windows.Forms.MouseButtons;

namespace Tests;

/// <summary>
/// CursorGuardRail's jobs, driven through MainForm's own controls, menus and handlers.
/// </summary>
public class MainFormTests : IDisposable
{
    readonly MainForm form = new();

    ScreensLayout Map => Ui.Field<ScreensLayout>(form, "screensLayout1");
    DialogFooter Footer => Ui.Field<DialogFooter>(form, "dialogFooter1");
    System.Windows.Forms.Timer Timer => Ui.Field<System.Windows.Forms.Timer>(form, "_timer");
    ToolStripMenuItem Item(string name) => Ui.Field<ToolStripMenuItem>(form, name);
    Rectangle? LockArea => Ui.Field<Rectangle?>(form, "_lockCursorArea");

    public MainFormTests()
    {
        // Shown as Application.Run shows it; OnShown then rebuilds the map from a pool thread.
        ((Form)form).Show();
        Ui.Pump(() => false, 300);
        // Showing installs the message loop's context, which runs the ends of MainForm's async
        // handlers only while a test pumps; without it they end on the pool.
        SynchronizationContext.SetSynchronizationContext(null);
    }

    public void Dispose()
    {
        if (!form.IsDisposed) Item("exitToolStripMenuItem2").PerformClick();
    }

    void ClickScreen(int index, MouseButtons button = Left)
    {
        var bound = Map.Screens[index].Bound;
        Ui.Call(Map, "OnMouseDown", Ui.Mouse(button, Point.Round(new PointF(bound.X + bound.Width / 2, bound.Y + bound.Height - 2))));
    }

    void AssertUnlocked()
    {
        Assert.False(form.IsCursorLocked);
        Assert.False(Timer.Enabled);
        Assert.Null(LockArea);
        Assert.False(Map.ShowArea);
        Assert.Equal("&Lock Cursor", Footer.Button1Text);
    }

    [Fact]
    public void Start_draws_one_box_per_screen_scaled_and_centred_with_the_primary_marked()
    {
        var screens = Screen.AllScreens;
        Assert.Equal(screens.Select(s => s.Primary), Map.Screens.Select(s => s.IsPrimary));
        var area = new RectangleF(10, 10, Map.ClientSize.Width - 20, Map.ClientSize.Height - 20);
        var all = Map.Screens.Select(s => s.Bound).Aggregate(RectangleF.Union);
        Assert.Equal(area.X + area.Width / 2, all.X + all.Width / 2, 1);
        Assert.Equal(area.Y + area.Height / 2, all.Y + all.Height / 2, 1);
        // The whole desktop fits the padded area and fills it in one direction.
        Assert.True(all.Width <= area.Width + 0.5 && all.Height <= area.Height + 0.5);
        Assert.True(Math.Abs(all.Width - area.Width) < 0.5 || Math.Abs(all.Height - area.Height) < 0.5);
        float ratio = screens[0].Bounds.Width / Map.Screens[0].Bound.Width;
        Assert.All(screens.Zip(Map.Screens, (s, box) => s.Bounds.Height / box.Bound.Height), r => Assert.Equal(ratio, r, 2));
        // Shrunk to its padding, the map has nothing to scale to and keeps its boxes.
        Map.Width = Map.Padding.Horizontal;
        Assert.Equal(screens.Length, Map.Screens.Count);
    }

    [Fact]
    public void A_left_click_on_a_box_toggles_it_and_other_clicks_change_nothing()
    {
        ClickScreen(0, Right);
        Ui.Call(Map, "OnMouseDown", Ui.Mouse(Left, new Point(2, 2)));
        Assert.DoesNotContain(Map.Screens, s => s.IsSelected);
        ClickScreen(0);
        Assert.True(Map.Screens[0].IsSelected);
        ClickScreen(0);
        Assert.False(Map.Screens[0].IsSelected);
    }

    [Fact]
    public void Lock_Cursor_clips_to_the_selected_monitor_outlines_it_and_hides_to_the_tray()
    {
        ClickScreen(0);
        Ui.Click(Footer.Button1.Label);
        Assert.True(form.IsCursorLocked);
        Assert.Equal(Screen.AllScreens[0].Bounds, LockArea);
        Assert.True(Timer.Enabled);
        Assert.Equal(150, Timer.Interval);
        Assert.True(Map.ShowArea);
        Assert.Equal("&Unlock Cursor", Footer.Button1Text);
        Assert.True(Footer.Button1.Checked);
        Assert.False(form.Visible);
        Assert.True(Ui.Field<NotifyIcon>(form, "notifyIcon1").Visible);
    }

    [Fact]
    public void Lock_with_no_monitor_selected_stays_unlocked()
    {
        Ui.Click(Footer.Button1.Label);
        AssertUnlocked();
        Assert.True(form.Visible);
    }

    [Fact]
    public void The_lock_area_is_the_union_of_the_selected_monitors_by_index()
    {
        Map.Screens.Last().IsSelected = true;
        Assert.Equal(Screen.AllScreens.Last().Bounds, Ui.Call(form, "GetMaxScreenBound"));
        Map.Screens.ForEach(s => s.IsSelected = true);
        Assert.Equal(Screen.AllScreens.Select(s => s.Bounds).Aggregate(Rectangle.Union), Ui.Call(form, "GetMaxScreenBound"));
    }

    [Fact]
    public void Lock_Cursor_while_locked_unlocks()
    {
        Item("hideOnLockToolStripMenuItem").PerformClick();
        ClickScreen(0);
        Item("toolStripMenuItem3").PerformClick();
        Assert.True(form.IsCursorLocked && form.Visible);
        Item("toolStripMenuItem3").PerformClick();
        AssertUnlocked();
    }

    [Fact]
    public void Refresh_unlocks_and_rebuilds_the_map()
    {
        ClickScreen(0);
        Ui.Click(Footer.Button1.Label);
        // As under a debugger: a control touched off its thread throws.
        Control.CheckForIllegalCrossThreadCalls = true;
        Ui.Click(Ui.Field<T3Button>(form, "button1").Label);
        // The rebuild is the pool thread's last step; it clears the selection.
        var rebuilt = Ui.Pump(() => !Map.Screens[0].IsSelected);
        Control.CheckForIllegalCrossThreadCalls = false;
        Assert.True(rebuilt);
        AssertUnlocked();
    }

    [Fact]
    public void View_options_toggle_and_the_menu_shows_their_state_when_it_opens()
    {
        var items = new[] { "hideOnLockToolStripMenuItem", "hideOnCloseToolStripMenuItem", "alwaysShowSystemTrayIconToolStripMenuItem" }.Select(Item).ToList();
        var menu = Ui.Field<MenuStrip>(form, "menuStrip1");
        Ui.Call(menu, "OnMenuActivate", EventArgs.Empty);
        Assert.Equal([true, false, false], items.Select(i => i.Checked));
        items.ForEach(i => i.PerformClick());
        Ui.Call(menu, "OnMenuActivate", EventArgs.Empty);
        Assert.Equal([false, true, true], items.Select(i => i.Checked));
        Assert.True(Ui.Field<NotifyIcon>(form, "notifyIcon1").Visible);
    }

    [Fact]
    public void Close_hides_with_Hide_On_Close_or_a_lock_and_otherwise_ends_the_program()
    {
        Item("hideOnCloseToolStripMenuItem").PerformClick();
        Ui.Click(Footer.Button2.Label);
        Assert.False(form.Visible || form.IsDisposed);
        form.Show();
        Item("hideOnCloseToolStripMenuItem").PerformClick();
        Item("hideOnLockToolStripMenuItem").PerformClick();
        ClickScreen(0);
        Ui.Click(Footer.Button1.Label);
        form.Close();
        Assert.False(form.Visible || form.IsDisposed);
        form.Show();
        Ui.Click(Footer.Button1.Label);
        Ui.WhenShown<MainForm>(_ => form.Close());
        Application.Run(form);
        Assert.True(form.IsDisposed);
    }

    [Fact]
    public void Minimise_goes_to_the_tray_only_with_the_tray_option()
    {
        form.WindowState = FormWindowState.Minimized;
        Assert.True(Ui.Pump(() => form.WindowState == FormWindowState.Minimized));
        Assert.True(form.Visible);
        form.WindowState = FormWindowState.Normal;
        Ui.Pump(() => form.WindowState == FormWindowState.Normal);
        Item("alwaysShowSystemTrayIconToolStripMenuItem").PerformClick();
        form.WindowState = FormWindowState.Minimized;
        Assert.True(Ui.Pump(() => !form.Visible));
    }

    [Fact]
    public void The_tray_icon_shows_and_hides_the_window_and_its_menu_locks_and_exits()
    {
        var icon = Ui.Field<NotifyIcon>(form, "notifyIcon1");
        Ui.Call(form, "notifyIcon1_MouseDoubleClick", icon, Ui.Mouse(Left, clicks: 2));
        Assert.False(form.Visible);
        Ui.Call(form, "notifyIcon1_MouseDoubleClick", icon, Ui.Mouse(Left, clicks: 2));
        Assert.True(form.Visible);
        form.Hide();
        Item("toolStripMenuItem5").PerformClick();
        Assert.True(form.Visible);
        ClickScreen(0);
        Item("toolStripMenuItem2").PerformClick();
        Ui.Call(Ui.Field<ContextMenuStrip>(form, "contextMenuStrip1"), "OnOpening", new System.ComponentModel.CancelEventArgs());
        Assert.True(form.IsCursorLocked && Item("toolStripMenuItem2").Checked);
        Item("exitToolStripMenuItem").PerformClick();
        Assert.True(form.IsDisposed);
        Assert.False(Timer.Enabled);
    }

    [Fact]
    public void Exit_stops_the_lock_and_ends_the_program()
    {
        ClickScreen(0);
        Ui.Click(Footer.Button1.Label);
        Ui.WhenShown<MainForm>(_ => Item("exitToolStripMenuItem2").PerformClick());
        form.Show();
        Application.Run(form);
        Assert.True(form.IsDisposed);
        Assert.False(Timer.Enabled);
    }

    [Fact]
    public void View_Help_hands_the_help_address_to_the_desktop_through_Process_Execute()
    {
        var opened = Ui.RecordXdgOpen();
        Item("viewHelpToolStripMenuItem1").PerformClick();
        Assert.True(Ui.Pump(() => File.Exists(opened)));
        Assert.Equal("https://example.com/cursor-guardrail/help", File.ReadAllText(opened).Trim());
    }

    [Fact]
    public void About_shows_logo_version_and_copyright_opens_its_links_and_closes()
    {
        var opened = Ui.RecordXdgOpen();
        string? details = null;
        Ui.WhenShown<T3AboutForm>(about =>
        {
            Assert.NotNull(about.Controls.OfType<PictureBox>().Single().Image);
            details = about.Controls.OfType<Label>().Single().Text;
            var links = about.Controls.OfType<FlowLayoutPanel>().Single().Controls.OfType<LinkLabel>().ToList();
            links.ForEach(link => Ui.Call(link, "OnLinkClicked", new LinkLabelLinkClickedEventArgs(link.Links[0])));
            Ui.Click(about.Controls.OfType<DialogFooter>().Single().Button2.Label);
        });
        Item("aboutToolStripMenuItem1").PerformClick();
        Assert.Contains("Version " + Application.ProductVersion, details);
        Assert.Contains($"Copyright © {DateTime.Now.Year} ", details);
        Assert.True(Ui.Pump(() => File.Exists(opened) && File.ReadAllLines(opened).Length == 3));
        Assert.Equal(["https://example.com/", "https://example.com/author", "https://example.com/cursor-guardrail"], File.ReadAllLines(opened).OrderBy(a => a));
    }

    [Fact]
    public void Open_Display_Settings_swallows_a_shell_that_cannot_open_it()
    {
        Ui.Click(Ui.Field<T3Button>(form, "button2").Label);
        Ui.Pump(() => false, 300);
        Assert.True(form.Visible);
    }
}

public class AppSessionTests
{
    [Fact]
    public void Session_has_its_defaults_reads_fresh_defaults_and_packs_hot_keys()
    {
        var session = new AppSession { SearchItems = null!, NextHotKey = null! };
        Assert.Equal(("*", 8), (session.SearchFilePattern, session.RetryOnError));
        session.SearchItems.Add("lost");
        session.NextHotKey.IsCtrl = true;
        Assert.Empty(session.SearchItems);
        Assert.False(session.NextHotKey.IsCtrl);
        var key = new AppSession.HotKeyOptions { IsAlt = true, IsShift = true, Key = (int)Keys.F5 };
        Assert.Equal((5, Keys.F5), (key.ModifierCode, key.KeyCode));
        key.IsAlt = false;
        key.IsCtrl = true;
        Assert.Equal(6, key.ModifierCode);
    }
}
