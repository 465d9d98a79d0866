using System.Drawing;
using System.Drawing.Drawing2D;

namespace ObveTec.Drawing
{
    /// <summary>
    /// A rectangle with rounded corners, drawn inside its bounds with the border fully visible.
    /// </summary>
    public class Rectangoid
    {
        readonly Rectangle bounds;
        readonly int radius;
        readonly float width;

        public Rectangoid(Rectangle bounds, int radius, float width)
        {
            this.bounds = bounds;
            this.radius = radius;
            this.width = width;
        }

        /// <summary>
        /// A bitmap of the bounds' size with the shape filled and outlined.
        /// </summary>
        public Bitmap ToBitmap(Pen border, Brush fill)
        {
            // The caller owns the returned bitmap and must dispose it.
            var bitmap = new Bitmap(bounds.Width, bounds.Height);
            using (var graphics = Graphics.FromImage(bitmap))
            using (var path = new GraphicsPath())
            {
                graphics.SmoothingMode = SmoothingMode.AntiAlias;
                // A pen is centred on its path, so the shape is inset by half the pen width. A
                // 2-pixel border on a 100x50 bitmap gives an inner area of (1, 1, 98, 48).
                var inner = new RectangleF(width / 2, width / 2, bounds.Width - width, bounds.Height - width);
                // The diameter is capped at the shorter side so the arcs never overlap. On 98x48,
                // radius 10 gives 20 and radius 40 gives 48.
                float diameter = System.Math.Min(2 * radius, System.Math.Min(inner.Width, inner.Height));
                // A zero or negative radius, or an inner area with no size, falls back to square
                // corners.
                if (diameter > 0)
                {
                    path.AddArc(inner.Left, inner.Top, diameter, diameter, 180, 90);
                    path.AddArc(inner.Right - diameter, inner.Top, diameter, diameter, 270, 90);
                    path.AddArc(inner.Right - diameter, inner.Bottom - diameter, diameter, diameter, 0, 90);
                    path.AddArc(inner.Left, inner.Bottom - diameter, diameter, diameter, 90, 90);
                    path.CloseFigure();
                }
                else
                {
                    path.AddRectangle(inner);
                }
                // The fill is drawn before the outline so the border sits on top.
                graphics.FillPath(fill, path);
                graphics.DrawPath(border, path);
            }
            return bitmap;
        }
    }
}
