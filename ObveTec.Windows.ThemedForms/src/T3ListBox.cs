/*
 * Pairs a top-docked toolbar with an owner-drawn list box that fills the rest of the control, and
 * shares one context menu between the toolbar's "Menu" button and the list box's right-click. Menu
 * clicks, double-click and keyboard shortcuts all route into the same click handlers. Add, Copy
 * and Edit hand off to caller-assigned delegates, while removing, clearing and reordering act on
 * the list directly. The menu's Opening handler enables entries according to which delegates are
 * set and whether an item is selected. Font, menu and key wiring happen in OnLoad, after
 * InitializeComponent has built the child controls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;

namespace ObveTec.Windows.ThemedForms
{
    public class T3ListBox : T3UserControl
    {
        private IContainer components;
        private ToolTip toolTip1;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem addItemToolStripMenuItem;
        private ToolStripMenuItem editToolStripMenuItem;
        private ToolStripMenuItem removeToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem moveToTopToolStripMenuItem;
        private ToolStripMenuItem moveUpToolStripMenuItem;
        private ToolStripMenuItem moveDownToolStripMenuItem;
        private ToolStripMenuItem moveToBottomToolStripMenuItem;
        private ToolStripMenuItem toolStripMenuItem2;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem toolStripMenuItem1;
        private T3Toolbar toolbar1;
        private ObveTec.Windows.Forms.TListBox listBox1;

        public T3ListBox()
        {
            InitializeComponent();

            // The double-click hookup is made in the constructor, so it works before OnLoad runs;
            // it goes through the edit handler, so the same selection guards apply.
            listBox1.MouseDoubleClick += listBox1_MouseDoubleClick;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            Font = new Font(Font, FontStyle.Regular);

            listBox1.BorderStyle = BorderStyle.None;
            listBox1.ContextMenuStrip = contextMenuStrip1;
            listBox1.Font = Font;
            listBox1.PreviewKeyDown += ListBox1_PreviewKeyDown;

            // The toolbar button opens the same contextMenuStrip1, so the Opening handler enables
            // its entries the same way as on right-click.
            toolbar1.AddContextMenu(T3Toolbar.HorizontalAlign.Left, "Menu", "K", toolTip1, contextMenuStrip1);

            CaptureEvents(listBox1);

            // Runs the resize logic once after the font and child setup, rather than waiting for
            // the first real resize.
            OnResize(e);
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);

            // Forwards focus to the inner list so the PreviewKeyDown shortcuts work when this
            // control itself receives focus.
            listBox1.Focus();
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ObveTec.Windows.Forms.TListBox ListBox
        {
            get { return listBox1; }
            set { listBox1 = value; }
        }

        [Browsable(true)]
        [Category("Data")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Editor("System.Windows.Forms.Design.ListControlStringCollectionEditor, System.Design, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", typeof(UITypeEditor))]
        public ListBox.ObjectCollection Items
        {
            // Returns the inner list's own collection, and the Content serialization setting makes
            // the designer persist its entries. Changes through this property show up in the list
            // directly.
            get { return listBox1.Items; }
        }

        /// <summary>
        /// These are plain delegate properties, not events, so assigning one replaces the previous
        /// handler. A null value disables the matching menu entry and turns its shortcut into a
        /// no-op.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public EventHandler OnAdd { get; set; }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public EventHandler OnEdit { get; set; }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public EventHandler OnCopy { get; set; }

        private void listBox1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            editToolStripMenuItem_Click(sender, e);
        }

        /// <summary>
        /// Ctrl combinations move the selection or clear the list, and plain keys add, edit or
        /// remove. For example, Ctrl+Delete asks to clear every item, while Delete alone asks to
        /// remove the selected one. These paths skip the menu's Enabled checks, so each handler
        /// must cope with a missing selection or delegate itself.
        /// </summary>
        private void ListBox1_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.Control)
            {
                switch (e.KeyCode)
                {
                    case Keys.Home:
                        moveToTopToolStripMenuItem_Click(sender, e);
                        break;
                    case Keys.End:
                        moveToBottomToolStripMenuItem_Click(sender, e);
                        break;
                    case Keys.Up:
                        moveUpToolStripMenuItem_Click(sender, e);
                        break;
                    case Keys.Down:
                        moveDownToolStripMenuItem_Click(sender, e);
                        break;
                    case Keys.Delete:
                        toolStripMenuItem1_Click(sender, e);
                        break;
                    default:
                        break;
                }
            }
            else
            {
                switch (e.KeyCode)
                {
                    case Keys.Insert:
                        addItemToolStripMenuItem_Click(sender, e);
                        break;
                    case Keys.F2:
                        editToolStripMenuItem_Click(sender, e);
                        break;
                    case Keys.Delete:
                        removeToolStripMenuItem_Click(sender, e);
                        break;
                    default:
                        break;
                }
            }
        }

        private void addItemToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OnAdd?.Invoke(sender, e);
        }

        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            OnCopy?.Invoke(sender, e);
        }

        private void editToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // These guards are the only selection check on the double-click and F2 paths, because
            // those paths never pass through the Opening handler.
            if (listBox1.SelectedIndex < 0)
            {
                return;
            }

            if (listBox1.SelectedItem == null)
            {
                return;
            }

            // The sender is the list box or a menu item depending on the route taken, so handlers
            // should read the selection from ListBox rather than from sender.
            OnEdit?.Invoke(sender, e);
        }

        private void removeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Only Yes proceeds. No, Cancel and closing the dialog all leave the list unchanged.
            if (MessageBox.Show("Delete this item?", "Delete Item", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                ObveTec.Windows.Forms.ListBoxExtensions.RemoveItem(listBox1);
            }
        }

        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Delete all items?", "Delete All Items", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                listBox1.Items.Clear();
            }
        }

        private void moveToTopToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ObveTec.Windows.Forms.ListBoxExtensions.MoveToTop(listBox1);
        }

        private void moveUpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ObveTec.Windows.Forms.ListBoxExtensions.MoveUp(listBox1);
        }

        private void moveDownToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ObveTec.Windows.Forms.ListBoxExtensions.MoveDown(listBox1);
        }

        private void moveToBottomToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ObveTec.Windows.Forms.ListBoxExtensions.MoveToBottom(listBox1);
        }

        /// <summary>
        /// Runs each time the menu opens, whether from right-click or the toolbar. Copy needs only
        /// a selection, even when OnCopy is null. Remove All is also disabled without a selection,
        /// even though it clears every item.
        /// </summary>
        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
            addItemToolStripMenuItem.Enabled = (OnAdd != null);
            toolStripMenuItem2.Enabled = (ListBox.SelectedItem != null);
            editToolStripMenuItem.Enabled = ((OnEdit != null) && (ListBox.SelectedItem != null));
            removeToolStripMenuItem.Enabled = (ListBox.SelectedItem != null);
            toolStripMenuItem1.Enabled = (ListBox.SelectedItem != null);
            moveToTopToolStripMenuItem.Enabled = (ListBox.SelectedItem != null);
            moveUpToolStripMenuItem.Enabled = (ListBox.SelectedItem != null);
            moveDownToolStripMenuItem.Enabled = (ListBox.SelectedItem != null);
            moveToBottomToolStripMenuItem.Enabled = (ListBox.SelectedItem != null);
        }

        protected override void Dispose(bool disposing)
        {
            // components owns the tooltip and context menu, because both were constructed with it,
            // so disposing it releases them.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// The AddRange order sets the menu's display order, and each &amp; marks an access key.
        /// The list box is added before the toolbar, so the toolbar docks first at the top and the
        /// Fill-docked list takes the remaining space below it.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            toolTip1 = new ToolTip(components);
            contextMenuStrip1 = new ContextMenuStrip(components);
            addItemToolStripMenuItem = new ToolStripMenuItem();
            toolStripMenuItem2 = new ToolStripMenuItem();
            toolStripSeparator3 = new ToolStripSeparator();
            editToolStripMenuItem = new ToolStripMenuItem();
            toolStripSeparator2 = new ToolStripSeparator();
            removeToolStripMenuItem = new ToolStripMenuItem();
            toolStripMenuItem1 = new ToolStripMenuItem();
            toolStripSeparator1 = new ToolStripSeparator();
            moveToTopToolStripMenuItem = new ToolStripMenuItem();
            moveUpToolStripMenuItem = new ToolStripMenuItem();
            moveDownToolStripMenuItem = new ToolStripMenuItem();
            moveToBottomToolStripMenuItem = new ToolStripMenuItem();
            toolbar1 = new T3Toolbar();
            listBox1 = new ObveTec.Windows.Forms.TListBox();
            contextMenuStrip1.SuspendLayout();
            SuspendLayout();
            // 
            // contextMenuStrip1
            // 
            contextMenuStrip1.Items.AddRange(new ToolStripItem[] { addItemToolStripMenuItem, toolStripMenuItem2, toolStripSeparator3, editToolStripMenuItem, toolStripSeparator2, removeToolStripMenuItem, toolStripMenuItem1, toolStripSeparator1, moveToTopToolStripMenuItem, moveUpToolStripMenuItem, moveDownToolStripMenuItem, moveToBottomToolStripMenuItem });
            contextMenuStrip1.Name = "contextMenuStrip1";
            contextMenuStrip1.Size = new Size(163, 220);
            contextMenuStrip1.Opening += contextMenuStrip1_Opening;
            // 
            // addItemToolStripMenuItem
            // 
            addItemToolStripMenuItem.Name = "addItemToolStripMenuItem";
            addItemToolStripMenuItem.Size = new Size(162, 22);
            addItemToolStripMenuItem.Text = "&Add";
            addItemToolStripMenuItem.Click += addItemToolStripMenuItem_Click;
            // 
            // toolStripMenuItem2
            // 
            toolStripMenuItem2.Name = "toolStripMenuItem2";
            toolStripMenuItem2.Size = new Size(162, 22);
            toolStripMenuItem2.Text = "&Copy";
            toolStripMenuItem2.Click += toolStripMenuItem2_Click;
            // 
            // toolStripSeparator3
            // 
            toolStripSeparator3.Name = "toolStripSeparator3";
            toolStripSeparator3.Size = new Size(159, 6);
            // 
            // editToolStripMenuItem
            // 
            editToolStripMenuItem.Name = "editToolStripMenuItem";
            editToolStripMenuItem.Size = new Size(162, 22);
            editToolStripMenuItem.Text = "&Edit";
            editToolStripMenuItem.Click += editToolStripMenuItem_Click;
            // 
            // toolStripSeparator2
            // 
            toolStripSeparator2.Name = "toolStripSeparator2";
            toolStripSeparator2.Size = new Size(159, 6);
            // 
            // removeToolStripMenuItem
            // 
            removeToolStripMenuItem.Name = "removeToolStripMenuItem";
            removeToolStripMenuItem.Size = new Size(162, 22);
            removeToolStripMenuItem.Text = "&Remove";
            removeToolStripMenuItem.Click += removeToolStripMenuItem_Click;
            // 
            // toolStripMenuItem1
            // 
            toolStripMenuItem1.Name = "toolStripMenuItem1";
            toolStripMenuItem1.Size = new Size(162, 22);
            toolStripMenuItem1.Text = "Remove A&ll";
            toolStripMenuItem1.Click += toolStripMenuItem1_Click;
            // 
            // toolStripSeparator1
            // 
            toolStripSeparator1.Name = "toolStripSeparator1";
            toolStripSeparator1.Size = new Size(159, 6);
            // 
            // moveToTopToolStripMenuItem
            // 
            moveToTopToolStripMenuItem.Name = "moveToTopToolStripMenuItem";
            moveToTopToolStripMenuItem.Size = new Size(162, 22);
            moveToTopToolStripMenuItem.Text = "Move To &Top";
            moveToTopToolStripMenuItem.Click += moveToTopToolStripMenuItem_Click;
            // 
            // moveUpToolStripMenuItem
            // 
            moveUpToolStripMenuItem.Name = "moveUpToolStripMenuItem";
            moveUpToolStripMenuItem.Size = new Size(162, 22);
            moveUpToolStripMenuItem.Text = "Move &Up";
            moveUpToolStripMenuItem.Click += moveUpToolStripMenuItem_Click;
            // 
            // moveDownToolStripMenuItem
            // 
            moveDownToolStripMenuItem.Name = "moveDownToolStripMenuItem";
            moveDownToolStripMenuItem.Size = new Size(162, 22);
            moveDownToolStripMenuItem.Text = "Move &Down";
            moveDownToolStripMenuItem.Click += moveDownToolStripMenuItem_Click;
            // 
            // moveToBottomToolStripMenuItem
            // 
            moveToBottomToolStripMenuItem.Name = "moveToBottomToolStripMenuItem";
            moveToBottomToolStripMenuItem.Size = new Size(162, 22);
            moveToBottomToolStripMenuItem.Text = "Move To &Bottom";
            moveToBottomToolStripMenuItem.Click += moveToBottomToolStripMenuItem_Click;
            // 
            // toolbar1
            // 
            toolbar1.Dock = DockStyle.Top;
            toolbar1.EnableMovable = false;
            toolbar1.Location = new Point(4, 4);
            toolbar1.Name = "toolbar1";
            toolbar1.Size = new Size(121, 25);
            toolbar1.TabIndex = 13;
            // 
            // listBox1
            // 
            listBox1.BackColor = SystemColors.Window;
            listBox1.Dock = DockStyle.Fill;
            listBox1.DrawMode = DrawMode.OwnerDrawFixed;
            listBox1.FormattingEnabled = true;
            listBox1.ItemHeight = 15;
            listBox1.Location = new Point(4, 29);
            listBox1.Margin = new Padding(0);
            listBox1.Name = "listBox1";
            listBox1.Size = new Size(121, 193);
            listBox1.TabIndex = 14;
            // 
            // T3ListBox
            // 
            AutoScaleMode = AutoScaleMode.None;
            Controls.Add(listBox1);
            Controls.Add(toolbar1);
            Name = "ThListBox";
            Size = new Size(128, 225);
            contextMenuStrip1.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
