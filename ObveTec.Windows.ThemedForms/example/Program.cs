using System;
using System.Drawing;
using System.Windows.Forms;
using ObveTec.Windows.ThemedForms;

namespace ThemedFormsExample
{
    /// <summary>
    /// A T4TextBox and a T3ListBox working together: the text box's button, Ctrl+Enter or Enter
    /// (the form's AcceptButton) adds its text through the list's OnAdd; the list's Edit puts the
    /// selected item back into the text box and Copy puts it on the clipboard.
    /// </summary>
    public static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(CreateForm());
        }

        public static Form CreateForm()
        {
            var form = new Form { Text = "Themed forms example", ClientSize = new Size(320, 300), BackColor = Color.White };
            var textBox = new T4TextBox { Icon = "+", Location = new Point(10, 10), Width = 300 };
            var list = new T3ListBox { Location = new Point(10, 52), Size = new Size(300, 200) };
            var add = new Button { Text = "&Add", Location = new Point(235, 262) };
            var toolTip = new ToolTip();

            list.OnAdd = (_, _) => list.Items.Add(textBox.Text);
            list.OnEdit = (_, _) => textBox.Text = list.ListBox.SelectedItem.ToString();
            list.OnCopy = (_, _) => Clipboard.SetText(list.ListBox.SelectedItem.ToString());
            textBox.OnButtonClick += (sender, e) => list.OnAdd(sender, e);
            add.Click += (sender, e) => list.OnAdd(sender, e);
            textBox.SetTooltipText(toolTip, "Add to the list");

            form.Controls.AddRange(new Control[] { textBox, list, add });
            form.AcceptButton = add;
            return form;
        }
    }
}
