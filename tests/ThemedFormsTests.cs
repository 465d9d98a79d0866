/*
 * These tests drive the themed controls through the example program's form, which holds exactly
 * one T4TextBox and one T3ListBox, or through extra controls added to that form. Each test gets
 * its own form, shown in the constructor and disposed afterwards. Ui helpers call protected
 * handlers such as OnMouseClick and OnPreviewKeyDown by reflection, and pump the message loop
 * until a condition holds. Modal confirmation boxes are answered by a timer that clicks their
 * buttons once they appear. Items and State flatten the list's contents and selection so that each
 * assertion reads as one string.
 */
using System.ComponentModel;
using ObveTec.Forms;
using ObveTec.Resources;
using ObveTec.Windows.Forms;
using ObveTec.Windows.ThemedForms;
using ObveTec.Windows.ThemedForms.Composite;
using static System.Windows.Forms.MouseButtons;

namespace Tests;

/// <summary>
/// The themed controls' jobs, on the library example's form (a T4TextBox adding to a T3ListBox)
/// or on a plain form that holds them.
/// </summary>
public class ThemedFormsTests : IDisposable
{
    /// <summary>
    /// xUnit builds a new instance for each test, so every test starts from a fresh example form
    /// with an empty list.
    /// </summary>
    readonly Form form = ThemedFormsExample.Program.CreateForm();
    /// <summary>
    /// Single() throws unless the form holds exactly one such control, so the test that adds a
    /// second T3ListBox keeps it in a local variable instead.
    /// </summary>
    T4TextBox TextBox => form.Controls.OfType<T4TextBox>().Single();
    T3ListBox List => form.Controls.OfType<T3ListBox>().Single();
    string[] Items => List.Items.Cast<string>().ToArray();
    string State => string.Join(" ", Items) + " @" + List.ListBox.SelectedIndex;

    public ThemedFormsTests()
    {
        form.Show();
        // The condition is always false, so this simply runs the message loop for about 200 ms to
        // let the shown form settle; the false result is ignored.
        Ui.Pump(() => false, 200);
    }

    public void Dispose() => form.Dispose();

    [Fact]
    public void T3Button_raises_clicks_on_its_face_and_restyles_on_hover_press_and_checked()
    {
        var button = new T3Button();
        form.Controls.Add(button);
        int clicks = 0;
        button.MouseClick += (_, _) => clicks++;
        Ui.Click(button.Label);
        Assert.Equal(1, clicks);
        Ui.Call(button.Label, "OnMouseEnter", EventArgs.Empty);
        Assert.Equal(T3DefaultVisualStyle.Hover.BackColour, button.Label.BackColor);
        Ui.Call(button.Label, "OnMouseDown", Ui.Mouse(Left));
        Assert.Equal(T3DefaultVisualStyle.Active.ForeColour, button.Label.ForeColor);
        // While Checked is set, leaving the face keeps the Active back colour rather than falling
        // back to Default.
        button.Checked = true;
        Ui.Call(button.Label, "OnMouseLeave", EventArgs.Empty);
        Assert.Equal(T3DefaultVisualStyle.Active.BackColour, button.Label.BackColor);
        button.Checked = false;
        Ui.Call(button.Label, "OnMouseLeave", EventArgs.Empty);
        Assert.Equal(T3DefaultVisualStyle.Default.BackColour, button.Label.BackColor);

        // The label is written from a pool thread; pumping here lets the write finish even if the
        // setter waits on the UI thread.
        var write = Task.Run(() => button.LabelText = "&Go");
        Assert.True(Ui.Pump(() => write.IsCompleted) && button.LabelText == "&Go");

        button.ContextMenuStrip = new ContextMenuStrip { Items = { "Menu" } };
        Ui.Click(button.Label);
        // Without EnableMenuOnClick, a left click on the face does not open the context menu.
        Assert.False(button.ContextMenuStrip.Visible);
        button.EnableMenuOnClick = true;
        Ui.Click(button.Label);
        Assert.True(Ui.Pump(() => button.ContextMenuStrip.Visible));
        button.ContextMenuStrip.Close();
    }

    [Fact]
    public void T4TextBox_adds_by_its_button_Ctrl_Enter_or_Enter_and_Escape_closes_the_form()
    {
        var icon = Ui.Field<T4IconBox>(TextBox, "imageBox1");
        TextBox.Text = "a";
        // In trace: the left click on the icon adds "a" and the right click adds nothing;
        // Ctrl+Enter adds "b" and Shift+Enter adds nothing; the real Enter adds "b" again.
        Ui.Click(icon);
        Ui.Click(icon, Right);
        TextBox.TextBox.Text = "b";
        Ui.Key(TextBox.TextBox, Keys.Control | Keys.Enter);
        Ui.Key(TextBox.TextBox, Keys.Shift | Keys.Enter);
        // A real Enter, which the form itself would also turn into an AcceptButton click.
        var enter = Message.Create(TextBox.TextBox.Handle, 0x100, (IntPtr)Keys.Enter, IntPtr.Zero);
        // 0x100 is WM_KEYDOWN; the message goes through the text box's preprocessing, as a real
        // key press would.
        TextBox.TextBox.PreProcessControlMessage(ref enter);
        Assert.Equal(["a", "b", "b"], Items);

        var tip = new ToolTip();
        TextBox.SetTooltipText(tip, "Add");
        Assert.Equal("Add", tip.GetToolTip(icon));
        TextBox.UseSystemPasswordChar = true;
        Assert.True(TextBox.TextBox.UseSystemPasswordChar);
        TextBox.Height = 80;
        // The requested height of 80 comes back as 32.
        Assert.Equal(32, TextBox.Height);
        // Escape with Shift leaves the form open, while plain Escape hides it.
        Ui.Key(TextBox.TextBox, Keys.Shift | Keys.Escape);
        Assert.True(form.Visible);
        Ui.Key(TextBox.TextBox, Keys.Escape);
        Assert.False(form.Visible);
    }

    [Fact]
    public void T3ListBox_runs_the_callers_commands_and_moves_the_selected_item_by_key()
    {
        var box = List.ListBox;
        List.Items.AddRange(["a", "b", "c"]);
        // With no selection, F2 leaves the text box empty, so the edit command needs a selected
        // item.
        Ui.Key(box, Keys.F2);
        Assert.Equal("", TextBox.Text);
        TextBox.Text = "d";
        // Ctrl+Insert adds nothing; only plain Insert adds the text box's "d".
        Ui.Key(box, Keys.Control | Keys.Insert);
        Ui.Key(box, Keys.Insert);
        Assert.Equal(["a", "b", "c", "d"], Items);
        box.SelectedIndex = 1;
        Ui.Key(box, Keys.F2);
        Assert.Equal("b", TextBox.Text);
        box.SelectedIndex = 0;
        Ui.Call(box, "OnMouseDoubleClick", Ui.Mouse(Left, clicks: 2));
        Assert.Equal("a", TextBox.Text);

        using var bitmap = new Bitmap(60, 15);
        using var graphics = Graphics.FromImage(bitmap);
        graphics.Clear(Color.White);
        // Item 0 is drawn into a white 60×15 bitmap, and the next line passes if any pixel is
        // darker than half brightness, meaning text was painted.
        Ui.Call(box, "OnDrawItem", new DrawItemEventArgs(graphics, box.Font, new Rectangle(0, 0, 60, 15), 0, DrawItemState.None));
        Assert.Contains(Enumerable.Range(0, 60 * 15), i => bitmap.GetPixel(i % 60, i / 60).GetBrightness() < 0.5);

        // Selection is still 0 ("a"); plain Home leaves the order alone, and each Ctrl key then
        // moves "a" itself, as the next asserts trace.
        Ui.Key(box, Keys.Home);
        Ui.Key(box, Keys.Control | Keys.End);
        Assert.Equal("b c d a @3", State);
        Ui.Key(box, Keys.Control | Keys.Up);
        Assert.Equal("b c a d @2", State);
        Ui.Key(box, Keys.Control | Keys.Home);
        Assert.Equal("a b c d @0", State);
        Ui.Key(box, Keys.Control | Keys.Down);
        Assert.Equal("b a c d @1", State);
    }

    [Fact]
    public void T3ListBox_Remove_and_Remove_All_act_only_on_Yes()
    {
        List.Items.AddRange(["a", "b", "c"]);
        List.ListBox.SelectedIndex = 1;
        // The handler is queued before the key because Delete opens a modal box titled "Delete
        // Item"; the timer fires inside that box's loop and clicks No, so nothing is removed.
        Ui.WhenShown<Form>(box => box.Controls.OfType<Button>().Single(b => b.Text == "No").PerformClick(), "Delete Item");
        Ui.Key(List.ListBox, Keys.Delete);
        Ui.WhenShown<Form>(box => box.Controls.OfType<Button>().Single(b => b.Text == "Yes").PerformClick(), "Delete Item");
        Ui.Key(List.ListBox, Keys.Delete);
        // Yes removes "b", and index 1 now lands on "c".
        Assert.Equal("a c @1", State);
        Ui.WhenShown<Form>(box => box.Controls.OfType<Button>().Single(b => b.Text == "Yes").PerformClick(), "Delete All Items");
        Ui.Key(List.ListBox, Keys.Control | Keys.Delete);
        Assert.Empty(Items);
    }

    [Fact]
    public void List_moves_and_removes_keep_a_selection_and_stop_at_the_edges()
    {
        var box = List.ListBox;
        box.Items.AddRange(["a", "b", "c"]);
        // With no selection, moves and removal do nothing and the index stays -1.
        box.MoveToBottom();
        box.RemoveItem();
        Assert.Equal("a b c @-1", State);
        box.SelectedIndex = 0;
        // Moving up or to the top from index 0, and down or to the bottom from the last index,
        // changes nothing.
        box.MoveUp();
        box.MoveToTop();
        box.SelectedIndex = 2;
        box.MoveDown();
        box.MoveToBottom();
        Assert.Equal("a b c @2", State);
        // Removing the last item selects the new last one; two removals from index 0 then empty
        // the list.
        box.RemoveItem();
        Assert.Equal("a b @1", State);
        box.SelectedIndex = 0;
        box.RemoveItem();
        box.RemoveItem();
        Assert.Equal(" @-1", State);
    }

    [Fact]
    public void The_list_menu_enables_only_what_applies_and_the_toolbar_button_opens_it()
    {
        var list = new T3ListBox { Items = { "a" } };
        form.Controls.Add(list);
        var menu = Ui.Field<ContextMenuStrip>(list, "contextMenuStrip1");
        var items = menu.Items.OfType<ToolStripMenuItem>();
        // OnOpening is called directly to run the menu's enabling logic without showing it; with
        // no handlers set, every item is disabled.
        Ui.Call(menu, "OnOpening", new CancelEventArgs());
        Assert.DoesNotContain(items, i => i.Enabled);
        list.OnAdd = list.OnEdit = (_, _) => { };
        Ui.Call(menu, "OnOpening", new CancelEventArgs());
        // With handlers but no selection, only &Add is enabled; after selecting, all items are
        // enabled even though OnCopy is unset.
        Assert.Equal(["&Add"], items.Where(i => i.Enabled).Select(i => i.Text));
        list.ListBox.SelectedIndex = 0;
        Ui.Call(menu, "OnOpening", new CancelEventArgs());
        Assert.All(items, i => Assert.True(i.Enabled));

        // Clicking the toolbar's only icon box opens the same context menu.
        Ui.Click(Ui.Field<T3Toolbar>(list, "toolbar1").Controls.OfType<T4IconBox>().Single());
        Assert.True(Ui.Pump(() => menu.Visible));
        menu.Close();
    }

    [Fact]
    public void The_list_menu_commands_run_the_callers_handlers()
    {
        List.Items.Add("a");
        List.ListBox.SelectedIndex = 0;
        var menu = Ui.Field<ContextMenuStrip>(List, "contextMenuStrip1");
        var calls = new List<string>();
        List.OnAdd = (_, _) => calls.Add("add");
        List.OnCopy = (_, _) => calls.Add("copy");
        List.OnEdit = (_, _) => calls.Add("edit");
        foreach (var text in new[] { "&Add", "&Copy", "&Edit" })
        {
            menu.Items.OfType<ToolStripMenuItem>().Single(i => i.Text == text).PerformClick();
        }
        Assert.Equal(["add", "copy", "edit"], calls);
    }

    [Fact]
    public void DialogFooter_buttons_raise_their_events_and_give_a_modal_dialog_its_result()
    {
        using var dialog = new Form { Text = "Footer" };
        var footer = new DialogFooter { Dock = DockStyle.Bottom, Button1Text = "&Retry", Button2Text = "&No", Button2Result = DialogResult.No };
        dialog.Controls.Add(footer);
        var raised = new List<string>();
        footer.OnButton1Click += (_, _) => raised.Add("1");
        footer.OnButton2Click += (_, _) => raised.Add("2");
        // This runs inside ShowDialog's loop: the right click raises nothing, the left click
        // raises event 1 and keeps the dialog open, and button 2 closes it with its result No.
        Ui.WhenShown<Form>(_ =>
        {
            Ui.Click(footer.Button1.Label, Right);
            Ui.Click(footer.Button1.Label);
            Assert.True(dialog.Visible);
            Ui.Click(footer.Button2.Label);
        }, "Footer");
        Assert.Equal(DialogResult.No, dialog.ShowDialog());
        Assert.Equal(["1", "2"], raised);
        Assert.Equal("&Retry", footer.Button1.LabelText);
    }

    [Fact]
    public void About_copyright_spans_from_the_start_year_to_this_year()
    {
        int year = DateTime.Now.Year;
        using var about = new T3AboutForm { ProductCopyrightStartYear = year - 3 };
        about.Show();
        Assert.Contains($"Copyright © {year - 3}–{year} ", about.Controls.OfType<Label>().Single().Text);
    }
}
