using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ObveTec.Windows.ThemedForms
{
    /// <summary>
    /// A themed box that shows one glyph of the control's font, centred.
    /// </summary>
    public class T4IconBox : T3UserControl
    {
        string icon;
        float iconSize = 13f;

        [Category("Appearance")]
        public string Icon
        {
            get => icon;
            set
            {
                icon = value;
                Invalidate();
            }
        }

        [Category("Appearance")]
        public float IconSize
        {
            get => iconSize;
            set
            {
                iconSize = value;
                Invalidate();
            }
        }

        [Category("Behaviour")]
        public bool EnableMenuOnClick { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (string.IsNullOrEmpty(Icon)) return;
            using (var font = new Font(Font.FontFamily, IconSize, FontStyle.Regular, GraphicsUnit.Point))
            {
                TextRenderer.DrawText(e.Graphics, Icon, font, ClientRectangle, CurrentStyle.ForeColour,
                    TextFormatFlags.NoPadding | TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (e.Button == MouseButtons.Left && EnableMenuOnClick && ContextMenuStrip != null)
            {
                ContextMenuStrip.Show(this, e.Location);
            }
        }
    }
}
