using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ObveTec.Drawing;
using ObveTec.Enums;
using ObveTec.Resources;

namespace ObveTec.Windows.ThemedForms
{
    /// <summary>
    /// Base of the themed controls: a rounded background in the style of the current mouse state,
    /// and child controls whose mouse, focus and key events are raised on this control too.
    /// </summary>
    public class T3UserControl : UserControl
    {
        ControlState visualState;

        public T3UserControl()
        {
            EnableReactiveVisual = true;
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public T3VisualStyle CurrentStyle { get; protected set; } = T3DefaultVisualStyle.Default;

        [Category("Behaviour")]
        public bool EnableReactiveVisual { get; set; }

        [Category("Behaviour")]
        public bool EnableMovable { get; set; }

        [Category("Behaviour")]
        public bool EnableStepWidth { get; set; }

        [Category("Layout")]
        public ObveTec.Enums.ContentAlignment Align { get; set; }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IButtonControl AcceptButton => FindForm()?.AcceptButton;

        protected virtual ControlState VisualState
        {
            get => visualState;
            set
            {
                visualState = value;
                CurrentStyle = value == ControlState.Hover ? T3DefaultVisualStyle.Hover
                    : value == ControlState.Active ? T3DefaultVisualStyle.Active
                    : T3DefaultVisualStyle.Default;
                UpdateBackground();
                Invalidate();
            }
        }

        /// <summary>
        /// Closes the form that holds this control.
        /// </summary>
        public void Close()
        {
            FindForm()?.Close();
        }

        protected virtual void UpdateBackground()
        {
            if (ClientRectangle.Width <= 0 || ClientRectangle.Height <= 0) return;
            var oldBitmap = BackgroundImage;
            using (var border = new Pen(CurrentStyle.Border.Colour, CurrentStyle.Border.Width))
            using (var fill = new SolidBrush(CurrentStyle.BackColour))
            {
                BackgroundImage = new Rectangoid(ClientRectangle, CurrentStyle.Border.Radius, CurrentStyle.Border.Width)
                    .ToBitmap(border, fill);
            }
            oldBitmap?.Dispose();
        }

        /// <summary>
        /// Raises the child's mouse, focus and key events on this control as well, with mouse
        /// positions in this control's coordinates (child is one of its own controls), so a child
        /// that covers the control does not swallow them.
        /// </summary>
        protected void CaptureEvents(Control child)
        {
            MouseEventArgs Translate(MouseEventArgs e) =>
                new MouseEventArgs(e.Button, e.Clicks, e.X + child.Left, e.Y + child.Top, e.Delta);

            child.MouseEnter += (_, e) => OnMouseEnter(e);
            child.MouseLeave += (_, e) => OnMouseLeave(e);
            child.MouseDown += (_, e) => OnMouseDown(Translate(e));
            child.MouseUp += (_, e) => OnMouseUp(Translate(e));
            child.MouseClick += (_, e) => OnMouseClick(Translate(e));
            child.MouseDoubleClick += (_, e) => OnMouseDoubleClick(Translate(e));
            child.GotFocus += (_, e) => OnGotFocus(e);
            child.LostFocus += (_, e) => OnLostFocus(e);
            child.PreviewKeyDown += (_, e) => OnPreviewKeyDown(e);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            VisualState = ControlState.Idle;
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            UpdateBackground();
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            if (EnableReactiveVisual) VisualState = ControlState.Hover;
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            if (EnableReactiveVisual) VisualState = ControlState.Idle;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (EnableReactiveVisual && e.Button == MouseButtons.Left) VisualState = ControlState.Active;
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (EnableReactiveVisual) VisualState = ControlState.Hover;
        }
    }
}
