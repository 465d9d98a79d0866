using System;
using System.Linq;
using System.Windows.Forms;

namespace ObveTec.Windows.Forms
{
    public static class ControlExtensions
    {
        /// <summary>
        /// Reads Text on the control's UI thread, from any thread.
        /// </summary>
        public static string GetText(this Control control)
        {
            string text = null;
            control.Invoke(c => text = c.Text);
            return text;
        }

        /// <summary>
        /// Writes Text on the control's UI thread, from any thread.
        /// </summary>
        public static void SetText(this Control control, string text)
        {
            control.Invoke(c => c.Text = text);
        }

        /// <summary>
        /// Runs action with the control on the control's UI thread, waiting for it to finish.
        /// </summary>
        public static void Invoke<T>(this T control, Action<T> action) where T : Control
        {
            if (control.InvokeRequired)
            {
                control.Invoke(new Action(() => action(control)));
            }
            else
            {
                action(control);
            }
        }

        /// <summary>
        /// Lays the borderless one-line box across its parent's width left free by the controls
        /// docked at the sides, vertically centred, and keeps it there when the parent resizes.
        /// </summary>
        public static void PseudoFill(this TextBox textBox)
        {
            var parent = textBox.Parent;
            void Fill()
            {
                var area = parent.DisplayRectangle;
                var others = parent.Controls.Cast<Control>().Where(c => c != textBox && c.Visible);
                int left = area.Left + others.Where(c => c.Dock == DockStyle.Left).Sum(c => c.Width);
                int right = area.Right - others.Where(c => c.Dock == DockStyle.Right).Sum(c => c.Width);
                textBox.Dock = DockStyle.None;
                textBox.SetBounds(left, area.Top + (area.Height - textBox.Height) / 2, Math.Max(0, right - left), textBox.Height);
            }
            Fill();
            parent.Resize += (_, _) => Fill();
        }
    }
}
