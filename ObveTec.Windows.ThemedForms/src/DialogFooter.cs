using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ObveTec.Windows.ThemedForms.Composite
{
    /// <summary>
    /// A dialog's bottom bar with two themed buttons at its right. In a modal dialog a left click
    /// on a button sets the dialog's result to that button's result.
    /// </summary>
    public class DialogFooter : T3UserControl
    {
        public DialogFooter()
        {
            Button1 = new T3Button { Size = new Size(120, 37), TabIndex = 0 };
            Button2 = new T3Button { Size = new Size(120, 37), TabIndex = 1 };
            // Both buttons go through ButtonClick, so right and middle clicks are ignored.
            Button1.MouseClick += (_, e) => ButtonClick(e, Button1Result, OnButton1Click);
            Button2.MouseClick += (_, e) => ButtonClick(e, Button2Result, OnButton2Click);
            Controls.Add(Button1);
            Controls.Add(Button2);
        }

        [Category("Action")]
        public event MouseEventHandler OnButton1Click;

        [Category("Action")]
        public event MouseEventHandler OnButton2Click;

        [Browsable(false)]
        public T3Button Button1 { get; }

        [Browsable(false)]
        public T3Button Button2 { get; }

        [Category("Appearance")]
        public string Button1Text
        {
            get => Button1.LabelText;
            set => Button1.LabelText = value;
        }

        [Category("Appearance")]
        public string Button2Text
        {
            get => Button2.LabelText;
            set => Button2.LabelText = value;
        }

        [Category("Appearance")]
        public bool Button1Visible
        {
            get => Button1.Visible;
            set => Button1.Visible = value;
        }

        [Category("Appearance")]
        public bool Button2Visible
        {
            get => Button2.Visible;
            set => Button2.Visible = value;
        }

        [Category("Behaviour")]
        public DialogResult Button1Result { get; set; }

        [Category("Behaviour")]
        public DialogResult Button2Result { get; set; }

        void ButtonClick(MouseEventArgs e, DialogResult result, MouseEventHandler handler)
        {
            if (e.Button != MouseButtons.Left) return;
            // The handler runs before the result is set. On a modal dialog, setting any result
            // other than None closes it.
            handler?.Invoke(this, e);
            var form = FindForm();
            if (form != null && form.Modal)
            {
                form.DialogResult = result;
            }
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            // Example: a 400x57 footer places Button2 at (268, 10) and Button1 at (140, 10).
            int top = (ClientSize.Height - Button2.Height) / 2;
            Button2.Location = new Point(ClientSize.Width - 12 - Button2.Width, top);
            Button1.Location = new Point(Button2.Left - 8 - Button1.Width, top);
        }
    }
}
